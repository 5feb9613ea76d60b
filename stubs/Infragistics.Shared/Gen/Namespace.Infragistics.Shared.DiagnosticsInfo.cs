namespace Infragistics.Shared.DiagnosticsInfo { internal class NamespaceDoc { } }
