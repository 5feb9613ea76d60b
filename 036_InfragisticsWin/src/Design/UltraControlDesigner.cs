using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win
{
	/// <summary>
	/// Base designer of the controls: adds a text baseline for snap lines.
	/// </summary>
	public partial class UltraControlDesigner : ControlDesigner
	{
		/// <summary>
		/// Returns the text baseline of the control, or Default when it is not known.
		/// </summary>
		protected virtual DefaultableInteger GetTextBaseLine()
		{
			return DefaultableInteger.Default;
		}
	}

	/// <summary>
	/// UITypeEditor for input masks: a text editor.
	/// </summary>
	public class MaskUITypeEditor : UITypeEditor
	{
	}
}

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Base of the smart-tag action lists; reads and writes the product's properties by name
	/// through their property descriptors so the designer sees the changes.
	/// </summary>
	public abstract class UltraActionListBase<T> : DesignerActionList where T : class
	{
		private T product;

		/// <summary>
		/// Creates the action list for the product.
		/// </summary>
		protected UltraActionListBase( T product ) : base( product as IComponent )
		{
			this.product = product;
		}

		/// <summary>
		/// The component the list acts on.
		/// </summary>
		public T Product { get { return this.product; } }

		/// <summary>
		/// Builds the list items.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			this.CreateActionItems( items );
			return items;
		}

		/// <summary>
		/// Adds the action items of the list.
		/// </summary>
		protected abstract void CreateActionItems( DesignerActionItemCollection actionItems );

		private PropertyDescriptor GetProperty( string name )
		{
			return this.product == null ? null : TypeDescriptor.GetProperties( this.product )[ name ];
		}

		/// <summary>
		/// The category of the named property.
		/// </summary>
		protected string GetCategory( string propertyName )
		{
			PropertyDescriptor pd = this.GetProperty( propertyName );
			return pd != null ? pd.Category : string.Empty;
		}

		/// <summary>
		/// The description of the named property.
		/// </summary>
		protected string GetDescription( string propertyName )
		{
			PropertyDescriptor pd = this.GetProperty( propertyName );
			return pd != null ? pd.Description : string.Empty;
		}

		/// <summary>
		/// Reads the named value-type property.
		/// </summary>
		protected object GetValueTypeValue<V>( string propertyName ) where V : struct
		{
			PropertyDescriptor pd = this.GetProperty( propertyName );
			return pd != null ? pd.GetValue( this.product ) : default( V );
		}

		/// <summary>
		/// Reads the named reference-type property.
		/// </summary>
		protected object GetReferenceTypeValue<V>( string propertyName ) where V : class
		{
			PropertyDescriptor pd = this.GetProperty( propertyName );
			return pd != null ? pd.GetValue( this.product ) : null;
		}

		/// <summary>
		/// Sets the named property through its descriptor.
		/// </summary>
		protected void SetValue( string propertyName, object value )
		{
			PropertyDescriptor pd = this.GetProperty( propertyName );
			if ( pd != null )
				pd.SetValue( this.product, value );
		}

		/// <summary>
		/// Opens the UITypeEditor of the named property.
		/// </summary>
		protected void ShowUITypeEditor( string propertyName )
		{
			PropertyDescriptor pd = this.GetProperty( propertyName );
			if ( pd == null )
				return;
			UITypeEditor editor = pd.GetEditor( typeof( UITypeEditor ) ) as UITypeEditor;
			if ( editor != null )
			{
				object value = editor.EditValue( null, this.Component != null ? this.Component.Site : null, pd.GetValue( this.product ) );
				pd.SetValue( this.product, value );
			}
		}
	}
}
