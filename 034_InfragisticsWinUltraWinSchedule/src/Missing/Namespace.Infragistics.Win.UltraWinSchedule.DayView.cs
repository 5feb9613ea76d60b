// Missing piece of part 034 (UltraWinSchedule), written from its callers: the types of namespace Infragistics.Win.UltraWinSchedule.DayView that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule.DayView { internal class NamespaceDoc { } }
