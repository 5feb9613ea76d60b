// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolsCollectionBase that they use and the part's own files do not
// hold, and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolsCollectionBase : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		private object owner;
		/// <summary>Creates the tools collection of the owner (the manager, a toolbar or a popup menu tool).</summary>
		protected ToolsCollectionBase(object owner) { this.owner = owner; }
		protected ToolsCollectionBase() { }
		public override bool IsReadOnly { get { return false; } }
		/// <summary>The tool at the index.</summary>
		public global::Infragistics.Win.UltraWinToolbars.ToolBase this[int index] { get { return (global::Infragistics.Win.UltraWinToolbars.ToolBase)this.GetItem( index ); } }
		/// <summary>The tool with the key (case-insensitive), or null.</summary>
		public global::Infragistics.Win.UltraWinToolbars.ToolBase this[string key] { get { return (global::Infragistics.Win.UltraWinToolbars.ToolBase)this.GetItemByKey( key ); } }
		/// <summary>The manager the collection belongs to, through its owner.</summary>
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
		{
			get
			{
				if ( this.owner is global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager )
					return (global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)this.owner;
				if ( this.owner is global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase )
					return ((global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase)this.owner).ToolbarsManager;
				if ( this.owner is global::Infragistics.Win.UltraWinToolbars.ToolBase )
					return ((global::Infragistics.Win.UltraWinToolbars.ToolBase)this.owner).ToolbarsManager;
				return null;
			}
		}
		/// <summary>True when a toolbar owns the collection.</summary>
		public virtual bool OwnerIsToolbar { get { return this.owner is global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase; } }
		/// <summary>The owner.</summary>
		public virtual object Owner { get { return this.owner; } }
		/// <summary>Removes the tool.</summary>
		public virtual void Remove(global::Infragistics.Win.UltraWinToolbars.ToolBase toolToRemove) { this.InternalRemove( toolToRemove ); this.NotifyToolsChanged(); }
		/// <summary>True when the manager owns the collection (its root tools).</summary>
		public virtual bool OwnerIsToolbarsManager { get { return this.owner is global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager; } }
		/// <summary>True when a popup menu tool owns the collection.</summary>
		public virtual bool OwnerIsPopupMenu { get { return this.owner is global::Infragistics.Win.UltraWinToolbars.PopupMenuTool; } }
		/// <summary>Keys may repeat except among the manager's root tools.</summary>
		protected override bool AllowDuplicateKeys { get { return !this.OwnerIsToolbarsManager; } }
		/// <summary>Adds the tool and returns its index.</summary>
		public int Add(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) { this.TakeOwnership( tool ); int index = this.InternalAdd( tool ); this.NotifyToolsChanged(); return index; }
		/// <summary>Adds the tools.</summary>
		public void AddRange(global::Infragistics.Win.UltraWinToolbars.ToolBase[] tools) { foreach ( global::Infragistics.Win.UltraWinToolbars.ToolBase tool in tools ) { this.TakeOwnership( tool ); this.InternalAdd( tool ); } this.NotifyToolsChanged(); }
		/// <summary>A tool added to a toolbar or a menu belongs to it (its OwningMenu / OwningToolbar); root tools have none.</summary>
		private void TakeOwnership(global::Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if ( !this.OwnerIsToolbarsManager )
				tool.ParentCollectionOwner = this.owner;
		}
		/// <summary>Tells the manager that the tools changed, so the dock areas show them.</summary>
		protected void NotifyToolsChanged()
		{
			global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager = this.ToolbarsManager;
			if ( manager != null )
				manager.OnToolbarsLayoutChanged();
		}
		public virtual void ValidateKeyChange(global::Infragistics.Win.UltraWinToolbars.ToolBase rootTool, string @value) {  }
		public partial class MergeToolData
		{
			public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase ChildTool { get; set; }
		}
		public virtual void AddHelper(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase, bool p1, int p2) {  }
		public virtual void BumpVersion() {  }
		public virtual bool ContainsVisibleTools(bool p0) {  return default(bool); }
		public virtual void ResetCustomizations() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetPreviousTool(global::Infragistics.Win.UltraWinToolbars.ToolBase startAtTool, bool visibleToolsOnly, bool selectableToolsOnly, bool p3, bool p4) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetNextTool(global::Infragistics.Win.UltraWinToolbars.ToolBase startAtTool, bool visibleToolsOnly, bool selectableToolsOnly, bool p3, bool p4) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase NewToolPlaceHolder { get; set; }
		public virtual void RemoveAt(int index) { this.InternalRemove( index ); this.NotifyToolsChanged(); }
		public virtual void VerifyUncustomizedToolsCached(bool p0) {  }
		public virtual int GetOccurrenceNumber(global::Infragistics.Win.UltraWinToolbars.ToolBase underlyingTool) {  return default(int); }
		public virtual void AddTool(string key)
		{
			global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager = this.ToolbarsManager;
			global::Infragistics.Win.UltraWinToolbars.ToolBase root = manager != null ? manager.Tools[ key ] : null;
			if ( root == null )
				throw new global::System.ArgumentException( "No root tool has the key " + key );
			this.Add( root.Clone( true ) );
		}
		public virtual void ClearInternal() { this.InternalClear(); }
		public virtual void Clear() { this.InternalClear(); this.NotifyToolsChanged(); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetOccurrenceOfTool(string keyLowercaseInterned, int underlyingToolOwnerOccurrence) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
	}
}
