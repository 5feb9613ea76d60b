namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The colours for risk ratings.
    /// </summary>
    public enum RiskRatingColour : int
    {
        /// <summary>
        /// Values are signed ARGB integers for colour conversion.
        /// </summary>
        NEGLIGIBLE = -214764,
        LOW = -9322653,
        MEDIUM = -8355840,
        HIGH = -65281,
        VERYHIGH = -65536
    }//enum
}
