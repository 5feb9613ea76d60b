// Missing piece: a placeholder type that declares the namespace Infragistics.Win.UltraWinScrollBar,
// which the parts name.
namespace Infragistics.Win.UltraWinScrollBar { internal class NamespaceDoc { } }
