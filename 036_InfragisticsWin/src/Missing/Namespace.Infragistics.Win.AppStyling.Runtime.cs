namespace Infragistics.Win.AppStyling.Runtime { internal class NamespaceDoc { } }
