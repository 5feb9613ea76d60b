using System;
using Calrinix.Data.Abstractors;

namespace Calrinix.Data
{
    /// <summary>
    /// Each instance keeps its own cached limits and names, so option changes made after the first
    /// read are not seen by that instance.
    /// </summary>
    public class BradfordFactor
    {
        private string dsn;
        private int[] cachedLimits = null;
        private string[] cachedLimitNames = null;
        private readonly string namePrefix = "BF_ThresholdName";
        private readonly string valuePrefix = "BF_ThresholdValue";

        public BradfordFactor(string dsn)
        {
            this.dsn = dsn;
        }

        /// <summary>
        /// Returns the values of the Bradford Factor Limits.
        /// Lazy loaded.
        /// </summary>
        /// 
        public int[] BRADFORD_FACTOR_LIMITS
        {
            get
            {
                // Loaded once, and both arrays come from the same option store, so index j of the
                // limits matches index j of the names.
                if (cachedLimits == null)
                {
                    // set up the default thresholds if they aren't already set
                    if (!ProgramOptions.GetBooleanOptionValue("BF_UsingDBThresholds", dsn))
                    {
                        // Writes the defaults and sets the flag, so later calls read the stored
                        // options and no longer overwrite any edits.
                        SetupDefaultBFThresholds(dsn);
                    }

                    // read the data into the result array
                    int[] result = new int[ProgramOptions.GetIntegerOptionValue("BF_NumberOfThresholds", dsn)];
                    for (int j = 0; j < result.Length; j++)
                    {
                        result[j] = ProgramOptions.GetIntegerOptionValue(valuePrefix + (j + 1), dsn);
                    }
                    cachedLimits = result;
                }
                return cachedLimits;
            }
        }//end BRADFORD_FACTOR_LIMITS

        /// <summary>
        /// Returns the names corresponding to the levels of limits
        /// Lazy loaded.
        /// </summary>
        /// 
        public string[] BRADFORD_FACTOR_TEXT
        {
            get
            {
                if (cachedLimitNames == null)
                {
                    // set up the default thresholds if they aren't already set
                    if (!ProgramOptions.GetBooleanOptionValue("BF_UsingDBThresholds", dsn))
                    {
                        // Runs the same setup as the limits getter; whichever getter runs first
                        // writes the defaults.
                        SetupDefaultBFThresholds(dsn);
                    }

                    // read the data into the result array
                    string[] result = new string[ProgramOptions.GetIntegerOptionValue("BF_NumberOfThresholds", dsn)];
                    for (int j = 0; j < result.Length; j++)
                    {
                        result[j] = ProgramOptions.GetStringOptionValue(namePrefix + (j + 1), dsn);
                    }
                    cachedLimitNames = result;
                }
                return cachedLimitNames;
            }
        }

        /// <summary>
        /// This method is called when the Boolean program option "BF_UsingDBThresholds" is FALSE.
        /// This method sets the values for the Integer and String program options to the defaults.
        /// </summary>
        /// <param name="dsn"></param>
        private void SetupDefaultBFThresholds(string dsn)
        {
            // Set the Integer program option values
            ProgramOptions.SetOptionValue(valuePrefix + 1, 0, dsn);
            // Default thresholds rise: 0, 50, 125, 400, 650, each pairing with the name of the
            // same number.
            ProgramOptions.SetOptionValue(valuePrefix + 2, 50, dsn);
            ProgramOptions.SetOptionValue(valuePrefix + 3, 125, dsn);
            ProgramOptions.SetOptionValue(valuePrefix + 4, 400, dsn);
            ProgramOptions.SetOptionValue(valuePrefix + 5, 650, dsn);

            // Set the String program option values
            ProgramOptions.SetOptionValue(namePrefix + 1, "", dsn);
            ProgramOptions.SetOptionValue(namePrefix + 2, "Recommended Action - Verbal Warning", dsn);
            ProgramOptions.SetOptionValue(namePrefix + 3, "Recommended Action - First Written Warning", dsn);
            ProgramOptions.SetOptionValue(namePrefix + 4, "Recommended Action - Final Written Warning", dsn);
            ProgramOptions.SetOptionValue(namePrefix + 5, "Recommended Action - Termination Of Contract", dsn);

            // Set the Boolean program option to true.
            ProgramOptions.SetBooleanOptionValue("BF_UsingDBThresholds", true, dsn);
            // The count is written last; the getters size their arrays from it, so it has to agree
            // with the number of keys written above.
            ProgramOptions.SetOptionValue("BF_NumberOfThresholds", 5, dsn);
        }
    }//end of class BradfordFactor
}//end of namespace Calrinix.Data
