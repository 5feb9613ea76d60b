using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Web.UI.DataSourceControls
{
    /// <summary>
    /// Provides a custom type converter optimized to convert a list-separator delimited
    /// string to an array of strings with each element representing a column name.
    /// </summary>
    public class ColumnNamesConverter : TypeConverter
    {
        /// <summary>
        /// Gets a value indicating whether this converter can convert an object in 
        /// the given source type to a string.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only strings can be converted into column-name arrays.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts a delimited string to an array of strings. The function 
        /// splits the string and removes and unneccessary spaces. 
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string data = value as string;
            if (data != null)
            {
                if (data.Length == 0)
                {
                    // An empty string gives an empty array, not an array holding one empty name.
                    return new string[0];
                }
                else
                {
                    // Since ConvertTo uses the culture-sensitive array separator, we're doing the same
                    // here for symmetry. There's not much point in using a newline separator for columns...
                    string[] values = data.Split(new char[] { culture.TextInfo.ListSeparator[0] });

                    // Strip out extra spaces around column names
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = values[i].Trim();
                    }
                    return values;
                }
            }
            throw GetConvertFromException(value);
        }

        /// <summary>
        /// Converts an array of strings to a list-separator delimited string. 
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                string[] data = value as string[];
                if (data == null)
                {
                    // A null or non-array value converts to an empty string, matching what
                    // ConvertFrom turns back into an empty array.
                    return String.Empty;
                }
                return String.Join(culture.TextInfo.ListSeparator, data);
            }
            throw GetConvertToException(value, destinationType);
        }

    }
}
