/*
 * Fixed action plan frequency strings nested in the partial Constants class, running from daily to
 * yearly.
 */
namespace Calrinix.Data
{
    public static partial class Constants
    {
        /// <summary>
        /// Actionplan frequency strings
        /// </summary>
        public static class ActionPlanFrequency
        {
            public const string DAILY = "Daily";
            public const string WEEKLY = "Weekly";
            public const string MONTHLY = "Monthly";
            /// <summary>
            /// The multi-month values are phrases with spaces, so a match needs the whole text,
            /// such as Every Two Months.
            /// </summary>
            public const string TWOMONTHS = "Every Two Months";
            public const string THREEMONTHS = "Every Three Months";
            public const string SIXMONTHS = "Every Six Months";
            public const string YEARLY = "Yearly";
        }
    }
}
