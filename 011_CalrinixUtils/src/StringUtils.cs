/*
 * Offers string helpers, most of them extension methods. They split on one character, pull out
 * text between two delimiters, turn escaped line breaks into real ones, replace text literally
 * with a chosen case rule, convert between camel case and separate words, and hash with MD5. The
 * ExtractString overloads pass false for the flags they leave out. ToMD5 uses ToByteArray for text
 * whose chars all fit in one byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace Calrinix.Utils
{
	public static class StringUtils
	{
        /// <summary>
        /// Convenient wrapper for Split.  Returns empty list if they were no splits.
        /// 
        /// </summary>
        /// <param name="sIn"></param>
        /// <param name="splitChar">DO NOT use a regex enclosed in [] as splitChar.  String only, and single character only</param>
        /// <returns></returns>
        public static List<string> Split(this string sIn, string splitChar)
        {
            // splitChar must be exactly one character. Empty pieces are dropped, so "a,,b" split
            // on "," gives ["a","b"], and an empty sIn gives an empty list.
            if (string.IsNullOrEmpty(splitChar) || splitChar.Length != 1)
            {
                throw new ArgumentException("Expected 1 character only", "splitChar");
            }

            List<string> theList = new List<string>();

            string[] splitResult = sIn.Split(new char[] { Convert.ToChar(splitChar) }, StringSplitOptions.RemoveEmptyEntries);
            if (splitResult != null && splitResult.Length > 0)
            {
                foreach (string split in splitResult)
                {
                    theList.Add(split);
                }
            }

            return theList;
        }

        /// <summary>
        /// Returns the text between the first beginDelim and the next endDelim that follows it. For
        /// example, "a[b]c" with "[" and "]" gives begin 1 and end 3, so it takes Substring(2, 1),
        /// which is "b". A missing beginDelim gives an empty string.
        /// </summary>
        public static string ExtractString(string source, string beginDelim, string endDelim, bool caseSensitive, bool allowMissingEndDelimiter)
        {
            if (string.IsNullOrEmpty(source)) { return string.Empty; }

            int beginIndex;
            int endIndex;

            if (caseSensitive)
            {
                beginIndex = source.IndexOf(beginDelim);
                if (beginIndex == -1) { return string.Empty; }
                endIndex = source.IndexOf(endDelim, beginIndex + beginDelim.Length);
            }
            else
            {
                beginIndex = source.IndexOf(beginDelim, 0, source.Length, StringComparison.OrdinalIgnoreCase);
                if (beginIndex == -1) { return string.Empty; }
                // The search for the end starts after beginDelim, so delimiters that are the same,
                // such as quote marks, still work.
                endIndex = source.IndexOf(endDelim, beginIndex + beginDelim.Length, StringComparison.OrdinalIgnoreCase);
            }

            if (allowMissingEndDelimiter && endIndex == -1)
            {
                // Take all remaining string
                return source.Substring(beginIndex + beginDelim.Length);
            }

            if (beginIndex > -1 && endIndex > 1)
            {
                return source.Substring(beginIndex + beginDelim.Length, endIndex - beginIndex - beginDelim.Length);
            }

            return string.Empty;
        }

        public static string ExtractString(string source, string beginDelim, string endDelim, bool caseSensitive)
        {
            return ExtractString(source, beginDelim, endDelim, caseSensitive, false);
        }

        public static string ExtractString(string source, string beginDelim, string endDelim)
        {
            return ExtractString(source, beginDelim, endDelim, false, false);
        }

        /// <summary>
        /// Turns string from ASP.NET text area into a string that can be passed to ExtJS as form element.
        /// </summary>
        /// <param name="source">String from ASP.NET text area.</param>
        /// <returns>correctly formated string.</returns>
        public static string ParseLineBreaks(string source)
        {
            string result = string.Empty;
            // The separator is the four literal characters backslash, r, backslash, n, not a real
            // CR LF. A newline is added after every piece, the last one too, so "a\r\nb" written
            // with literal backslashes becomes "a", a newline, "b" and a newline. A null source
            // throws.
            string[] s = source.Split(new string[] { "\\r\\n" }, StringSplitOptions.None);

            if (s != null && s.Length > 0)
            {
                for (int k = 0; k < s.Length; k++)
                {
                    result += s[k];
                    result += Environment.NewLine;
                }
            }

            return result;
        }

        public static string Leftmost(this string sIn, int chars)
        {
            return General.Leftmost(sIn, chars);
        }

        public static string Replace(this string sIn, string oldValue, string newValue, StringComparison comparison)
        {
            // Escaping makes oldValue match as literal text. newValue is not escaped, so
            // Regex.Replace still reads $ patterns in it as substitutions. The three
            // case-sensitive comparisons all give the same exact-case regex match.
            oldValue = Regex.Escape(oldValue);
            switch (comparison) 
            {
                case StringComparison.CurrentCulture:
                case StringComparison.InvariantCulture:
                case StringComparison.Ordinal:
                    return Regex.Replace(sIn, oldValue, newValue);
                case StringComparison.CurrentCultureIgnoreCase:
                case StringComparison.InvariantCultureIgnoreCase:
                case StringComparison.OrdinalIgnoreCase:
                    return Regex.Replace(sIn, oldValue, newValue, RegexOptions.IgnoreCase);
                default:
                    throw new NotImplementedException(comparison.ToString());
            }
        }

        /// <summary>
        /// A space goes before an upper-case letter that is not first and is followed by a
        /// lower-case one. "CamelCase" gives "Camel Case", and "ParseXMLFile" gives "ParseXML
        /// File", because only the F is followed by a lower-case letter.
        /// </summary>
        public static string CamelCaseToWords(this string sIn)
        {
            if (string.IsNullOrEmpty(sIn))
            {
                return sIn;
            }

            string str = "";
            int pos = 0;
            char c;
            foreach (char current in sIn)
            {
                c = current;
                if (char.IsUpper(c) && pos > 0 && sIn.Length > (pos + 1) && char.IsLower(sIn.Substring(pos + 1, 1), 0))
                {
                    str = str + " ";
                }

                str += c;
                pos++;
            }

            return str;
        }

        /// <summary>
        /// All whitespace is dropped. The first character, and each character that follows
        /// whitespace, is upper-cased, and the rest are kept as they are. So "hello big world"
        /// becomes "HelloBigWorld".
        /// </summary>
        public static string WordsToCamelCase(this string sIn)
        {
            if (string.IsNullOrEmpty(sIn))
            {
                return sIn;
            }

            string str = "";
            int pos = 0;
            bool lastCharWasWhiteSpace = false;
            char c;
            foreach (char current in sIn)
            {
                c = current;
                if (char.IsWhiteSpace(c))
                {
                    lastCharWasWhiteSpace = true;
                    pos++;
                    continue;
                }

                if (lastCharWasWhiteSpace || pos == 0)
                {
                    str = str + Convert.ToString(c).ToUpper();
                }
                else
                {
                    str = str + Convert.ToString(c);
                }

                lastCharWasWhiteSpace = false;
                pos++;
            }

            return str;
        }

        public static string ToMD5(this string sIn)
        {
            if (sIn == null)
            {
                return null;
            }

            // Latin-1 text is hashed one byte per char and any other text as UTF-8 bytes; output is
            // 32 lower-case hex digits.
            byte[] inputBytes = sIn.Any(ch => ch > 255) ? System.Text.Encoding.UTF8.GetBytes(sIn) : ToByteArray(sIn);
            return 
                BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(inputBytes)).Replace("-", "").ToLower();
        }

        public static byte[] ToByteArray(this string sIn)
        {
            if (sIn == null)
            {
                return null;
            }

            // One byte per char. Convert.ToByte throws OverflowException for any char above 255,
            // which is why ToMD5 switches to UTF-8 for such text.
            byte[] retArray = new byte[sIn.Length];
            for (int i = 0; i < sIn.Length; i++)
            {
                retArray[i] = Convert.ToByte(sIn[i]);
            }

            return retArray;
        }
	}
}
