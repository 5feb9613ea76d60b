// The data providers (part 030, Infragistics.WebUI.Data) link what they read the way Activity.cs
// does: through the internal members of the schedule objects (SetRecurrence, Kind, AddRecurrence).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Pelvalio.WebUI.WebScheduleDataProvider.v8.3")]
