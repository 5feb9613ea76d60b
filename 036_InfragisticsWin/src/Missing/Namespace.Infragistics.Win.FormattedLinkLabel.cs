// Missing piece: a placeholder type that declares the namespace Infragistics.Win.FormattedLinkLabel,
// which the parts name.
namespace Infragistics.Win.FormattedLinkLabel { internal class NamespaceDoc { } }
