namespace Infragistics.Win.Globalization { internal class NamespaceDoc { } }
