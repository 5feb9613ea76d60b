using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace Calrinix.Utils
{
    public static class Generics
    {
        /// <summary>
        /// Extends ArrayList with a generic object list. This assumes, however, that
        /// all the objects in the ArrayList are of one type;
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<T> MakeGeneric<T>(this ArrayList list)
        {
            return ConvertToList<T>(list);
        }

        /// <summary>
        /// Convert a non-generic ArrayList into a generic list of type T, where T is implicitly
        /// determined by the ArrayList
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<T> ConvertToList<T>(this ArrayList list)
        {
            List<T> result = new List<T>();
            // Each element is cast to T as it is read, so one item of another type throws
            // InvalidCastException and no list is returned.
            foreach (T valueIterator in list)
            {
                result.Add(valueIterator);
            }
            return result;
        }

        /// <summary>
        /// Extend a list by making its string-representation comma-seprated values (CSV)
        /// and nothing surrounding the values.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string ToCSV<T>(this IList<T> list)
        {
            return ToCSV<T>(list, null);
        }


        /// <summary>
        /// Extend a list by making its string-representation comma-seprated values (CSV).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="QuoteWith">The token that is used to encircle each value enetered into
        /// the generic list. Eg: whereas <paramref name="QuoteWith"/> is set to @, the resulting
        /// list would read, "@Value1@,@Value2@,@Value3@", where Value1...3 would be the values
        /// of entity T.</param>
        /// <returns></returns>
        public static string ToCSV<T>(this IList<T> list, string QuoteWith)
        {
            string str = "";

            foreach (T valueIterator in list)
            {
                if (valueIterator != null)
                {
                    if( !string.IsNullOrEmpty( QuoteWith ) )
                    {
                        // A null or empty QuoteWith means no quoting. Example: with @ the list 1,
                        // 2 gives "@1@,@2@".
                        str += QuoteWith + valueIterator.ToString() + QuoteWith + ",";
                    }
                    else
                    {
                        str += valueIterator.ToString() + ",";
                    }
                }
            }

            // Removes the trailing comma; an empty list or one of only nulls gives an empty
            // string.
            if (str.Length > 0)
            {
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            // Convert the string to bytes.
            MemoryStream ms = new MemoryStream(StringToUTF8ByteArray(xml));
            // This writer is never used and reading happens straight from the stream; the stream
            // starts at position 0, so no rewind is needed.
            XmlTextWriter xtw = new XmlTextWriter(ms, System.Text.Encoding.UTF8);

            // Read the object back from the XML.
            return (T)ser.Deserialize(ms);

        }
        /// <summary>
        /// Serialize (recursively) all the non-static, public properties of Object to a string.
        /// </summary>
        /// <param name="obj">An intanciated object that we want to serialize</param>
        /// <returns>A string representation of the XML.</returns>
        public static string SerializeObject<T>(T obj)
        {
            // Any failure during serialization returns an empty string, so a caller cannot tell a
            // failure from empty output.
            try
            {
                string xmlString = null;
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializer xs = new XmlSerializer(typeof(T));
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);

                // Serialize the class.
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;

                xs.Serialize(xmlTextWriter, obj);
                // BaseStream is the same stream given to the writer above, cast back here to read
                // its bytes.
                memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
                // ToArray takes the whole buffer whatever the stream position; a byte order mark
                // written by the UTF8 encoding is kept in the bytes.
                xmlString = UTF8ByteArrayToString(memoryStream.ToArray());

                return xmlString;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Converts a UTF8-encoded byte array into a string
        /// </summary>
        /// <param name="characters"></param>
        /// <returns></returns>
        private static string UTF8ByteArrayToString(Byte[] characters)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(characters);
        }
        /// <summary>
        /// Converts a string to a UTF8-encoded Byte array
        /// </summary>
        /// <param name="pXmlString"></param>
        /// <returns></returns>
        private static Byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(pXmlString);
        }
    }
}
