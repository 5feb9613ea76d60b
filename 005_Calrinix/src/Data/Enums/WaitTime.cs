namespace Calrinix.Data.Enums
{
    /// <summary>
    /// Enum file for WaitTimes.
    /// </summary>
    public enum WaitTime : int
    {
        /// <summary>
        /// Counts of days; the red value is smaller than the yellow one, so red is the nearer
        /// warning.
        /// </summary>
        PROCEDURE_YELLOW = 7,
        PROCEDURE_RED = 3,
        FOLLOW_UP_YELLOW = 14
    }//enum
}//namespace
