namespace Infragistics.Win.IGControls { internal class NamespaceDoc { } }
