/*
 * Normalises phone-number text to a leading-zero national form and groups its digits with spaces.
 * Clean strips dashes and spaces, picks a case from the prefix and length, and hands most results
 * to Format. Format only inserts spaces according to the length and the first digits. Input that
 * matches no case comes back from Clean exactly as it was given, dashes and spaces included.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Calrinix.Utils
{
    public static class PhoneNumber
    {
        /// <summary>
        /// n1 must not be null, because Replace is called on it directly. Example: "44 20 7946
        /// 0000" becomes "442079460000". Its third digit is 2, so "0" replaces the "44", giving
        /// "02079460000", which Format turns into "020 7946 0000".
        /// </summary>
        public static string Clean(string n1)
        {
            string n2 = n1.Replace("-", string.Empty).Replace(" ", string.Empty);

            if (string.IsNullOrEmpty(n2))
            {
                return string.Empty;
            }

            if (n2.StartsWith("44") && n2.Length >= 3)
            {
                if (n2.Substring(2, 1) == "1" ||
                    n2.Substring(2, 1) == "2" ||
                    n2.Substring(2, 1) == "3" ||
                    n2.Substring(2, 1) == "4" ||
                    n2.Substring(2, 1) == "5" ||
                    n2.Substring(2, 1) == "6" ||
                    n2.Substring(2, 1) == "7" ||
                    n2.Substring(2, 1) == "8" ||
                    n2.Substring(2, 1) == "9")
                {
                    return Format("0" + n2.Remove(0, 2));
                }
            }

            // A 0 after the 44 is not caught by the branch above. Here only the 44 is removed, so
            // "4401134960000" becomes "01134960000".
            if (n2.StartsWith("440"))
            {
                return Format(n2.Remove(0, 2)); // Get rid of leading 44
            }

            // Nine or more digits starting with 1 to 9 are taken to be missing their leading 0.
            // For example "2079460000" becomes "02079460000".
            if (n2.Length >= 9)
            {
                if (n2.StartsWith("1") ||
                    n2.StartsWith("2") ||
                    n2.StartsWith("3") ||
                    n2.StartsWith("4") ||
                    n2.StartsWith("5") ||
                    n2.StartsWith("6") ||
                    n2.StartsWith("7") ||
                    n2.StartsWith("8") ||
                    n2.StartsWith("9"))
                {
                    return Format("0" + n2); // Add leading 0
                }
            }

            if (n2.Length >= 10)
            {
                if (n2.StartsWith("01") ||
                    n2.StartsWith("02") ||
                    n2.StartsWith("03") ||
                    n2.StartsWith("04") ||
                    n2.StartsWith("05") ||
                    n2.StartsWith("06") ||
                    n2.StartsWith("07") ||
                    n2.StartsWith("08") ||
                    n2.StartsWith("09"))
                {
                    return Format(n2); // Do nothing - it's already formatted
                }
            }

            // Short numbers that start with 0, and five to seven digit numbers that don't, are
            // returned without their dashes and spaces but are not grouped. Every other case, such
            // as eight digits without a 0, returns the untouched n1.
            if (n2.Length <= 9 && n2.StartsWith("0"))
            {
                return n2; // Return it unchanged
            }

            if (n2.Length >= 5 && n2.Length <= 7 && !n2.StartsWith("0"))
            {
                return n2;
            }

            return n1;
        }

        /// <summary>
        /// Only spaces are removed here; other characters stay in. Eleven digits starting 01 with a
        /// 1 as the fourth digit are grouped 4-3-4, for example "01134960000" gives "0113 496
        /// 0000". Other 02 numbers are grouped 3-4-4. Ten digits are split 5-5 and other
        /// eleven-digit strings 5-6. Any other length is returned with only its spaces removed.
        /// </summary>
        public static string Format(string NumberIn)
        {
            string ns = NumberIn.Replace(" ", string.Empty);
            // The length test comes first, so Substring is only reached for eleven characters.
            if (ns.Length == 11 && ns.Substring(0, 2) == "01" && ns.Substring(3, 1) == "1")
            {
                return ns.Substring(0, 4) + " " + ns.Substring(4, 3) + " " + ns.Substring(7, 4);
            }
            else if (ns.Length == 11 && ns.StartsWith("02"))
            {
                return ns.Substring(0, 3) + " " + ns.Substring(3, 4) + " " + ns.Substring(7, 4);
            }
            else if (ns.Length == 11 && ns.StartsWith("11"))
            {
                return ns.Substring(0, 4) + " " + ns.Substring(4, 3) + " " + ns.Substring(7, 4);
            }
            else if (ns.Length == 10)
            {
                return ns.Substring(0, 5) + " " + ns.Substring(5, 5);
            }
            else if (ns.Length == 11)
            {
                return ns.Substring(0, 5) + " " + ns.Substring(5, 6);
            }

            return ns;
        }
    }
}
