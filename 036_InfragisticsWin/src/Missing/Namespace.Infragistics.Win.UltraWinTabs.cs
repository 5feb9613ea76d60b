// Missing piece: a placeholder type that declares the namespace Infragistics.Win.UltraWinTabs, which the
// parts name.
namespace Infragistics.Win.UltraWinTabs { internal class NamespaceDoc { } }
