namespace Infragistics.Win.UltraWinStatusBar { internal class NamespaceDoc { } }
