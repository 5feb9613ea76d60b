// Stand-in for the Infragistics.Shared library (outside code no registry serves): only the members the
// Infragistics.Win parts 033-036 call.
namespace Infragistics.Shared { internal class NamespaceDoc { } }
