namespace Infragistics.Win.Internal { internal class NamespaceDoc { } }
