/*
 * Groups static helpers for reading attributes off enum fields, splitting and joining person
 * names, trimming, padding and checking strings, deleting or updating one SQL Server row, and
 * hashing file contents as lowercase hex. The two SQL helpers follow one sequence: note whether
 * the connection is already open, open it if not, run one parameterised command inside a
 * transaction, commit only when exactly one row is affected, then dispose the transaction and
 * close the connection only if they opened it. Table and column names go through QuoteIdentifier
 * before being formatted into the command text, while values travel as parameters. The path-based
 * hash overloads load the whole file into a byte array and hand it to the byte-array overloads.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data;

namespace Calrinix.Utils
{
    public static class EnumAttributeGetter
    {
        // T here is expected to be an attribute class, eg SystemUserAttribute<T>, etc.
        public static T ExtractAttribute<T>(this object enumItem)
        {
            // Starts at default(T), which is null for a reference type, and this is what comes
            // back when no attribute is found.
            T attributes;
            attributes = default(T);
            try
            {
                // Looks up the field named by the enum value's ToString text. For a flags
                // combination such as "A, B", for an undefined value, or for a null enumItem, the
                // field lookup or the call fails with a NullReferenceException, which the catch
                // below turns into the default result.
                FieldInfo fi = enumItem.GetType().GetField(enumItem.ToString());
                object[] attribs = fi.GetCustomAttributes(typeof(T), false);
                if (attribs != null && attribs.Length > 0)
                {
                    // Inherit is false, so only attributes declared on the field itself are read,
                    // and only the first of them is returned.
                    attributes = (T)attribs[0];
                }
            }
            catch (NullReferenceException)
            {
            }
            return attributes;
        }
    }

    public static class Name
    {

        public static string CondenseName(string FirstName, string LastName)
        {
            // An empty middle name makes the three-part overload simply skip it.
            return CondenseName(FirstName, string.Empty, LastName);
        }

        public static string CondenseName(string FirstName, string MiddleName, string LastName)
        {
            // Joins the non-empty parts with single spaces, e.g. ("Ann", "", "Lee") gives "Ann
            // Lee" and (null, "Jo", "Lee") gives "Jo Lee".
            string res = string.Empty;
            if (!string.IsNullOrEmpty(FirstName)) res += FirstName;
            if (!string.IsNullOrEmpty(MiddleName))
            {
                if (!string.IsNullOrEmpty(FirstName)) res += " ";
                res += MiddleName;
            }
            if (!string.IsNullOrEmpty(LastName))
            {
                // Tests res rather than FirstName, so the surname gets a leading space whenever a
                // first or middle name came before it.
                if (res.Length > 0) res += " ";
                res += LastName;
            }
            return res;
        }

        public static void SplitName(string NameIn, out string Moniker, out string FirstName, out string MiddleName, out string Surname)
        {
            Moniker = string.Empty;
            FirstName = string.Empty;
            MiddleName = string.Empty;
            Surname = string.Empty;

            // Lowercases, trims and drops full stops before splitting, so "Dr. J. Smith" becomes
            // "dr j smith"; a null NameIn throws here.
            NameIn = NameIn.ToLower().Trim().Replace(".", string.Empty);
            // Each index records which token fills that part; -1 leaves the part empty in the
            // final assignments.
            int iMoniker = -1; int iFirstName = -1; int iMiddleName = -1; int iSurname = -1;

            // Splits only on spaces, and RemoveEmptyEntries stops repeated spaces from producing
            // empty tokens. Empty or all-space input leaves all four outputs empty.
            string[] nameSplit = NameIn.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries); // split the name into moniker at first name.
            if (nameSplit.Length > 0)
            {
                // A title is recognised and kept as the Moniker.
                if (nameSplit[0] == "mr" || nameSplit[0] == "dr" || nameSplit[0] == "ms" || nameSplit[0] == "mrs" || nameSplit[0] == "miss")
                {
                    iMoniker = 0;
                    Moniker = Name.CapitaliseLikeName(nameSplit[iMoniker]);
                    // With a title, two tokens mean title and surname, so "mr smith" gives Moniker
                    // "Mr", Surname "Smith" and no first name. A title on its own sets only
                    // Moniker.
                    if (nameSplit.Length == 2)
                    {
                        iSurname = 1;
                    }
                    else if (nameSplit.Length == 3)
                    {
                        iFirstName = 1;
                        iSurname = 2;
                    }
                    else if (nameSplit.Length == 4)
                    {
                        iFirstName = 1;
                        iMiddleName = 2;
                        iSurname = 3;
                    }
                    else if (nameSplit.Length > 4)
                    {
                        // Five or more tokens after a title: every token from the fourth on is
                        // joined into the surname, e.g. "mrs ann may van der berg" gives "Ann",
                        // "May", "Van Der Berg". It returns early because the assignments at the
                        // end take only one surname token.
                        iFirstName = 1;
                        iMiddleName = 2;
                        FirstName = Name.CapitaliseLikeName(nameSplit[iFirstName]);
                        MiddleName = Name.CapitaliseLikeName(nameSplit[iMiddleName]);
                        for (int i = 3; i < nameSplit.Length; i++)
                        {
                            Surname += Name.CapitaliseLikeName(nameSplit[i]) + " ";
                        }
                        Surname = Surname.Trim();
                        return;
                    }
                }
                else
                {
                    // Without a title, one token is taken as the first name and two as first name
                    // and surname.
                    if (nameSplit.Length == 1)
                    {
                        iFirstName = 0;
                    }
                    else if (nameSplit.Length == 2)
                    {
                        iFirstName = 0;
                        iSurname = 1;
                    }
                    else if (nameSplit.Length == 3)
                    {
                        iFirstName = 0;
                        iMiddleName = 1;
                        iSurname = 2;
                    }
                    else if (nameSplit.Length > 3)
                    {
                        // Four or more tokens without a title: the third token onward becomes a
                        // multi-word surname, e.g. "jo ann de la cruz" gives "Jo", "Ann", "De La
                        // Cruz".
                        iFirstName = 0;
                        iMiddleName = 1;
                        FirstName = Name.CapitaliseLikeName(nameSplit[iFirstName]);
                        MiddleName = Name.CapitaliseLikeName(nameSplit[iMiddleName]);
                        for (int i = 2; i < nameSplit.Length; i++)
                        {
                            Surname += Name.CapitaliseLikeName(nameSplit[i]) + " ";
                        }
                        Surname = Surname.Trim();
                        return;
                    }

                }
                Moniker = iMoniker >= 0 ? Name.CapitaliseLikeName(nameSplit[iMoniker]) : string.Empty;
                FirstName = iFirstName >= 0 ? Name.CapitaliseLikeName(nameSplit[iFirstName]) : string.Empty;
                MiddleName = iMiddleName >= 0 ? Name.CapitaliseLikeName(nameSplit[iMiddleName]) : string.Empty;
                Surname = iSurname >= 0 ? Name.CapitaliseLikeName(nameSplit[iSurname]) : string.Empty;
            }
        }

        #region capital and hyphenation naming methods

        /// <summary>
        /// Uppercases only the first character and lowercases the rest, so "MCDONALD" becomes
        /// "Mcdonald" and "smith-jones" becomes "Smith-jones". Null or empty input comes back
        /// unchanged.
        /// </summary>
        public static string CapitaliseLikeName(string sIn)
        {
            if (!String.IsNullOrEmpty(sIn))
            {
                return sIn.Substring(0, 1).ToUpper() + sIn.Substring(1).ToLower();
            }
            return sIn;
        }

        #endregion capital and hyphenation naming methods
    }

    public static class General
    {
        /// <summary>
        /// Returns no more than <paramref name="Length"/> characters from the leftmost of the expression passed
        /// as string.
        /// </summary>
        public static string Leftmost(string StringIn, int Length)
        {
            if (string.IsNullOrEmpty(StringIn)) return StringIn;
            // Strings no longer than Length come back unchanged, and longer ones are cut, e.g.
            // ("abcdef", 3) gives "abc".
            if (StringIn.Length <= Length) return StringIn;
            if (StringIn.Length > Length) return StringIn.Substring(0, Length);
            else return StringIn;
        }

        /// <summary>
        /// Fuzzy logic!! Takes whatever the user inputs as oIn and tries to take 
        /// <paramref name="Length"/> chars. Returns <paramref name="oIn"/> as a string.
        /// </summary>
        public static string Leftmost(object oIn, int Length)
        {
            if (oIn != null)
            {
                // A database DBNull gives an empty string, while a null reference gives null.
                if (oIn == DBNull.Value) return string.Empty;
                string StringIn = oIn.ToString();
                return Leftmost(StringIn, Length);
            }
            return null;
        }

        /// <summary>
        /// Matches against the row's values, not its column names: it returns the position of the
        /// first string value equal to FromName, ignoring case and surrounding spaces. Values that
        /// are not strings are skipped, and -1 means no match.
        /// </summary>
        public static int GetColumnIndex(DataRow dr, string FromName)
        {
            int i = 0;
            foreach (object o in dr.ItemArray)
            {
                if (o is string && o.ToString().ToLower().Trim() == FromName.ToLower().Trim())
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>
        /// Compares two DateTime objects, but does not take in consideration milliseconds
        /// </summary>
        /// <param name="dt1"></param>
        /// <param name="dt2"></param>
        public static bool CompareDateTimeWithoutMS(DateTime dt1, DateTime dt2)
        {
            // Compares each component down to the second, so 12:00:00.100 and 12:00:00.900 are
            // equal, but 12:00:00.900 and 12:00:01.000 are not. DateTimeKind is not compared.
            if (dt1.Year == dt2.Year && dt1.Month == dt2.Month && dt1.Day == dt2.Day && dt1.Hour == dt2.Hour
                && dt1.Minute == dt2.Minute && dt1.Second == dt2.Second)
            {
                return true;
            }
            return false;
        }

        public static bool IsNumeric(object expression)
        {
            if (expression == null)
                return false;

            double number;
            // Converts the object to an invariant-culture string and parses it with
            // NumberStyles.Any, which also accepts surrounding spaces, thousands separators,
            // parentheses and exponents, so "(1,000)" and "1e3" both count as numeric.
            return Double.TryParse(
                Convert.ToString
                    (
                        expression,
                        System.Globalization.CultureInfo.InvariantCulture
                    ),
                System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.InvariantInfo,
                out number);
        }

        public static string Pad(string StringToPad, int Length)
        {
            // Right-pads with spaces or truncates to exactly Length characters, e.g. ("ab", 4)
            // gives "ab  " and ("abcdef", 4) gives "abcd".
            if (StringToPad.Length < Length)
            {
                string batString = string.Empty;
                for (int i = 0; i < Length - StringToPad.Length; i++)
                {
                    batString += " ";
                }
                return StringToPad + batString;

            }
            else if (StringToPad.Length == Length) return StringToPad;
            else if (StringToPad.Length > Length) return StringToPad.Substring(0, Length);
            else return StringToPad;
        }

        public static string CapitaliseADName(string sIn)
        {
            // Uppercases the first and last characters and lowercases the middle, e.g. "aBCd"
            // becomes "AbcD". Strings shorter than three characters come back as they are.
            if (sIn == null || sIn.Length < 3) return sIn;
            return sIn.Substring(0, 1).ToUpper() + sIn.Substring(1, sIn.Length - 2).ToLower() + sIn.Substring(sIn.Length - 1, 1).ToUpper();
        }

        public static bool DeleteTableRow(SqlConnection dbConn, string tableName, string PKColName, object PKValue)
        {
            // Remembering the caller's connection state lets the finally block close the
            // connection only if this method opened it.
            bool HasBeenOpennedBefore = dbConn.State == ConnectionState.Open;
            SqlTransaction SqlTrAction = null;
            try
            {
                if (!HasBeenOpennedBefore) dbConn.Open();
                SqlTrAction = dbConn.BeginTransaction();
                SqlCommand SqlCmd = dbConn.CreateCommand();
                SqlCmd.Transaction = SqlTrAction;
                // Identifiers cannot be sent as parameters, so they are bracket-quoted into the
                // text, and only the key value is a parameter.
                SqlCmd.CommandText = string.Format("DELETE FROM {0} WHERE {1} = @PKValue", QuoteIdentifier(tableName), QuoteIdentifier(PKColName));
                SqlCmd.Parameters.AddWithValue("PKValue", PKValue);

                // A key matching no rows or several rows rolls the delete back and returns false,
                // so nothing is removed unless exactly one row matched.
                if (SqlCmd.ExecuteNonQuery() == 1)
                {
                    SqlTrAction.Commit();
                    return true;
                }
                else
                {
                    SqlTrAction.Rollback();
                    return false;
                }
            }
            finally
            {
                // Runs even after an exception. Disposing a transaction that was neither committed
                // nor rolled back rolls it back.
                if (SqlTrAction != null) SqlTrAction.Dispose();
                if (!HasBeenOpennedBefore) dbConn.Close();
            }
        }

        /// <summary>
        /// Uses the same open, transaction and single-row-commit sequence as DeleteTableRow, but
        /// returns nothing, so a rollback for zero or several matching rows is not reported to the
        /// caller.
        /// </summary>
        public static void TweakTableValue(SqlConnection dbConn, string tableName, string PKColName, object PKValue, string DataColName, object DataColValue)
        {
            bool HasBeenOpennedBefore = dbConn.State == ConnectionState.Open;
            SqlTransaction SqlTrAction = null;
            try
            {
                if (!HasBeenOpennedBefore) dbConn.Open();
                SqlTrAction = dbConn.BeginTransaction();
                SqlCommand SqlCmd = dbConn.CreateCommand();
                SqlCmd.Transaction = SqlTrAction;
                // The key is matched exactly; an update that hits other than one row is rolled
                // back by the single-row check.
                SqlCmd.CommandText = string.Format("UPDATE {0} SET {1} = @DataColValue WHERE {2} = @PKValue", QuoteIdentifier(tableName), QuoteIdentifier(DataColName), QuoteIdentifier(PKColName));
                SqlCmd.Parameters.AddWithValue("DataColValue", DataColValue);
                SqlCmd.Parameters.AddWithValue("PKValue", PKValue);

                if (SqlCmd.ExecuteNonQuery() == 1)
                {
                    SqlTrAction.Commit();
                }
                else
                {
                    SqlTrAction.Rollback();
                }
            }
            finally
            {
                if (SqlTrAction != null) SqlTrAction.Dispose();
                if (!HasBeenOpennedBefore) dbConn.Close();
            }
        }

        /// <summary>
        /// Wraps each dot-separated part of a (possibly schema-qualified) SQL identifier in brackets.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // An already-bracketed part is unwrapped and its doubled "]]" restored first, so
                // it is not quoted twice. Then every "]" is doubled and the part is wrapped, e.g.
                // "dbo.Order Items" gives "[dbo].[Order Items]".
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        public static int CountLines(string text)
        {
            // Counts newline characters plus one, so "" gives 1, "a\nb" gives 2, and a trailing
            // newline adds a line ("a\n" gives 2).
            int lines = 1;

            int i = 0;
            while ((i = text.IndexOf('\n', i)) != -1)
            {
                lines++;
                i++;
            }

            return lines;
        }
    }

    public static class FileUtils
    {
        public static string GetContentsOfFile(string pathToFile)
        {
            using (FileStream FS = File.OpenRead(pathToFile))
            {
                using (StreamReader sr = new StreamReader(FS))
                {
                    // StreamReader picks the encoding from a byte order mark if there is one, and
                    // otherwise reads the file as UTF-8.
                    return sr.ReadToEnd();
                }
            }
        }

        public static string MD5(byte[] fileContent)
        {
            // BitConverter writes the hash as dash-separated uppercase pairs; removing the dashes
            // and lowercasing gives 32 hex characters for MD5 (40 for SHA-1 below).
            return BitConverter.ToString(

            new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(fileContent))

            .Replace("-", "").ToLower();
        }

        public static string MD5(string PathToFile)
        {
            FileInfo fi = new FileInfo(PathToFile);
            // The file length is cast to int, and the whole file is held in memory before hashing.
            int length = (int)fi.Length;
            byte[] buffer = new byte[length];
            using (FileStream fs = File.OpenRead(PathToFile))
            {
                fs.Read(buffer, 0, length);
            }
            return MD5(buffer);
        }

        public static bool MD5Matches(string expectedMD5, string PathToFile)
        {
            // Ignores case, so an expected hash written in uppercase still matches the lowercase
            // output.
            return MD5(PathToFile).Equals(expectedMD5, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool MD5Matches(string expectedMD5, byte[] fileContent )
        {
            return MD5(fileContent).Equals(expectedMD5, StringComparison.InvariantCultureIgnoreCase);
        }

        public static string SHA1(string PathToFile)
        {
            FileInfo fi = new FileInfo(PathToFile);
            int length = (int)fi.Length;
            byte[] buffer = new byte[length];
            using (FileStream fs = File.OpenRead(PathToFile))
            {
                fs.Read(buffer, 0, length);
            }
            return SHA1(buffer);
        }

        public static string SHA1(byte[] fileContent)
        {
            return BitConverter.ToString(

            new System.Security.Cryptography.SHA1CryptoServiceProvider().ComputeHash(fileContent))

            .Replace("-", "").ToLower();
        }
    }
    public class ComboBoxStringItem
    {
        /// <summary>
        /// A combo box shows display through ToString, and key holds the id passed to the
        /// constructor.
        /// </summary>
        public string display;
        public string key;
        public ComboBoxStringItem(string display, string id)
        {
            this.display = display;
            this.key = id;
        }

        public override string ToString()
        {
            return display;
        }
    }

    /// <summary>
    /// A mutable pair whose equality test compares both values with their own Equals.
    /// </summary>
    public class MultiValueObject<TValue1, TValue2> : IEquatable<MultiValueObject<TValue1, TValue2>>
    {
        TValue1 firstValue;
        TValue2 secondValue;

        // Constructor
        public MultiValueObject(TValue1 value1, TValue2 value2)
        {
            this.firstValue = value1;
            this.secondValue = value2;
        }

        #region accessors

        public TValue1 FirstValue
        {
            get { return this.firstValue; }
            set { this.firstValue = value; }
        }
        public TValue2 SecondValue
        {
            get { return this.secondValue; }
            set { this.secondValue = value; }
        }

        #endregion

        public bool Equals(MultiValueObject<TValue1, TValue2> other)
        {
            // When this value is null, the two match only if the other value is null too.
            bool bFirstValue = FirstValue == null ? other.FirstValue == null : FirstValue.Equals(other.FirstValue);
            bool bSecondValue = SecondValue == null ? other.SecondValue == null : SecondValue.Equals(other.SecondValue);

            // Returns true only when both values match, and a null other throws.
            return bFirstValue && bSecondValue;
        }
    }

    public static class EventLogger
    {
        /// <summary>
        /// Every overload ends in the three-argument version, which sets CrashRef to -1 and passes
        /// the exception to ReportProblemSilent with true. Any exception thrown while reporting is
        /// swallowed, so logging never throws to the caller.
        /// </summary>
        public static void LogException(Exception ex, string Source)
        {
            int i = -1;
            LogException(ex, Source, out i);
        }
        public static void LogException( Exception ex, string Source, out int CrashRef)
        {
            CrashRef = -1;
            try
            {
                Calrinix.Utils.DefectHandling.ProblemReporter.ReportProblemSilent(ex,true);
            }
            catch
            {
            }
        }

        public static void LogException(Exception ex)
        {
            // Uses the WinForms application's product name as the source.
            LogException(ex, Application.ProductName);
        }
        
    }

}
