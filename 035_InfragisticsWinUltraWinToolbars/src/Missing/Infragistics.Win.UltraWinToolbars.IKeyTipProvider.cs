// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.IKeyTipProvider that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial interface IKeyTipProvider
	{
		global::System.Drawing.ContentAlignment Alignment { get; }
		string AutoGeneratePrefix { get; }
		string Caption { get; }
		bool DeactivateParentContainersOnActivate { get; }
		bool IsEnabled { get; }
		bool IsVisible { get; }
		string KeyTipValue { get; }
		global::System.Drawing.Point Location { get; }
		char Mnemonic { get; }
		bool Activate();
		bool Equals(global::Infragistics.Win.UltraWinToolbars.IKeyTipProvider provider);
		global::Infragistics.Win.UltraWinToolbars.IKeyTipContainer GetContainer();
	}
}
