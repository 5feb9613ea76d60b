// Missing piece: a placeholder type that declares the namespace Infragistics.Serialization, which the
// parts name.
namespace Infragistics.Serialization { internal class NamespaceDoc { } }
