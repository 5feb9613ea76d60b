// Missing piece: a placeholder type that declares the namespace
// Infragistics.Win.UltraWinSchedule.DayView, which the parts name.
namespace Infragistics.Win.UltraWinSchedule.DayView { internal class NamespaceDoc { } }
