// Missing piece: a placeholder type that declares the namespace Infragistics.Win.AppStyling.Runtime,
// which the parts name.
namespace Infragistics.Win.AppStyling.Runtime { internal class NamespaceDoc { } }
