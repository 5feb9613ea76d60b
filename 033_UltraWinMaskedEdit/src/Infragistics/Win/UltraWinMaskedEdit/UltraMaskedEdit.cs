using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Infragistics.Win;

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>
	/// The events of the UltraMaskedEdit, in the order of the EventManager's ids.
	/// </summary>
	public enum EventIds
	{
		/// <summary>ValueChanged</summary>
		ValueChanged = 0,
		/// <summary>MaskChanged</summary>
		MaskChanged = 1,
		/// <summary>DataTypeChanged</summary>
		DataTypeChanged = 2,
		/// <summary>MaskValidationError</summary>
		MaskValidationError = 3,
		/// <summary>SelectionChanged</summary>
		SelectionChanged = 4,
		/// <summary>InvalidChar</summary>
		InvalidChar = 5,
		/// <summary>KeyActionMappingsChanged</summary>
		KeyActionMappingsChanged = 6,
	}

	/// <summary>
	/// The data type the masked edit edits its value as.
	/// </summary>
	public enum EditAsType
	{
		/// <summary>Sensed from the mask</summary>
		UseSpecifiedMask,
		/// <summary>String</summary>
		String,
		/// <summary>Integer</summary>
		Integer,
		/// <summary>Double</summary>
		Double,
		/// <summary>Currency</summary>
		Currency,
		/// <summary>Date</summary>
		Date,
		/// <summary>Time</summary>
		Time,
		/// <summary>Date and time</summary>
		DateTime,
	}

	/// <summary>
	/// Masked text entry control: edits its text through the input mask.
	/// </summary>
	public class UltraMaskedEdit : MaskedTextBox, IEditType
	{
		private EventManager eventManager;
		private EditAsType editAs = EditAsType.UseSpecifiedMask;
		private MaskMode displayMode = MaskMode.IncludeLiterals;
		private EmbeddableElementDisplayStyle displayStyle = EmbeddableElementDisplayStyle.Default;
		private Appearance appearance;
		private ControlUIElementBase mainElement;

		/// <summary>
		/// Creates the control.
		/// </summary>
		public UltraMaskedEdit()
		{
			this.eventManager = new EventManager( this );
		}

		/// <summary>
		/// Enables and disables the control's events.
		/// </summary>
		[Browsable( false )]
		public EventManager EventManager { get { return this.eventManager; } }

		/// <summary>
		/// The input mask ('#' digit, '9' digit, 'A' letter or digit, '&amp;' any character, others literal).
		/// </summary>
		public string InputMask
		{
			get { return this.Mask; }
			set
			{
				if ( this.Mask == value )
					return;
				this.Mask = value;
				if ( this.eventManager.CanFireEvent( EventIds.MaskChanged ) )
					this.OnMaskChanged( new MaskChangedEventArgs( value ) );
			}
		}

		/// <summary>
		/// The data type the value is edited as.
		/// </summary>
		public EditAsType EditAs
		{
			get { return this.editAs; }
			set { this.editAs = value; }
		}

		/// <summary>
		/// Which characters are shown when the control does not have focus.
		/// </summary>
		public MaskMode DisplayMode
		{
			get { return this.displayMode; }
			set { this.displayMode = value; }
		}

		/// <summary>
		/// The display style.
		/// </summary>
		public EmbeddableElementDisplayStyle DisplayStyle
		{
			get { return this.displayStyle; }
			set { this.displayStyle = value; }
		}

		/// <summary>
		/// The appearance of the control.
		/// </summary>
		public Appearance Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Appearance();
				return this.appearance;
			}
		}

		/// <summary>
		/// The main element; its edit area covers the client area.
		/// </summary>
		[Browsable( false )]
		public ControlUIElementBase UIElement
		{
			get
			{
				if ( this.mainElement == null )
				{
					this.mainElement = new ControlUIElementBase( this );
					this.mainElement.ChildElements.Add( new EditAreaUIElement( this.mainElement ) );
				}
				return this.mainElement;
			}
		}

		/// <summary>
		/// The type of the edited value.
		/// </summary>
		Type IEditType.EditType
		{
			get
			{
				switch ( this.editAs )
				{
					case EditAsType.Integer: return typeof( int );
					case EditAsType.Double: return typeof( double );
					case EditAsType.Currency: return typeof( decimal );
					case EditAsType.Date:
					case EditAsType.Time:
					case EditAsType.DateTime: return typeof( DateTime );
					default: return typeof( string );
				}
			}
		}

		/// <summary>
		/// Returns the text in the given mode.
		/// </summary>
		public string GetText( MaskMode maskMode )
		{
			MaskFormat old = this.TextMaskFormat;
			switch ( maskMode )
			{
				case MaskMode.Raw: this.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals; break;
				case MaskMode.IncludeLiterals: this.TextMaskFormat = MaskFormat.IncludeLiterals; break;
				case MaskMode.IncludePromptChars: this.TextMaskFormat = MaskFormat.IncludePrompt; break;
				default: this.TextMaskFormat = MaskFormat.IncludePromptAndLiterals; break;
			}
			string text = this.Text;
			this.TextMaskFormat = old;
			return maskMode == MaskMode.Raw ? text.Trim() : text;
		}

		/// <summary>
		/// Occurs when the value changes.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Occurs when the input mask changes.
		/// </summary>
		public event EventHandler<MaskChangedEventArgs> InputMaskChanged;

		/// <summary>
		/// Raises InputMaskChanged.
		/// </summary>
		protected virtual void OnMaskChanged( MaskChangedEventArgs e )
		{
			this.eventManager.IncrementInProgress( EventIds.MaskChanged );
			try
			{
				if ( this.InputMaskChanged != null )
					this.InputMaskChanged( this, e );
			}
			finally
			{
				this.eventManager.DecrementInProgress( EventIds.MaskChanged );
			}
		}

		/// <summary>
		/// Raises ValueChanged when the text changes and the event is enabled.
		/// </summary>
		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			if ( this.eventManager == null || !this.eventManager.CanFireEvent( EventIds.ValueChanged ) )
				return;
			this.eventManager.IncrementInProgress( EventIds.ValueChanged );
			try
			{
				if ( this.ValueChanged != null )
					this.ValueChanged( this, e );
			}
			finally
			{
				this.eventManager.DecrementInProgress( EventIds.ValueChanged );
			}
		}
	}

	/// <summary>
	/// Type converter of input masks: a string.
	/// </summary>
	public class MaskTypeConverter : StringConverter
	{
	}

	/// <summary>
	/// The localized strings of the assembly; a missing resource yields the key itself.
	/// </summary>
	internal static class SR
	{
		private static ResourceManager resources = new ResourceManager( AssemblyRef.BaseResourceName, typeof( SR ).Assembly );

		public static string GetString( string name )
		{
			try
			{
				string value = resources.GetString( name, CultureInfo.CurrentUICulture );
				return value ?? name;
			}
			catch ( MissingManifestResourceException )
			{
				return name;
			}
		}
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit.Util
{
	internal class NamespaceDoc { }
}
