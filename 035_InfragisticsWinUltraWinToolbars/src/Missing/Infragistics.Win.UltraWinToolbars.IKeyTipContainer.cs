// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinToolbars.IKeyTipContainer that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial interface IKeyTipContainer
	{
		bool ReuseParentKeyTips { get; }
		void Deactivate();
		global::Infragistics.Win.UltraWinToolbars.IKeyTipProvider[] GetKeyTipProviders();
	}
}
