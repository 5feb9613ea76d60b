namespace Calrinix.Data
{
    public static partial class Constants
    {
        /// <summary>
        /// A set of strings corresponding to each risk rating to use as keys in <see cref="System.Collections.IDictionary"/>.
        /// </summary>
        public static class RiskRatingText
        {
            /// <summary>
            /// Display text doubles as dictionary keys, so changes must match everywhere; VERYHIGH
            /// contains a space.
            /// </summary>
            public const string NEGLIGIBLE = "Negligible";
            public const string LOW = "Low";
            public const string MEDIUM = "Medium";
            public const string HIGH = "High";
            public const string VERYHIGH = "Very High";
        }
    }
}
