// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The toolbars of an UltraToolbarsManager.
	/// </summary>
	public partial class UltraToolbarsCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager;

		internal UltraToolbarsCollection(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager) { this.manager = manager; }

		/// <summary>The manager.</summary>
		public global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get { return this.manager; } }

		public override bool IsReadOnly { get { return false; } }

		/// <summary>The toolbar at the index.</summary>
		public global::Infragistics.Win.UltraWinToolbars.UltraToolbar this[int index] { get { return (global::Infragistics.Win.UltraWinToolbars.UltraToolbar)this.GetItem( index ); } }

		/// <summary>The toolbar with the key, or null.</summary>
		public global::Infragistics.Win.UltraWinToolbars.UltraToolbar this[string key] { get { return (global::Infragistics.Win.UltraWinToolbars.UltraToolbar)this.GetItemByKey( key ); } }

		/// <summary>Toolbar keys are unique.</summary>
		protected override bool AllowDuplicateKeys { get { return false; } }

		/// <summary>Adds the toolbar.</summary>
		public int Add(global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar) { int index = this.InternalAdd( toolbar ); this.manager.OnToolbarsLayoutChanged(); return index; }

		/// <summary>Adds a new toolbar with the key.</summary>
		public global::Infragistics.Win.UltraWinToolbars.UltraToolbar Add(string key) { global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar = new global::Infragistics.Win.UltraWinToolbars.UltraToolbar( key ); this.Add( toolbar ); return toolbar; }

		/// <summary>Adds the toolbars.</summary>
		public void AddRange(global::Infragistics.Win.UltraWinToolbars.UltraToolbar[] toolbars)
		{
			foreach ( global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar in toolbars )
				this.InternalAdd( toolbar );
			this.manager.OnToolbarsLayoutChanged();
		}

		/// <summary>Removes the toolbar.</summary>
		public void Remove(global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar) { this.InternalRemove( toolbar ); this.manager.OnToolbarsLayoutChanged(); }
	}
}
