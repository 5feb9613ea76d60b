// The tests of the provider read data records and build commands through its internal steps.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WebSchedule.Tests")]
