namespace Infragistics.Win.UltraWinToolbars
{
	public partial interface IKeyTipContainer
	{
		bool ReuseParentKeyTips { get; }
		void Deactivate();
		global::Infragistics.Win.UltraWinToolbars.IKeyTipProvider[] GetKeyTipProviders();
	}
}
