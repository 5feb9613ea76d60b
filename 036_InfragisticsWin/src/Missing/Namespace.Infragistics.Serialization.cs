namespace Infragistics.Serialization { internal class NamespaceDoc { } }
