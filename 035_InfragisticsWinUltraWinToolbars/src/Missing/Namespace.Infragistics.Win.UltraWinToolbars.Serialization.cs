namespace Infragistics.Win.UltraWinToolbars.Serialization { internal class NamespaceDoc { } }
