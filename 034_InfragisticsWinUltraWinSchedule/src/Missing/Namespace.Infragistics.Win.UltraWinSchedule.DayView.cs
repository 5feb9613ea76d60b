namespace Infragistics.Win.UltraWinSchedule.DayView { internal class NamespaceDoc { } }
