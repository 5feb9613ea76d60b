/*
 * Writes grid rows to a CSV file, one line per row. BeginExport opens the file, ProcessRow appends
 * rows, and EndExport closes it; all three share the writer field, so nothing is written if
 * BeginExport failed or the filename was empty. Each method catches its own exceptions and shows
 * them in a message box instead of throwing.
 */
namespace Calrinix.Forms.Controls
{
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    internal class GridExporterCSV : IUltraGridExporter
    {
        protected string filename = string.Empty;
        protected StreamWriter writer;

        public GridExporterCSV(string filename)
        {
            this.filename = filename;
        }

        public virtual void BeginExport(UltraGridLayout exportLayout, RowsCollection rows)
        {
            try
            {
                // An empty filename leaves writer null, which turns ProcessRow and EndExport into
                // no-ops.
                if (this.filename.Length > 0)
                {
                    this.writer = new StreamWriter(this.filename);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public virtual void EndExport(bool canceled)
        {
            try
            {
                if (this.writer != null)
                {
                    // Close also runs when canceled is true, so a cancelled export keeps the lines
                    // already written.
                    this.writer.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public virtual void ProcessRow(UltraGridRow row, ProcessRowParams processRowParams)
        {
            try
            {
                // Hidden, filtered-out and summary rows are left out of the file.
                if ((((this.writer != null) && (row != null)) && ((!row.Hidden && !row.IsFilteredOut) && !row.IsSummaryRow)))
                {
                    StringBuilder builder = new StringBuilder();
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        // Cell text holding a comma, a double quote or a line break is enclosed in
                        // double quotes, with inner quotes doubled.
                        string text = cell.Text ?? string.Empty;
                        if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                        {
                            text = "\"" + text.Replace("\"", "\"\"") + "\"";
                        }
                        builder.Append(text);
                        builder.Append(",");
                    }
                    // Drops the comma appended after the last cell, so cells a and b,c give the
                    // line a,"b,c".
                    builder.Remove(builder.Length - 1, 1);
                    this.writer.WriteLine(builder.ToString());
                }
            }
            catch (Exception exception)
            {
                // A failing row is reported and skipped, and the exception does not propagate to
                // the caller.
                MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
