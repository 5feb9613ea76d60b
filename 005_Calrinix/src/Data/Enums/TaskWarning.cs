namespace Calrinix.Data.Enums
{
    /// <summary>
    /// Signed ARGB integers; GREEN and YELLOW share numbers with RiskRatingColour LOW and
    /// NEGLIGIBLE.
    /// </summary>
    public enum TaskWarning : int
    {
        GREEN = -9322653,
        YELLOW = -214764,
        RED = -65536,

        // Names the callers use for the members above.
        Green = GREEN,
        green = GREEN,
        Normal = GREEN,
        Yellow = YELLOW,
        yellow = YELLOW,
        Amber = YELLOW,
        Wanting = YELLOW,
        Red = RED,
        red = RED,
        Critical = RED
    }
}
