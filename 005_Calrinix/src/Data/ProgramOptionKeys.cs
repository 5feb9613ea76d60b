namespace Calrinix.Data
{
    public static partial class Constants
    {
        /// <summary>
        /// Program Option keys
        /// </summary>
        public static class ProgramOptionKeys
        {
            /// <summary>
            /// Keys are joined with a numeric index, as in BF_ThresholdName plus the index, and
            /// NumberOfThresholds sets how many indexes exist. The keys are stored text, so
            /// renaming one orphans saved settings.
            /// </summary>
            public static class BradfordFactor
            {
                /// <summary>
                /// Specifies whether or not Calrinix determines Bradford Factor thresholds from the database or from the application's code.
                /// </summary>
                public const string UsingDBThresholds = "BF_UsingDBThresholds";

                /// <summary>
                /// The prefix used to distinguish each Bradford Factor Threshold Name entry.
                /// </summary>
                /// <remarks>Append the index of the Bradford Factor Threshold name to this string to obtain the complete key.</remarks>
                public const string ThresholdNamePrefix = "BF_ThresholdName";

                /// <summary>
                /// The prefix used to distinguish each Bradford Factor Threshold Value entry.
                /// </summary>
                /// <remarks>Append the index of the Bradford Factor Threshold name to this string to obtain the complete key.</remarks>
                public const string ThresholdValuePrefix = "BF_ThresholdValue";

                /// <summary>
                /// The number of configured threshholds.
                /// </summary>
                public const string NumberOfThresholds = "BF_NumberOfThresholds";
            }

            /// <summary>
            /// Each key switches one part of the employee transfer; renaming a key loses its saved
            /// value.
            /// </summary>
            public static class Sage
            {
                /// <summary>
                /// The key used to define if employee details are transfered from CALRINIX everytime a Sage transfer is run.
                /// </summary>
                /// <remarks>If this option is OFF, new entries will only be added for employees which don't already have entries in Sage.</remarks>
                public const string TransferDetailsOnEveryRunKey = "SageXferEmpOnEveryRun";

                /// <summary>
                /// The key used to determine if personal details should be transfered for each employee.
                /// </summary>
                public const string TransferPersonalDetailsKey = "SageXferEmpPersonal";

                /// <summary>
                /// The key used to determine if job details should be transfered for each employee.
                /// </summary>
                public const string TransferJobDetailsKey = "SageXferEmpJob";

                /// <summary>
                /// The key used to determine if contact details should be transfered for each employee.
                /// </summary>
                public const string TransferContactDetailsKey = "SageXferEmpContact";

                /// <summary>
                /// The key used to determine if bank details should be transfered for each employee.
                /// </summary>
                public const string TransferBankDetailsKey = "SageXferEmpBank";
            }
        }
    }
}
