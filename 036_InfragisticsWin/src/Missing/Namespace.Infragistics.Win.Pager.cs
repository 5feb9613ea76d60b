// Missing piece: a placeholder type that declares the namespace Infragistics.Win.Pager, which the parts
// name.
namespace Infragistics.Win.Pager { internal class NamespaceDoc { } }
