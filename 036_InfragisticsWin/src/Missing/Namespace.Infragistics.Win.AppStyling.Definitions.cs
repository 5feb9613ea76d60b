// Missing piece: a placeholder type that declares the namespace Infragistics.Win.AppStyling.Definitions,
// which the parts name.
namespace Infragistics.Win.AppStyling.Definitions { internal class NamespaceDoc { } }
