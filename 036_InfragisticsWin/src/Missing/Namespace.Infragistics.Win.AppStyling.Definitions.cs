namespace Infragistics.Win.AppStyling.Definitions { internal class NamespaceDoc { } }
