/*
 * Lower-case alert strings in Constants.AlertColour; the first three name colours, and the last
 * two, completed and scheduled, do not.
 */
namespace Calrinix.Data
{
    public static partial class Constants
    {
        /// <summary>
        /// Alert colour strings
        /// </summary>
        public static class AlertColour
        {
            public const string GREEN = "green";
            public const string YELLOW = "yellow";
            public const string RED = "red";
            public const string COMPLETED = "completed";
            public const string SCHEDULED = "scheduled";
        }
    }
}
