namespace Infragistics.Win.UltraWinEditors { internal class NamespaceDoc { } }
