// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.StateButtonTool that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A button that stays pressed (checked) until clicked again; in an option set, checking one
	/// button unchecks the others.
	/// </summary>
	public partial class StateButtonTool : global::Infragistics.Win.UltraWinToolbars.ButtonTool
	{
		private bool isChecked;

		public StateButtonTool(string key) : base( key ) {  }

		/// <summary>The root tool (the manager's tool with this key), which holds the state of every instance.</summary>
		private StateButtonTool Root
		{
			get
			{
				UltraToolbarsManager manager = this.ToolbarsManager;
				StateButtonTool root = manager != null ? manager.Tools[ this.Key ] as StateButtonTool : null;
				return root ?? this;
			}
		}

		/// <summary>True when the button is pressed.</summary>
		public virtual bool Checked
		{
			get
			{
				StateButtonTool root = this.Root;
				return root != this ? root.Checked : this.isChecked;
			}
			set
			{
				StateButtonTool root = this.Root;
				if ( root != this )
				{
					root.Checked = value;
					return;
				}
				if ( this.isChecked == value )
					return;
				this.isChecked = value;

				UltraToolbarsManager manager = this.ToolbarsManager;
				if ( value && manager != null && this.OptionSetKey != null )
				{
					foreach ( ToolBase tool in manager.Tools )
					{
						StateButtonTool other = tool as StateButtonTool;
						if ( other != null && other != this && other.OptionSetKey == this.OptionSetKey )
							other.isChecked = false;
					}
				}
			}
		}

		/// <summary>
		/// A click toggles the state (a checked button of an option set that does not allow all
		/// buttons up stays checked), then raises ToolClick.
		/// </summary>
		protected internal override void OnToolClick()
		{
			UltraToolbarsManager manager = this.ToolbarsManager;
			string optionSetKey = this.OptionSetKey ?? this.Root.OptionSetKey;
			OptionSet optionSet = manager != null && optionSetKey != null ? manager.OptionSets[ optionSetKey ] : null;
			if ( !( this.Checked && optionSet != null && !optionSet.AllowAllUp ) )
				this.Checked = !this.Checked;
			base.OnToolClick();
		}
	}
}
