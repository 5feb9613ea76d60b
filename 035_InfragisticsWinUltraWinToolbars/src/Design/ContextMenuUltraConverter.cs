using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars.Design
{
    /// <summary>
	/// Provides a type converter that lists the keys of the popup tools
	/// of a toolbars manager as context menu values.
	/// </summary>
	public class ContextMenuUltraConverter : TypeConverter
	{
		#region GetStandardValuesSupported
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			// Returns true to indicate that a list of standard values is
			// supported 

			return true;
		}
		#endregion

		#region GetStandardValuesExclusive
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			// returning true indicates the collection is exhaustive and will
			// not allow other values to be entered
			return true;
		}
		#endregion

		#region GetStandardValues
		/// <summary>
		/// Always begins with null, so "none" stays selectable even when no manager or popup is
		/// found.
		/// </summary>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			ArrayList list = new ArrayList();
			// Add null first to give an option without a context menu.
			list.Add( null );

			if ( null == context )
				return new TypeConverter.StandardValuesCollection( list );

			Control ctrl = context.Instance as Control;

			UltraToolbarsManager mgr = null;
			// The manager that provides this extender property is preferred; otherwise the
			// control's parent chain is searched.
			foreach ( Attribute attr in context.PropertyDescriptor.Attributes )
			{
				ExtenderProvidedPropertyAttribute prov = attr as ExtenderProvidedPropertyAttribute;
				if ( null != prov && prov.Provider is UltraToolbarsManager )
				{
					mgr = prov.Provider as UltraToolbarsManager;
					break;
				}
			}

            Control parent;
			if ( null == mgr )
			{
				if ( null == ctrl )
					return new TypeConverter.StandardValuesCollection( list );

                parent = null;

                if (parent == null)
                {
                    // Walks upward from the first parent and stops at the first container that has
                    // a manager; the control itself is not checked.
                    while (ctrl.Parent != null)
                    {
                        ctrl = ctrl.Parent;
                        parent = ctrl;

                        mgr = UltraToolbarsManager.FromContainer(parent);

                        if (mgr != null)
                            break;
                    }
                }
			}

			if ( null == mgr )
				return new TypeConverter.StandardValuesCollection( list );

			// Only popup tools are offered, since only they can serve as a context menu.
			for ( int i = 0; i < mgr.Tools.Count; i++ )
			{
				if ( mgr.Tools[i] is Infragistics.Win.UltraWinToolbars.PopupToolBase )
					list.Add( mgr.Tools[i].Key );
			}

			// Sorting is skipped when the list holds only null.
			if ( list.Count > 1 )
				list.Sort();

			return new TypeConverter.StandardValuesCollection( list );
		}
		#endregion

		#region ConvertTo
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Null is shown as the manager's "none" text instead of an empty string.
			if ( destinationType == typeof(string) && value == null )
				return Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.NoneLiteral;
            else
				return base.ConvertTo(context, culture, value, destinationType);
		}
		#endregion
	}
}
