namespace Infragistics.Win.UltraWinTabs { internal class NamespaceDoc { } }
