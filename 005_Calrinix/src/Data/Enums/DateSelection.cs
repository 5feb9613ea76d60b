namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The periods of the "Day / Week/Range / Month / Year" selector (its DataValue).
    /// </summary>
    public enum DateSelection : int
    {
        Day = 0,
        Week = 1,
        Month = 2,
        Year = 3
    }
}
