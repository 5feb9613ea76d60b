namespace Infragistics.Win.Pager { internal class NamespaceDoc { } }
