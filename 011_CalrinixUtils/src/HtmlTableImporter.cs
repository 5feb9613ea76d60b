using System;
using System.Data;
using System.IO;

namespace Calrinix.Utils
{
    /// <summary>
    /// Imports the contents of an HTML table file into a DataTable.
    /// </summary>
    public class HtmlTableImporter
    {
        #region public static methods

        /// <summary>
        /// Extracts the data from the CLIMS' HTML Table and converts it into a Datatable. It expected
        /// a very well-formed HTML Table with the following tags, in the following order:
        /// &lt;table>&lt;tbody>&lt;tr>&lt;td>(column header, one or more headers)&lt;/td>&lt;/tr>&lt;tr>&lt;td>(Data).
        /// </summary>
        /// <param name="PathToHtmlFile">The full path to the HTML File</param>
        /// <returns>A DataTable</returns>
        public static DataTable HtmlTableToDataTable(string PathToHtmlFile)
        {
            // Checked up front so a missing file gives a message holding the path; the file can
            // still vanish before it is opened.
            if (!File.Exists(PathToHtmlFile))
            {
                throw new FileNotFoundException("File not found:\n" + PathToHtmlFile, PathToHtmlFile);
            }

            // Get all the contents of the file, that is, the html page as a single string.
            using (FileStream FS = File.OpenRead(PathToHtmlFile))
            {
                using (StreamReader sr = new StreamReader(FS))
                {
                    string str = sr.ReadToEnd();
                    DataTable dt = new DataTable();
                    // Header cells are found only by this exact attribute text and order with
                    // single quotes; any other spacing or quoting yields no columns. The greedy .*
                    // assumes each cell sits on its own line.
                    string ptrn = "(?<=<td\\svalign='top'\\salign='center'\\sstyle='border:solid\\s1px\\s\\#000000;'><b>).*(?=</b></td>)";
                    System.Text.RegularExpressions.Regex RX = new System.Text.RegularExpressions.Regex(ptrn);
                    System.Text.RegularExpressions.MatchCollection matches = RX.Matches(str);
                    foreach (System.Text.RegularExpressions.Match m in matches)
                    {
                        dt.Columns.Add(new DataColumn(m.Value, typeof(string)));
                    }

                    // Data cells use a shorter style attribute, so header cells, which are
                    // followed by a bold tag, are not picked up here.
                    string rowPattern = "(?<=<td\\sstyle='border:solid\\s1px\\s\\#000000;'>).*(?=</td>)";
                    int iRowTagCount = dt.Columns.Count;
                    RX = new System.Text.RegularExpressions.Regex(rowPattern);
                    matches = RX.Matches(str);
                    int iter = 0; // Start the cycle at the begininng of the row
                    DataRow NewRow = dt.NewRow();
                    // Values fill a row left to right and the row is added only when its last
                    // column is filled, so leftover values short of a full row are dropped; with
                    // no header columns the first value throws.
                    foreach (System.Text.RegularExpressions.Match m in matches)
                    {
                        NewRow[iter] = m.Value.Replace("&nbsp;", string.Empty).Trim();
                        if (iter == iRowTagCount - 1)
                        {
                            dt.Rows.Add(NewRow);
                            iter = 0; // The loop starts again at the beginning of a row
                            NewRow = dt.NewRow();
                        }
                        else
                        {
                            iter++;
                        }
                    }
                    // Accepting changes marks the rows as unchanged, so the table does not read as
                    // pending inserts.
                    dt.AcceptChanges();
                    return dt;
                }
            }
        }

        #endregion

    }
}
