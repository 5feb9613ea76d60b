// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ComboBoxTool that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ComboBoxTool : global::Infragistics.Win.UltraWinToolbars.TextBoxTool
	{
		public ComboBoxTool(string key) : base( key ) {  }
		private global::Infragistics.Win.ValueList valueList;
		private int selectedIndex = -1;
		/// <summary>The items of the combo.</summary>
		public global::Infragistics.Win.ValueList ValueList
		{
			get
			{
				if ( this.valueList == null )
					this.valueList = new global::Infragistics.Win.ValueList();
				return this.valueList;
			}
			set { this.valueList = value; }
		}
		/// <summary>The index of the selected item, or -1.</summary>
		public int SelectedIndex
		{
			get { return this.selectedIndex; }
			set
			{
				if ( value < -1 || value >= this.ValueList.ValueListItems.Count )
					throw new global::System.ArgumentOutOfRangeException( "value" );
				if ( this.selectedIndex == value )
					return;
				this.selectedIndex = value;
				this.NotifyPropChange( global::Infragistics.Win.UltraWinToolbars.PropertyIds.SelectedItem );
				this.OnToolValueChanged( new global::Infragistics.Win.UltraWinToolbars.ToolEventArgs( this ) );
				global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager = this.ToolbarsManager;
				if ( manager != null )
					manager.FireEvent( global::Infragistics.Win.UltraWinToolbars.ToolbarEventIds.ToolValueChanged, new global::Infragistics.Win.UltraWinToolbars.ToolEventArgs( this ) );
			}
		}
		/// <summary>The selected item, or null.</summary>
		public global::Infragistics.Win.ValueListItem SelectedItem
		{
			get { return this.selectedIndex >= 0 ? this.ValueList.ValueListItems[ this.selectedIndex ] : null; }
			set { this.SelectedIndex = value == null ? -1 : this.ValueList.ValueListItems.IndexOf( value ); }
		}
		/// <summary>The data value of the selected item, or null.</summary>
		public virtual object Value
		{
			get { return this.SelectedItem != null ? this.SelectedItem.DataValue : null; }
			set { this.SelectedItem = this.ValueList.FindByDataValue( value ); }
		}
		internal string[] GetItemTexts()
		{
			string[] texts = new string[ this.ValueList.ValueListItems.Count ];
			for ( int i = 0; i < texts.Length; i++ )
				texts[ i ] = this.ValueList.ValueListItems[ i ].DisplayText;
			return texts;
		}
		public virtual bool AutoComplete { get; set; }
	}
}
