// Missing piece: a placeholder type that declares the namespace Infragistics.Win.UltraWinEditors, which
// the parts name.
namespace Infragistics.Win.UltraWinEditors { internal class NamespaceDoc { } }
