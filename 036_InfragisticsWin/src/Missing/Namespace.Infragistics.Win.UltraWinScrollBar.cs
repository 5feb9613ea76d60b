namespace Infragistics.Win.UltraWinScrollBar { internal class NamespaceDoc { } }
