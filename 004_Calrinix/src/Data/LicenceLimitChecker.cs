using System;
using DeployLX.Licensing.v3;

namespace Calrinix.Data
{
    /// <summary>
    /// Helper class for checking the maximum number of employees allowed, based on the licence used.
    /// </summary>
    public static class LicenceLimitChecker
    {
        /// <summary>
        /// Each band is a single bit, so any mix of bands can be read independently.
        /// </summary>
        private const SerialNumberFlags BandSmall = (SerialNumberFlags)1;
        private const SerialNumberFlags BandMedium = (SerialNumberFlags)2;
        private const SerialNumberFlags BandLarge = (SerialNumberFlags)4;

        /// <summary>
        /// Returns the maximum number of employees allowed based in the number of user selected band sizes. The more bands selected the higher the maximum will be.
        /// </summary>
        /// <param name="companyManager">The company manager object containing the list of companied from globalelas.xml.</param>
        /// <param name="licence">The secure licence object containing the relevant licence flags.</param>
        /// <returns>An integer containing the maximum number of employees allowed.A value of -1 is returned if the licence is invalid.</returns>
        public static int GetMaxEmployees(CompanyManagerData companyManager, SecureLicense licence)
        {
            if (licence != null && licence.IsUnlocked)
            {
                // The array order matters: index 0 is small, 1 medium and 2 large, matching the
                // pattern checks in the other overload.
                bool[] licenceBits = { licence.GetFlag(BandSmall), licence.GetFlag(BandMedium), licence.GetFlag(BandLarge) };
                return GetMaxEmployees(companyManager, licenceBits);
            }
            return -1;
        }

        /// <summary>
        /// Returns the maximum number of employees allowed based in the number of user selected band sizes. The more bands selected the higher the maximum will be.
        /// </summary>
        /// <param name="companyManager">The company manager object containing the list of companied from globalelas.xml.</param>
        /// <param name="licenceBits">The array of flags relating to the employee bands selected.</param>
        /// <returns>An integer containing the maximum number of employees allowed.A value of -1 is returned if the licence is invalid.</returns>
        public static int GetMaxEmployees(CompanyManagerData companyManager, bool[] licenceBits)
        {
            if (licenceBits != null && licenceBits.Length == 3)
            {
                // With no band selected, the first company's custom limit is used; this assumes
                // the company list has at least one entry.
                if (!licenceBits[0] && !licenceBits[1] && !licenceBits[2])
                {
                    CompanyData company = companyManager.getCompanyList()[0] as CompanyData;
                    return (int)company.getCustomMaxEmployees();
                }
                else if (!licenceBits[0] && !licenceBits[1] && licenceBits[2])
                {
                    // The band number reads the flags as binary with small as the high bit
                    // (small=4, medium=2, large=1); for example, small plus large gives 5.
                    return GetAllowedNumberOfEmployees(1);
                }
                else if (!licenceBits[0] && licenceBits[1] && !licenceBits[2])
                {
                    return GetAllowedNumberOfEmployees(2);
                }
                else if (!licenceBits[0] && licenceBits[1] && licenceBits[2])
                {
                    return GetAllowedNumberOfEmployees(3);
                }
                else if (licenceBits[0] && !licenceBits[1] && !licenceBits[2])
                {
                    return GetAllowedNumberOfEmployees(4);
                }
                else if (licenceBits[0] && !licenceBits[1] && licenceBits[2])
                {
                    return GetAllowedNumberOfEmployees(5);
                }
                else if (licenceBits[0] && licenceBits[1] && !licenceBits[2])
                {
                    return GetAllowedNumberOfEmployees(6);
                }
                else if (licenceBits[0] && licenceBits[1] && licenceBits[2])
                {
                    // Selecting all three bands removes the limit.
                    return int.MaxValue;
                }
            }
            // This is reached only when the array is null or not exactly three long.
            return -1;
        }

        private static int GetAllowedNumberOfEmployees(int BandNumber)
        {
            // Limits come from resource strings; Convert.ToInt32 throws FormatException on
            // non-numeric text.
            int maxAllowed = -1;

            switch (BandNumber)
            {
                case 1:
                    maxAllowed = System.Convert.ToInt32(Controls.Properties.Resources.MaxEmployees_Band1);
                    break;
                case 2:
                    maxAllowed = System.Convert.ToInt32(Controls.Properties.Resources.MaxEmployees_Band2);
                    break;
                case 3:
                    maxAllowed = System.Convert.ToInt32(Controls.Properties.Resources.MaxEmployees_Band3);
                    break;
                case 4:
                    maxAllowed = System.Convert.ToInt32(Controls.Properties.Resources.MaxEmployees_Band4);
                    break;
                case 5:
                    maxAllowed = System.Convert.ToInt32(Controls.Properties.Resources.MaxEmployees_Band5);
                    break;
                case 6:
                    maxAllowed = System.Convert.ToInt32(Controls.Properties.Resources.MaxEmployees_Band6);
                    break;
                default:
                    // GetMaxEmployees only passes 1 to 6, so this branch is not reached from
                    // there.
                    return -1;
            }

            return maxAllowed;
        }
    }
}
