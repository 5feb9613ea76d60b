namespace Infragistics.Win.Misc { internal class NamespaceDoc { } }
