// Stand-in for the Infragistics.Shared library: the DiagnosticsInfo namespace that 035 names in a using alias.
namespace Infragistics.Shared.DiagnosticsInfo { internal class NamespaceDoc { } }
