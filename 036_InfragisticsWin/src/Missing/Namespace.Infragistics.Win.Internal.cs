// Missing piece: a placeholder type that declares the namespace Infragistics.Win.Internal, which the
// parts name.
namespace Infragistics.Win.Internal { internal class NamespaceDoc { } }
