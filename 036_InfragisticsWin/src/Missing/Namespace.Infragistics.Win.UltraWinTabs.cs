// Missing piece of part 036 (Infragistics.Win), written from its callers: the types of namespace Infragistics.Win.UltraWinTabs that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinTabs { internal class NamespaceDoc { } }
