// Missing piece: a placeholder type that declares the namespace
// Infragistics.Win.UltraWinToolbars.Serialization, which the parts name.
namespace Infragistics.Win.UltraWinToolbars.Serialization { internal class NamespaceDoc { } }
