// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinToolbars.IKeyTipProvider that they use and the part's own files do not hold.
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
