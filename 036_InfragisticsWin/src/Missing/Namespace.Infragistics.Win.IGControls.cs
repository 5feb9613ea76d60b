// Missing piece: a placeholder type that declares the namespace Infragistics.Win.IGControls, which the
// parts name.
namespace Infragistics.Win.IGControls { internal class NamespaceDoc { } }
