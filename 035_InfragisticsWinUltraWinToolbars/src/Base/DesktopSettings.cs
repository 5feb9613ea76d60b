using System;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Which runtime customizations the end user may make.
	/// </summary>
	[Flags]
	public enum RuntimeCustomizationOptions
	{
		/// <summary>No customization.</summary>
		None = 0,
		/// <summary>Alt+click drags a tool to another place.</summary>
		AllowAltClickToolDragging = 1,
		/// <summary>Every customization.</summary>
		All = AllowAltClickToolDragging,
	}

	/// <summary>
	/// How a state button shows its checked state on a menu.
	/// </summary>
	public enum StateButtonMenuDisplayStyle
	{
		/// <summary>A check mark beside the caption.</summary>
		DisplayCheckmark = 0,
		/// <summary>The tool's image, drawn as pressed.</summary>
		DisplayToolImage = 1,
	}

	/// <summary>
	/// A group of state buttons of which at most one is checked.
	/// </summary>
	public class OptionSet : KeyedSubObjectBase
	{
		/// <summary>Creates the option set with the key.</summary>
		public OptionSet( string key ) : base( key ) { }

		/// <summary>True when every button of the set may be unchecked.</summary>
		public bool AllowAllUp { get; set; } = true;

		internal UltraToolbarsManager Manager { get; set; }

		/// <summary>The checked state button of the set, or null.</summary>
		public StateButtonTool SelectedTool
		{
			get
			{
				if ( this.Manager == null )
					return null;
				foreach ( ToolBase tool in this.Manager.Tools )
				{
					StateButtonTool button = tool as StateButtonTool;
					if ( button != null && button.OptionSetKey == this.Key && button.Checked )
						return button;
				}
				return null;
			}
		}
	}

	/// <summary>
	/// The option sets of a manager.
	/// </summary>
	public class OptionSetsCollection : KeyedSubObjectsCollectionBase
	{
		private UltraToolbarsManager manager;

		internal OptionSetsCollection( UltraToolbarsManager manager ) { this.manager = manager; }

		/// <summary>Option set keys are unique.</summary>
		protected override bool AllowDuplicateKeys { get { return false; } }

		/// <summary>False.</summary>
		public override bool IsReadOnly { get { return false; } }

		/// <summary>Adds the option set.</summary>
		public int Add( OptionSet optionSet )
		{
			optionSet.Manager = this.manager;
			return this.InternalAdd( optionSet );
		}

		/// <summary>The option set with the key, or null.</summary>
		public OptionSet this[ string key ] { get { return (OptionSet)this.GetItemByKey( key ); } }
	}

	/// <summary>
	/// The appearance of a tool at one image size.
	/// </summary>
	public class ToolAppearances
	{
		/// <summary>The appearance (image, colors).</summary>
		public Appearance Appearance { get; set; }
	}

	public partial class SharedProps
	{
		private ToolAppearances appearancesSmall;
		private ToolAppearances appearancesLarge;

		/// <summary>The appearance used with small images.</summary>
		public ToolAppearances AppearancesSmall
		{
			get
			{
				if ( this.appearancesSmall == null )
					this.appearancesSmall = new ToolAppearances();
				return this.appearancesSmall;
			}
		}

		/// <summary>The appearance used with large images.</summary>
		public ToolAppearances AppearancesLarge
		{
			get
			{
				if ( this.appearancesLarge == null )
					this.appearancesLarge = new ToolAppearances();
				return this.appearancesLarge;
			}
		}
	}

	public partial class StateButtonTool
	{
		/// <summary>Creates the state button with the key in the option set.</summary>
		public StateButtonTool( string key, string optionSetKey ) : base( key ) { this.OptionSetKey = optionSetKey; }

		/// <summary>How the checked state shows on a menu.</summary>
		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

		/// <summary>The key of the option set the button belongs to.</summary>
		public string OptionSetKey { get; set; }
	}

	public partial class ToolbarSettings
	{
		/// <summary>Whether the end user may customize the toolbar.</summary>
		public DefaultableBoolean AllowCustomize { get; set; } = DefaultableBoolean.Default;

		/// <summary>Whether the end user may hide the toolbar.</summary>
		public DefaultableBoolean AllowHiding { get; set; } = DefaultableBoolean.Default;

		/// <summary>Where the caption of a tool goes relative to its image.</summary>
		public TextPlacement CaptionPlacement { get; set; }

		/// <summary>What the toolbar's tools show (image, text or both).</summary>
		public ToolDisplayStyle ToolDisplayStyle { get; set; }
	}

	public partial class UltraToolbar
	{
		private ToolbarSettings settings;

		/// <summary>The toolbar's own settings.</summary>
		public ToolbarSettings Settings
		{
			get
			{
				if ( this.settings == null )
					this.settings = new ToolbarSettings();
				return this.settings;
			}
		}

		/// <summary>The toolbar's own tools (none are merged from an MDI parent here): the ones it shows.</summary>
		public ToolsCollection NonInheritedTools
		{
			get { return this.Tools; }
		}
	}

	public partial class UltraToolbarsManager
	{
		private OptionSetsCollection optionSets;

		/// <summary>Designer bookkeeping flags.</summary>
		public int DesignerFlags { get; set; }

		/// <summary>The customizations the end user may make.</summary>
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

		/// <summary>Milliseconds before a menu shows its rarely used tools.</summary>
		public int ShowFullMenusDelay { get; set; }

		/// <summary>True when menus always show every tool.</summary>
		public bool AlwaysShowFullMenus { get; set; }

		/// <summary>True when toolbars show the quick customize button.</summary>
		public bool ShowQuickCustomizeButton { get; set; }

		/// <summary>True when toolbars show large images.</summary>
		public bool UseLargeImagesOnToolbar { get; set; }

		/// <summary>The option sets of the state buttons.</summary>
		public OptionSetsCollection OptionSets
		{
			get
			{
				if ( this.optionSets == null )
					this.optionSets = new OptionSetsCollection( this );
				return this.optionSets;
			}
		}
	}
}
