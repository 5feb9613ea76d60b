// Missing piece: a placeholder type that declares the namespace Infragistics.Win.UltraWinStatusBar,
// which the parts name.
namespace Infragistics.Win.UltraWinStatusBar { internal class NamespaceDoc { } }
