// Missing piece: a placeholder type that declares the namespace Infragistics.Win.UltraWinTabControl,
// which the parts name.
namespace Infragistics.Win.UltraWinTabControl { internal class NamespaceDoc { } }
