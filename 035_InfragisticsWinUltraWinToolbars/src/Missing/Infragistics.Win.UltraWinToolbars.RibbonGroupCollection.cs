// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroupCollection that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return default(bool); } }
		public global::Infragistics.Win.UltraWinToolbars.RibbonGroup this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.RibbonGroup); } }
	}
}
