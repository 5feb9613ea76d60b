// Missing piece: a placeholder type that declares the namespace Infragistics.Win.Misc, which the parts
// name.
namespace Infragistics.Win.Misc { internal class NamespaceDoc { } }
