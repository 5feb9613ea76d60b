// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonGroupCollection that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return default(bool); } }
		public global::Infragistics.Win.UltraWinToolbars.RibbonGroup this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.RibbonGroup); } }
	}
}
