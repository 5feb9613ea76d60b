// Missing piece of part 035 (UltraWinToolbars), written from its callers: the types of namespace Infragistics.Win.UltraWinToolbars.Serialization that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars.Serialization { internal class NamespaceDoc { } }
