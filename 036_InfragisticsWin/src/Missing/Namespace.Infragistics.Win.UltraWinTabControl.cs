namespace Infragistics.Win.UltraWinTabControl { internal class NamespaceDoc { } }
