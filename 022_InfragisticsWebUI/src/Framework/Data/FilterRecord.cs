/*
 * Parses a SQL-like row filter string into a list of field, operator and value triplets, and then
 * tests data records against that list. The constructor passes the filter to ParseRowFilter. That
 * method splits the filter on " AND ", finds the operator in each condition, resolves the column
 * through the owning adapter's Schema, decodes the literal and stores a Triplet. CompareTo walks
 * the stored triplets against a DataRecord and returns 0 only when the record passes all of them,
 * so callers use it as a match test, not as an ordering. ParseFilterConditions and
 * FindEndToCondition stop separators inside single-quoted literals from splitting a condition.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Infragistics.Web.UI.Framework.Data;
using System.Collections;
using System.Web.UI;
using System.Web.Configuration;
using System.Globalization;


namespace Infragistics.Web.UI.Framework.Data
{
    public class FilterRecord : IComparable
    {
        /// <summary>
        /// Adapter whose Schema turns decoded column names into DataField objects. It is set once,
        /// in the constructor, before any parsing.
        /// </summary>
        IDataSourceAdapter owner;
        /// <summary>
        /// Triplets in the order their conditions appear in the filter. First is the DataField,
        /// Second is the operator text and Third is the parsed value. Every entry must hold for a
        /// record to match, because conditions are joined only by AND.
        /// </summary>
        ArrayList filterTriplets = new ArrayList();

        public FilterRecord(IDataSourceAdapter adapter, string rowFilter)
        {
            owner = adapter;
            // Parsing happens here, so an unknown column makes the constructor itself throw.
            this.ParseRowFilter(rowFilter);
        }

        public IDataSourceAdapter OwnerAdapter
        {
            get { return owner; }
        }

        /// <summary>
        /// Splits rowFilter on splitter, but treats a splitter inside a single-quoted literal as
        /// part of the value. The result comes back as an array of trimmed conditions.
        /// </summary>
        public string[] ParseFilterConditions(string rowFilter, string splitter)
        {
            // Fast path: with no quote or no splitter in the text there is nothing to protect, so
            // a plain Split is enough. Empty entries are dropped.
            if (!rowFilter.Contains("'") || !rowFilter.Contains(splitter))
                return rowFilter.Split(new string[] { splitter }, 
                    StringSplitOptions.RemoveEmptyEntries);

            List<string> conditions = new List<string>();

            int index = 0;
            string temp = rowFilter;

            // Each pass cuts one condition off the front of temp. The loop ends when no splitter
            // is left or temp has been used up.
            while (index != -1 && !string.IsNullOrEmpty(temp))
            {
                index = temp.IndexOf(splitter, 0);
                if (index != -1)
                {
                    // Only a quote before the first splitter can mean that the splitter sits
                    // inside a literal. In that case FindEndToCondition moves index to the first
                    // splitter that lies outside the quotes.
                    int quoteIndex = temp.IndexOf('\'', 0, index);
                    if (quoteIndex != -1)
                        index = this.FindEndToCondition(0, index, 
                            temp, splitter);
                    conditions.Add(temp.Substring(0, index).Trim());
                    // Removes the condition and its splitter. When nothing follows the splitter,
                    // temp becomes null, which ends the loop without adding an empty condition.
                    if (index + splitter.Length < temp.Length)
                        temp = temp.Remove(0, index + splitter.Length);
                    else
                        temp = null;
                }
                else
                    conditions.Add(temp.Trim());
            }

            return conditions.ToArray();
        }

        /// <summary>
        /// Returns the position of the first splitter at or after andIndex that has an even number
        /// of quotes before it, or text.Length if there is none. For example, with "Name = 'A AND
        /// B' AND Age &gt; 3", the splitter at 9 follows one quote, so the search moves on to 16.
        /// That gives the condition "Name = 'A AND B'".
        /// </summary>
        private int FindEndToCondition(int startIndex, int andIndex, string text, string splitter)
        {
            if (andIndex == -1)
                return text.Length;

            string searchText = text.Substring(startIndex, andIndex - startIndex);
            
            // Split gives one more part than there are quotes, so an even part count means an odd
            // number of quotes. An odd count means the candidate splitter is still inside a
            // literal.
            int countQuote = searchText.Split('\'').Length;

            if (countQuote % 2 == 0)
            {
                // No room for another splitter after this one, so the condition runs to the end of
                // the text.
                if (andIndex + splitter.Length > text.Length)
                    return text.Length;
                // Recurses from the same start so that the quote count covers the whole prefix,
                // not just the new part.
                return this.FindEndToCondition(startIndex,text.IndexOf(splitter, andIndex + splitter.Length), text, splitter);
            }
            
            return andIndex;
        }

        /// <summary>
        /// Drops the first and last character, the delimiters around a date literal, and leaves the
        /// rest for DataField.Parse.
        /// </summary>
        private string SQLDecodeDate(string date)
        {
            date = date.Substring(1, date.Length - 2);
            return date;
        }

        /// <summary>
        /// Turns a quoted string literal back into its value. It strips the outer quotes,
        /// un-doubles embedded quotes and unwraps bracket-escaped wildcard and bracket characters,
        /// so "'O''Brien'" becomes "O'Brien".
        /// </summary>
        private string SQLDecodeString(string text)
        {
            text = text.Substring(1, text.Length - 2);
            text = text.Replace("''", "'");
            // Bracketed "%" and "*" are literal characters in the filter, so they turn back into
            // plain characters here, after any real wildcards were handled by the caller.
            text = text.Replace("[%]", "%");
            text = text.Replace("[*]", "*");
            text = text.Replace("[[]", "[");
            text = text.Replace("[]]", "]");

            return text;
        }

        /// <summary>
        /// Splits on splitter only before the first quote, and keeps everything from the quote on
        /// as one final element. For example, SplitPair('=', "a='x=y'") gives "a", "" and "'x=y'".
        /// </summary>
        public string[] SplitPair(char splitter, string text)
        {
            if (!text.Contains("'"))
                return text.Split(splitter);

            int quoteIndex = text.IndexOf('\'');
            string secondPart = text.Substring(quoteIndex);
            string firstPart = text.Substring(0, quoteIndex);

            string[] values = firstPart.Split(splitter);

            List<string> result = new List<string>();
            result.AddRange(values);
            result.Add(secondPart);

            return result.ToArray();
        }

        /// <summary>
        /// Strips one pair of enclosing brackets and turns an escaped "\]" into "]", so "[Unit
        /// Price]" becomes "Unit Price".
        /// </summary>
        public string SQLDecodeColumnName(string column)
        {
            if (column.StartsWith("[") && column.EndsWith("]"))
            {
                column = column.Substring(1, column.Length - 2);
            }

            column = column.Replace("\\]", "]");

            return column;
        }

        /// <summary>
        /// Fills filterTriplets from rowFilter, one triplet for each AND-separated condition. A
        /// null or empty filter leaves the list empty, and CompareTo then matches every record.
        /// </summary>
        public void ParseRowFilter(string rowFilter)
        {
            if (string.IsNullOrEmpty(rowFilter))
                return;

            string[] conditions = this.ParseFilterConditions(rowFilter, " AND ");

            for (int i = 0; i < conditions.Length; i++)
            {
                // Operators are tried from longest to shortest: "<>", ">=", "<=", " NOT LIKE ", "
                // LIKE ", "<", ">", then "=". A shorter operator would wrongly split a longer one
                // that contains it. For example, "<" would cut "a <> 1" into three parts, and
                // three parts fail the two-part check.
                string[] values = this.ParseFilterConditions(conditions[i].Trim(), "<>");

                if (values.Length == 2)
                {
                    // A column name missing from the adapter's schema throws, and so does an
                    // operator that is found more than once, because that yields more than two
                    // parts.
                    DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                    if (field == null)
                        throw new Exception("RowFilter is incorrect.");

                    // For "<>", only string literals are unquoted and unescaped. Other types go to
                    // DataField.Parse as written.
                    if (field.Type == typeof(string))
                    {
                        values[1] = SQLDecodeString(values[1]);
                    }

                    filterTriplets.Add(new Triplet(field,"<>",
                        field.Parse(values[1], CultureInfo.InvariantCulture)));
                }
                else
                {
                    values = this.ParseFilterConditions(conditions[i].Trim(), ">=");

                    if (values.Length == 2)
                    {
                        DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                        if (field == null)
                            throw new Exception("RowFilter is incorrect.");

                        // For range operators only DateTime literals lose their delimiters.
                        // Numbers are parsed as they stand.
                        if (field.Type == typeof(DateTime))
                        {
                            values[1] = SQLDecodeDate(values[1]);
                        }

                        filterTriplets.Add(new Triplet(field,">=",
                            field.Parse(values[1], CultureInfo.InvariantCulture)));
                    }
                    else
                    {
                        values = this.ParseFilterConditions(conditions[i].Trim(), "<=");

                        if (values.Length == 2)
                        {
                            DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                            if (field == null)
                                throw new Exception("RowFilter is incorrect.");

                            if (field.Type == typeof(DateTime))
                            {
                                values[1] = SQLDecodeDate(values[1]);
                            }

                            filterTriplets.Add(new Triplet(field,"<=",
                                field.Parse(values[1], CultureInfo.InvariantCulture)));
                        }
                        else
                        {
                            // Must come before " LIKE ", because " LIKE " also occurs inside " NOT
                            // LIKE " and would leave "a NOT" as the column.
                            values = this.ParseFilterConditions(conditions[i].Trim(), " NOT LIKE ");

                            if (values.Length == 2)
                            {
                                DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                                // NOT LIKE is accepted only as a contains-style pattern, wrapped
                                // in "%" or "*" at both ends. Any other pattern throws.
                                if (field == null || (!(values[1].EndsWith("%'") && values[1].StartsWith("'%")) && !(values[1].EndsWith("*'") && values[1].StartsWith("'*"))))
                                    throw new Exception("RowFilter is incorrect.");

                                values[1] = SQLDecodeString(values[1]);
                                // After decoding, the value still carries its leading and trailing
                                // wildcard. Removing them leaves the plain substring to test for.
                                values[1] = values[1].Substring(1, values[1].Length - 2);
                                filterTriplets.Add(new Triplet(field, "NOT LIKE",
                                    field.Parse(values[1], CultureInfo.InvariantCulture)));
                            }
                            else
                            {
                                values = this.ParseFilterConditions(conditions[i].Trim(), " LIKE ");

                                if (values.Length == 2)
                                {
                                    DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                                    if (field == null)
                                        throw new Exception("RowFilter is incorrect.");

                                    // For a pattern such as "'%abc%'", decoding gives "%abc%", and
                                    // Substring(1, len-2) leaves "abc", stored as a "LIKE"
                                    // (contains) triplet.
                                    if ((values[1].EndsWith("%'") && values[1].StartsWith("'%")) || (values[1].EndsWith("*'") && values[1].StartsWith("'*")))
                                    {
                                        values[1] = SQLDecodeString(values[1]);
                                        values[1] = values[1].Substring(1, values[1].Length - 2);
                                        filterTriplets.Add(new Triplet(field, "LIKE",
                                            field.Parse(values[1], CultureInfo.InvariantCulture)));
                                        continue;
                                    }
                                    else if (values[1].EndsWith("%'") || values[1].EndsWith("*'"))
                                    {
                                        // A trailing wildcard only, such as "'abc%'": decoding
                                        // gives "abc%", and dropping the last character leaves
                                        // "abc", stored as "%LIKE". CompareTo reads that operator
                                        // as starts-with.
                                        values[1] = SQLDecodeString(values[1]);
                                        values[1] = values[1].Remove(values[1].Length - 1, 1);
                                        filterTriplets.Add(new Triplet(field, "%LIKE",
                                            field.Parse(values[1], CultureInfo.InvariantCulture)));
                                        continue;
                                    }
                                    else if (values[1].StartsWith("'%") || values[1].StartsWith("'*"))
                                    {
                                        // A leading wildcard only, such as "'%abc'", gives "abc",
                                        // stored as "LIKE%". CompareTo reads that operator as
                                        // ends-with.
                                        values[1] = SQLDecodeString(values[1]);
                                        values[1] = values[1].Remove(0, 1);
                                        filterTriplets.Add(new Triplet(field, "LIKE%",
                                            field.Parse(values[1], CultureInfo.InvariantCulture)));
                                        continue;
                                    }
                                }

                                // Reached when there is no " LIKE " or when a LIKE pattern has no
                                // leading or trailing wildcard. In that case the condition is
                                // tried against the remaining comparison operators.
                                values = this.ParseFilterConditions(conditions[i].Trim(), "<");

                                if (values.Length == 2)
                                {
                                    DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                                    if (field == null)
                                        throw new Exception("RowFilter is incorrect.");

                                    if (field.Type == typeof(DateTime))
                                    {
                                        values[1] = SQLDecodeDate(values[1]);
                                    }

                                    filterTriplets.Add(new Triplet(field, "<",
                                        field.Parse(values[1], CultureInfo.InvariantCulture)));
                                }
                                else
                                {
                                    values = this.ParseFilterConditions(conditions[i].Trim(), ">");

                                    if (values.Length == 2)
                                    {
                                        DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                                        if (field == null)
                                            throw new Exception("RowFilter is incorrect.");

                                        if (field.Type == typeof(DateTime))
                                        {
                                            values[1] = SQLDecodeDate(values[1]);
                                        }

                                        filterTriplets.Add(new Triplet(field, ">",
                                            field.Parse(values[1], CultureInfo.InvariantCulture)));
                                    }
                                    else
                                    {
                                        // "=" is tried last because it also appears inside "<=",
                                        // ">=" and, as text, could match in other conditions.
                                        values = this.ParseFilterConditions(conditions[i].Trim(), "=");

                                        if (values.Length == 2)
                                        {
                                            DataField field = this.OwnerAdapter.Schema[SQLDecodeColumnName(values[0])];
                                            if (field == null)
                                                throw new Exception("RowFilter is incorrect.");

                                            if (field.Type == typeof(string))
                                            {
                                                values[1] = SQLDecodeString(values[1]);
                                            }
                                            else if (field.Type == typeof(DateTime))
                                            {
                                                // For "=", both string and DateTime literals are
                                                // decoded, unlike "<>", which decodes only strings.
                                                values[1] = SQLDecodeDate(values[1]);
                                            }

                                            filterTriplets.Add(new Triplet(field, "=",
                                                field.Parse(values[1], CultureInfo.InvariantCulture)));
                                        }
                                        else
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #region IComparable Members

        /// <summary>
        /// Returns 0 when obj is a DataRecord that satisfies every triplet, and -1 when any triplet
        /// fails. Triplets are checked in order, and the first failure returns at once.
        /// </summary>
        public int CompareTo(object obj)
        {
            // With no conditions, every object matches, even a non-DataRecord.
            if (filterTriplets.Count == 0)
                return 0;

            DataRecord record = obj as DataRecord;
            // Anything other than a DataRecord never matches while conditions exist.
            if (record == null)
                return -1;

            for (int i =0; i < filterTriplets.Count; i++)
            {
                Triplet triplet = filterTriplets[i] as Triplet;

                // Equality uses Equals on the boxed values. The parsed filter value and the record
                // value must therefore have the same runtime type to match, for example an Int32
                // against an Int32.
                if (triplet.Second.ToString() == "=")
                {
                    if (!triplet.Third.Equals(record.GetValue(triplet.First as DataField)))
                        return -1;
                }
                else if (triplet.Second.ToString() == "<>")
                {
                    if (triplet.Third.Equals(record.GetValue(triplet.First as DataField)))
                        return -1;
                }
                else if (triplet.Second.ToString() == ">")
                {
                    // The record must be strictly greater than the filter value. With "Age > 30",
                    // a record value of 30 gives 30.CompareTo(30) = 0, which is greater than -1,
                    // so the record is rejected. A value of 31 gives -1 and passes.
                    if (triplet.Third.GetType() == typeof(DateTime))
                    {
                        DateTime triplY = DateTime.Parse(triplet.Third.ToString());
                        // DateTime values are compared by parsing their ToString text back into
                        // DateTime, for both the filter value and the record value.
                        DateTime recordValue = DateTime.Parse(record.GetValue(triplet.First as DataField).ToString());

                        if (triplY.CompareTo(recordValue) > -1)
                            return -1;
                    }
                    else
                    {
                        double triplY = double.Parse(triplet.Third.ToString());

                        object recordValue = record.GetValue(triplet.First as DataField);

                        // A null record value skips the numeric test, so it passes ">" and the
                        // other numeric range checks.
                        if ((recordValue != null) && (triplY.CompareTo(this.parseDouble(recordValue)) > -1))
                        {
                            return -1;
                        }
                    }
                }
                else if (triplet.Second.ToString() == ">=")
                {
                    if (triplet.Third.GetType() == typeof(DateTime))
                    {
                        DateTime triplY = DateTime.Parse(triplet.Third.ToString());
                        DateTime recordValue = DateTime.Parse(record.GetValue(triplet.First as DataField).ToString());

                        // Passes when the record value is at least the filter value. It fails only
                        // when the filter value compares greater.
                        if (triplY.CompareTo(recordValue) > 0)
                            return -1;
                    }
                    else
                    {
                        double triplY = double.Parse(triplet.Third.ToString());

                        object recordValue = record.GetValue(triplet.First as DataField);

                        if ((recordValue != null) && (triplY.CompareTo(this.parseDouble(recordValue)) > 0))
                        {
                            return -1;
                        }
                    }
                }
                else if (triplet.Second.ToString() == "<")
                {
                    if (triplet.Third.GetType() == typeof(DateTime))
                    {
                        DateTime triplY = DateTime.Parse(triplet.Third.ToString());
                        DateTime recordValue = DateTime.Parse(record.GetValue(triplet.First as DataField).ToString());

                        // The record must be strictly less than the filter value. It fails when
                        // the filter value is less than or equal to the record value.
                        if (triplY.CompareTo(recordValue) < 1)
                            return -1;
                    }
                    else
                    {
                        double triplY = double.Parse(triplet.Third.ToString());

                        object recordValue = record.GetValue(triplet.First as DataField);

                        if ((recordValue != null) && (triplY.CompareTo(this.parseDouble(recordValue)) < 1))
                        {
                            return -1;
                        }
                    }
                }
                else if (triplet.Second.ToString() == "<=")
                {
                    if (triplet.Third.GetType() == typeof(DateTime))
                    {
                        DateTime triplY = DateTime.Parse(triplet.Third.ToString());
                        DateTime recordValue = DateTime.Parse(record.GetValue(triplet.First as DataField).ToString());

                        // Passes when the record value is at most the filter value.
                        if (triplY.CompareTo(recordValue) < 0)
                            return -1;
                    }
                    else
                    {
                        double triplY = double.Parse(triplet.Third.ToString());

                        object recordValue = record.GetValue(triplet.First as DataField);

                        if ((recordValue != null) && (triplY.CompareTo(this.parseDouble(recordValue)) < 0))
                        {
                            return -1;
                        }
                    }
                }
                else if (triplet.Second.ToString() == "%LIKE")
                {
                    // "%LIKE" comes from a trailing-wildcard pattern, so the record text must
                    // start with the stored value. The comparison uses the default
                    // String.StartsWith.
                    if (!record.GetValue(triplet.First as DataField).ToString().StartsWith(triplet.Third.ToString()))
                        return -1;
                }
                else if (triplet.Second.ToString() == "LIKE%")
                {
                    // "LIKE%" comes from a leading-wildcard pattern, so the record text must end
                    // with the stored value.
                    if (!record.GetValue(triplet.First as DataField).ToString().EndsWith(triplet.Third.ToString()))
                        return -1;
                }
                else if (triplet.Second.ToString() == "LIKE")
                {
                    // A pattern wrapped at both ends matches when the record text contains the
                    // value anywhere.
                    if (!record.GetValue(triplet.First as DataField).ToString().Contains(triplet.Third.ToString()))
                        return -1;
                }
                else if (triplet.Second.ToString() == "NOT LIKE")
                {
                    if (record.GetValue(triplet.First as DataField).ToString().Contains(triplet.Third.ToString()))
                        return -1;
                }
                else
                    return 0;
            }

            // Reached only when every triplet passed.
            return 0;
        }

        /// <summary>
        /// Converts a boxed numeric value to double by unboxing to its exact type first. A boxed
        /// int, for example, cannot be cast straight to double.
        /// </summary>
        private double parseDouble(object value)
        {
            switch (value.GetType().FullName)
            {
                case "System.SByte":
                    return (double)((sbyte)value);

                case "System.Int16":
                    return (double)((short)value);

                case "System.Int32":
                    return (double)((int)value);

                case "System.Int64":
                    return (double)((long)value);

                case "System.Byte":
                    return (double)((byte)value);

                case "System.UInt16":
                    return (double)((ushort)value);

                case "System.UInt32":
                    return (double)((uint)value);

                case "System.UInt64":
                    return (double)((ulong)value);

                case "System.Single":
                    return (double)((float)value);

                case "System.Double":
                    return (double)((double)value);

                case "System.Decimal":
                    return (double)((decimal)value);
            }

            // Other types, such as strings, fall back to parsing their text with the current
            // culture.
            return double.Parse(value.ToString());
        }

        #endregion
    }
}
