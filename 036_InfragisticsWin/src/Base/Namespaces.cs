// Namespaces that the Infragistics.Win files import; each holds the types the parts use from it.
namespace Infragistics.Win.Layout { internal class NamespaceDoc { } }
namespace Infragistics.Win.Serializer { internal class NamespaceDoc { } }
