namespace Infragistics.Win.FormattedLinkLabel { internal class NamespaceDoc { } }
