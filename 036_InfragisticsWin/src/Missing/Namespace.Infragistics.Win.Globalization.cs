// Missing piece: a placeholder type that declares the namespace Infragistics.Win.Globalization, which
// the parts name.
namespace Infragistics.Win.Globalization { internal class NamespaceDoc { } }
