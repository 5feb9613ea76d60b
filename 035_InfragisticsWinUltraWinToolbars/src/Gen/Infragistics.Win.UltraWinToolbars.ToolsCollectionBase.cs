namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolsCollectionBase : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return default(bool); } }
		public global::Infragistics.Win.UltraWinToolbars.ToolBase this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); } }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual bool OwnerIsToolbar { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase Owner { get; set; }
		public virtual void Remove(global::Infragistics.Win.UltraWinToolbars.ToolBase toolToRemove) {  }
		public virtual bool OwnerIsToolbarsManager { get; set; }
		public virtual bool OwnerIsPopupMenu { get; set; }
		public virtual void ValidateKeyChange(global::Infragistics.Win.UltraWinToolbars.ToolBase rootTool, string @value) {  }
		public partial class MergeToolData
		{
			public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase ChildTool { get; set; }
		}
		public virtual void AddHelper(global::Infragistics.Win.UltraWinToolbars.ToolBase p0, bool p1, int p2) {  }
		public virtual void BumpVersion() {  }
		public virtual bool ContainsVisibleTools(bool p0) {  return default(bool); }
		public virtual void ResetCustomizations() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetPreviousTool(global::Infragistics.Win.UltraWinToolbars.ToolBase startAtTool, bool visibleToolsOnly, bool selectableToolsOnly, bool p3, bool p4) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetNextTool(global::Infragistics.Win.UltraWinToolbars.ToolBase startAtTool, bool visibleToolsOnly, bool selectableToolsOnly, bool p3, bool p4) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase NewToolPlaceHolder { get; set; }
		public virtual void RemoveAt(int index) {  }
		public virtual void VerifyUncustomizedToolsCached(bool p0) {  }
		public virtual int GetOccurrenceNumber(global::Infragistics.Win.UltraWinToolbars.ToolBase underlyingTool) {  return default(int); }
		public virtual void AddTool(string key) {  }
		public virtual void ClearInternal() {  }
		public virtual void Clear() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetOccurrenceOfTool(string keyLowercaseInterned, int underlyingToolOwnerOccurrence) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
	}
}
