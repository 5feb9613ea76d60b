/*
 * Draws report content onto a GDI+ Graphics surface: single lines shrunk to fit, titles, images
 * and charts, coloured labels, heading and detail pairs, text that runs over several pages, and
 * Infragistics grids with a header row, data rows and a totals row. Most methods return the
 * vertical space they used, or -1 when the content will not fit, so the caller can move its next
 * drawing position down by that amount. Grid printing needs getColumnPositions first, because
 * printGridHeader, printGrid and printGridTotals all place columns from columnPositions, and the
 * cell text of printGrid and printGridTotals is drawn only once columnType is also set. printGrid
 * and printString keep paging state in startRow, stringReader and overflowText, so each call
 * continues where the previous page stopped.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Forms.Controls;

namespace Calrinix.Printing
{
    /// <summary>
    /// Prints grids, charts, images and text to a graphics surface
    /// </summary>
    public class CalrinixPrinting
    {
        /// <summary>
        /// Left edge of each grid column followed by the right edge of the last, so it holds
        /// columnCount + 1 entries and column i runs from entry i to entry i + 1.
        /// </summary>
        protected int[] columnPositions;
        /// <summary>
        /// printGridTotals reads it by column index to left-align totals of string columns; while
        /// it is null, printGrid and printGridTotals draw borders but no cell text.
        /// </summary>
        public Type[] columnType;
        /// <summary>
        /// Index of the next grid row printGrid will print; each call only moves it forward, so a
        /// caller must set it back to 0 to print a grid from the top again.
        /// </summary>
        public int startRow;
        /// <summary>
        /// Non-null while a printString run is unfinished; printString clears it once the whole
        /// text has been printed.
        /// </summary>
        private StringReader stringReader;
        private string companyName = string.Empty;
        public Font defaultFont = new Font("Arial", 10f);
        /// <summary>
        /// Text printed in bool cells: entry 0 for false and entry 1 for true.
        /// </summary>
        public string[] checkValues = new string[] { "No", "Yes", string.Empty };
        /// <summary>
        /// Tail of a wrapped line that did not fit below the given start position; printString
        /// prints it first on the next page.
        /// </summary>
        private string overflowText = string.Empty;

        public CalrinixPrinting()
        {
        }

        /// <summary>
        /// Uses the same text for the document name and the left side of the header.
        /// </summary>
        public void initialisePrintDocument(UltraPrintDocument ultraPrintDocument, string text)
        {
            ultraPrintDocument.DocumentName = text;
            ultraPrintDocument.Header.TextLeft = text;
            ultraPrintDocument.Footer.TextCenter = "Page <#>";
            ultraPrintDocument.Footer.TextRight = "[Date Printed] [Time Printed]";
        }

        /// <summary>
        /// Printed as the first of the two lines drawn by printTitle.
        /// </summary>
        public void setCompanyName(string name)
        {
            companyName = name;
        }

        /// <summary>
        /// Clears PieChart.ColumnIndex before taking the chart image; returns 0 for a null chart,
        /// otherwise whatever printImage returns.
        /// </summary>
        public int printChart(UltraChart chart, Rectangle marginBounds, Graphics g, bool scale)
        {
            int printed = 0;
            if (chart != null)
            {
                chart.PieChart.ColumnIndex = -1;
                printed = printImage(chart.Image, marginBounds, g, scale);
            }
            return printed;
        }

        /// <summary>
        /// Draws at the top-left of marginBounds and returns the height used: 0 for a null image,
        /// or -1 without drawing when the image is taller than the margins.
        /// </summary>
        public int printImage(Image img, Rectangle marginBounds, Graphics g, bool scale)
        {
            int printed = 0;
            Rectangle imageRect = marginBounds;
            if (img != null)
            {
                if (scale)
                {
                    // Physical size is resolution times pixels over 100, and the height is scaled
                    // by the ratio that makes the width equal the margin width: a 300 x 200 pixel
                    // image at 96 dpi measures 288 x 192, and in a 576-wide margin the ratio 2
                    // gives a height of 384.
                    float imageWidth = img.HorizontalResolution * img.Width / 100f;
                    float imageHeight = img.VerticalResolution * img.Height / 100f;
                    double ratio = (double)imageRect.Width / (double)imageWidth;
                    imageRect.Size = new Size(imageRect.Width, (int)(imageHeight * ratio));
                }
                else
                {
                    // Pixel dimensions are used directly as the drawing size; only the height is
                    // compared with the margins, so the width may run past them.
                    imageRect.Width = img.Width;
                    imageRect.Height = img.Height;
                }

                printed = imageRect.Height;
                if (printed > marginBounds.Height)
                {
                    printed = -1;
                }
                else
                {
                    g.DrawImage(img, imageRect);
                }
            }
            return printed;
        }

        /// <summary>
        /// Reduces the font size until the text fits the width; null if it never fits
        /// </summary>
        public Font getFont(string text, Font initialFont, int pageWidth, Graphics g)
        {
            // Shrinks one size unit at a time until the measured width fits; the first font copies
            // the style, but every smaller one is built from name and size alone, so bold or
            // italic is lost once shrinking starts. Example: text too wide at 10 but narrow enough
            // at 9 returns size 9, while a start size of 2.5 tries 1.5 and 0.5 and then returns
            // null when the size drops below zero.
            Font font = new Font(initialFont.Name, initialFont.Size, initialFont.Style);
            float size = initialFont.Size;
            SizeF textSize = g.MeasureString(text, font);
            while (textSize.Width > pageWidth)
            {
                size--;
                if (size > 0f)
                {
                    font = new Font(initialFont.Name, size);
                    textSize = g.MeasureString(text, font);
                }
                else
                {
                    font = null;
                    break;
                }
            }
            return font;
        }

        /// <summary>
        /// Both lines use Tahoma 20 in royal blue; marginBounds is a struct copy, so moving its Y
        /// down places the title below the company name without touching the caller's rectangle. An
        /// empty company name still takes up a full line of space.
        /// </summary>
        public int printTitle(Rectangle marginBounds, Graphics g, string title)
        {
            Font titleFont = new Font("Tahoma", 20f);
            int printed = printLine(companyName, titleFont, Color.RoyalBlue, marginBounds, g);
            marginBounds.Y += printed;
            printed += printLine(title, titleFont, Color.RoyalBlue, marginBounds, g);
            return printed;
        }

        /// <summary>
        /// The parameter named defaultFont hides the field of the same name. The text is shrunk to
        /// the rectangle's width and drawn on one line without wrapping; the return is the font
        /// height plus 5 of spacing, or 0 when no font is given or the text cannot fit at any size.
        /// </summary>
        public int printLine(string text, Font defaultFont, Color colour, Rectangle marginBounds, Graphics g)
        {
            Font font = null;
            if (defaultFont != null)
            {
                font = getFont(text, defaultFont, marginBounds.Width, g);
            }

            int printed = 0;
            if (font != null)
            {
                g.DrawString(text, font, new SolidBrush(colour), (float)marginBounds.X, (float)marginBounds.Y);
                printed = font.Height + 5;
            }
            return printed;
        }

        /// <summary>
        /// Prints one page of rows starting at startRow; the row height is the measured height of
        /// Arial 10 text plus 2.
        /// </summary>
        public int printGrid(CalrinixUltraGrid grid, Rectangle printRect, Graphics g)
        {
            int gridHeight = 0;
            SolidBrush textBrush = new SolidBrush(Color.Black);
            Font font = new Font("Arial", 10f);
            SizeF textSize = g.MeasureString("Height", font);
            int rowHeight = (int)textSize.Height + 2;

            // Counts the rows from startRow to the end that are not filtered out.
            int visibleRows = 0;
            int rowCount = grid.getRowCount();
            for (int row = startRow; row < rowCount; row++)
            {
                if (!grid.Rows[row].IsFilteredOut)
                {
                    visibleRows++;
                }
            }

            // pageRows is how many row slots fit on the page, capped at the rows left, and the box
            // height uses the smaller of that and the visible count. Example: row height 18 and a
            // 400-high area give 22 slots; with 30 rows left and 25 visible, the box is 22 * 18 =
            // 396 high.
            int pageRows = Math.Min(printRect.Height / rowHeight, grid.getRowCount() - startRow);
            gridHeight = Math.Min(visibleRows, pageRows) * rowHeight;

            Rectangle gridRect = new Rectangle(printRect.Left, printRect.Top, printRect.Width, gridHeight);
            Pen pen = new Pen(new SolidBrush(Color.Black));
            g.DrawRectangle(pen, gridRect);
            int columnCount = drawColumnDividers(g, grid, pen, gridRect);

            if (columnType != null && columnPositions != null)
            {
                Font cellFont;
                string text;
                float textX;
                int y = gridRect.Top;
                int width, x, column;
                Color backColour = Color.White;
                Color backColour2 = Color.White;
                GradientStyle gradientStyle = GradientStyle.Vertical;
                LinearGradientMode gradientMode;
                RectangleF cellRect;
                float halfPenWidth = pen.Width / 2f;
                HAlign alignment;
                Image cellImage;

                // When all remaining visible rows fit, the loop runs to the last row; otherwise it
                // stops after pageRows rows, counting filtered rows too.
                int lastRow;
                if (visibleRows < pageRows)
                {
                    lastRow = rowCount;
                }
                else
                {
                    lastRow = startRow + pageRows;
                }

                for (int row = startRow; row < lastRow; row++)
                {
                    if (!grid.Rows[row].IsFilteredOut)
                    {
                        for (column = 0; column < columnCount; column++)
                        {
                            x = columnPositions[column];
                            width = columnPositions[column + 1] - x;

                            // Fills both colours and the gradient style by ref; styles other than
                            // the three diagonal or horizontal ones fall back to a vertical
                            // gradient.
                            grid.getCellBackColour(row, column, ref backColour, ref backColour2, ref gradientStyle);
                            if (gradientStyle == GradientStyle.BackwardDiagonal)
                            {
                                gradientMode = LinearGradientMode.BackwardDiagonal;
                            }
                            else if (gradientStyle == GradientStyle.ForwardDiagonal)
                            {
                                gradientMode = LinearGradientMode.ForwardDiagonal;
                            }
                            else if (gradientStyle == GradientStyle.Horizontal)
                            {
                                gradientMode = LinearGradientMode.Horizontal;
                            }
                            else
                            {
                                gradientMode = LinearGradientMode.Vertical;
                            }

                            // Inset by half the pen width on every side so the fill does not paint
                            // over the grid lines; zero-width hidden columns give a negative width
                            // and are skipped, since a LinearGradientBrush cannot be built over an
                            // empty rectangle.
                            cellRect = new RectangleF(x + halfPenWidth, y + halfPenWidth, width - pen.Width, rowHeight - pen.Width);
                            if (cellRect.Width > 0f && cellRect.Height > 0f)
                            {
                                g.FillRectangle(new LinearGradientBrush(cellRect, backColour, backColour2, gradientMode), cellRect);
                            }

                            cellImage = grid.getCellImage(row, column);
                            if (cellImage != null)
                            {
                                // The grid decides where the image sits inside the cell, and the
                                // image is scaled only when that area is wider than the cell.
                                Rectangle imageRect = grid.getCellImagePosition(row, column, cellRect);
                                printImage(cellImage, imageRect, g, (imageRect.Width > cellRect.Width));
                            }

                            if (grid.getColumnType(column) == typeof(bool))
                            {
                                // A null value in a bool column prints as an empty cell.
                                object cellValue = grid.getCellValue(row, column);
                                text = cellValue is bool ? ((bool)cellValue ? checkValues[1] : checkValues[0]) : string.Empty;
                            }
                            else
                            {
                                text = grid.getCellText(row, column);
                            }

                            // Text is shrunk to the column width; if it cannot fit at any size the
                            // cell is left without text.
                            cellFont = getFont(text, font, width, g);
                            if (cellFont != null)
                            {
                                textSize = g.MeasureString(text, cellFont);
                                // Alignment comes from the column in band 0. Centred example: x
                                // 100, width 80 and text 40 wide start at 100 + 40 - 20 = 120;
                                // left and right alignment keep 1 unit of padding.
                                alignment = grid.DisplayLayout.Bands[0].Columns[column].CellAppearance.TextHAlign;
                                if (alignment == HAlign.Center)
                                {
                                    textX = (float)(x + width / 2d - textSize.Width / 2d);
                                }
                                else if (alignment == HAlign.Right)
                                {
                                    textX = (float)(x + width - textSize.Width + 1f);
                                }
                                else
                                {
                                    textX = x + 1;
                                }
                                g.DrawString(text, cellFont, textBrush, textX, (float)(y + 1));
                            }
                        }

                        // y moves only for visible rows, so filtered rows take no space; no
                        // separator is drawn after the row at lastRow - 1, where the box's bottom
                        // edge already is.
                        y += rowHeight;
                        if (row < lastRow - 1)
                        {
                            g.DrawLine(pen, gridRect.Left, y, gridRect.Right, y);
                        }
                    }
                }
            }

            // Setting startRow to rowCount when everything left fitted lets the caller tell, by
            // comparing it with the row count, that no further page is needed.
            if (visibleRows < pageRows)
            {
                startRow = rowCount;
            }
            else
            {
                startRow += pageRows;
            }
            return gridHeight;
        }

        /// <summary>
        /// Gives each visible column a share of the print width equal to its share of the grid
        /// control's width, rounded to the nearest unit: a 120-wide column in a 500-wide grid
        /// printed 1000 wide gets 240. Hidden columns get zero width, and the last edge is pinned
        /// to printRect.Right, so the last column takes whatever width the rounding leaves.
        /// </summary>
        public void getColumnPositions(CalrinixUltraGrid grid, Rectangle printRect)
        {
            int columnCount = grid.getColumnCount();
            // With no columns the array has one entry, and the second assignment leaves it at
            // printRect.Right.
            columnPositions = new int[columnCount + 1];
            columnPositions[0] = printRect.Left;
            columnPositions[columnCount] = printRect.Right;

            double gridWidth = grid.Width;
            double printWidth = printRect.Width;
            UltraGridColumn column;
            double proportion;

            for (int index = 0; index < columnCount - 1; index++)
            {
                column = grid.getColumn(index);
                if (column.Hidden)
                {
                    proportion = 0d;
                }
                else
                {
                    proportion = column.Width / gridWidth;
                }
                columnPositions[index + 1] = columnPositions[index] + (int)(printWidth * proportion + 0.5);
            }

            // hidden trailing columns take no space
            if (columnCount >= 2)
            {
                // Walks back from the last column while columns are hidden, moving each one's left
                // edge to the right edge so it has zero width and the last visible column
                // stretches to the right margin; otherwise a hidden last column would take the
                // leftover width. Example: with 4 columns and the last two hidden, entries 3 and 2
                // become Right and column 1 ends at the right margin.
                column = grid.getColumn(columnCount - 1);
                int offset = 1;
                while (column.Hidden && offset < columnCount)
                {
                    columnPositions[columnCount - offset] = columnPositions[columnCount];
                    offset++;
                    if (columnCount - offset >= 0)
                    {
                        column = grid.getColumn(columnCount - offset);
                    }
                }
            }
        }

        /// <summary>
        /// Line height of the header font plus 4.
        /// </summary>
        public int getGridHeaderHeight(CalrinixUltraGrid grid, Graphics g)
        {
            int height = 0;
            Font headerFont = getGridHeaderFont(grid, g);
            if (headerFont != null)
            {
                height = (int)g.MeasureString("Height", headerFont).Height + 4;
            }
            return height;
        }

        /// <summary>
        /// Builds the font from the grid's header appearance: an unset size (zero or less) falls
        /// back to the grid's own font size, and each style flag is added only when it is
        /// explicitly True, so Default counts as off. A null grid gives bold Arial 10.
        /// </summary>
        public Font getGridHeaderFont(CalrinixUltraGrid grid, Graphics g)
        {
            string fontName;
            float fontSize;
            FontStyle fontStyle;
            if (grid != null)
            {
                AppearanceBase headerAppearance = grid.DisplayLayout.Override.HeaderAppearance;
                FontData fontData = headerAppearance.FontData;
                fontName = fontData.Name;
                fontSize = fontData.SizeInPoints;
                if (fontSize <= 0f)
                {
                    fontSize = grid.Font.SizeInPoints;
                }
                fontStyle = FontStyle.Regular;
                if (fontData.Bold == DefaultableBoolean.True)
                {
                    fontStyle |= FontStyle.Bold;
                }
                if (fontData.Italic == DefaultableBoolean.True)
                {
                    fontStyle |= FontStyle.Italic;
                }
                if (fontData.Strikeout == DefaultableBoolean.True)
                {
                    fontStyle |= FontStyle.Strikeout;
                }
                if (fontData.Underline == DefaultableBoolean.True)
                {
                    fontStyle |= FontStyle.Underline;
                }
            }
            else
            {
                fontName = "Arial";
                fontSize = 10f;
                fontStyle = FontStyle.Bold;
            }
            return new Font(fontName, fontSize, fontStyle);
        }

        /// <summary>
        /// Draws nothing and returns 0 when columnPositions is null or the header would not fit
        /// above the bottom of printRect. The header band is filled with a vertical gradient from
        /// BackColor to BackColor2, and each title is centred in its column.
        /// </summary>
        public int printGridHeader(CalrinixUltraGrid grid, Rectangle printRect, Graphics g)
        {
            int printed = 0;
            if (columnPositions != null)
            {
                int headerHeight = getGridHeaderHeight(grid, g);
                Font headerFont = getGridHeaderFont(grid, g);
                // The clone keeps the full-size header font as the starting point for every
                // column, because headerFont is reassigned to the shrunk font in the loop.
                Font baseFont = (Font)headerFont.Clone();
                SizeF textSize = g.MeasureString("Height", headerFont);

                if (printRect.Top + headerHeight < printRect.Bottom)
                {
                    AppearanceBase headerAppearance = grid.DisplayLayout.Override.HeaderAppearance;
                    SolidBrush textBrush = new SolidBrush(headerAppearance.ForeColor);
                    Color backColour = headerAppearance.BackColor;
                    Color backColour2 = headerAppearance.BackColor2;
                    Rectangle headerRect = new Rectangle(printRect.Left, printRect.Top, printRect.Width, headerHeight);
                    g.FillRectangle(new LinearGradientBrush(headerRect, backColour, backColour2, LinearGradientMode.Vertical), headerRect);

                    Pen pen = new Pen(new SolidBrush(Color.Black));
                    g.DrawRectangle(pen, headerRect);

                    int columnCount = grid.getColumnCount();
                    int width, x;
                    string title;
                    for (int column = 0; column < columnCount; column++)
                    {
                        title = grid.getColumnTitle(column);
                        x = columnPositions[column];
                        width = columnPositions[column + 1] - x;
                        headerFont = getFont(title, baseFont, width, g);
                        if (headerFont != null)
                        {
                            textSize = g.MeasureString(title, headerFont);
                            g.DrawString(title, headerFont, textBrush, (float)(x + width / 2d - textSize.Width / 2d), (float)(headerRect.Top + 2));
                        }

                        // x becomes the next column's left edge; no divider follows the last
                        // column because the box's right edge is there.
                        x += width;
                        if (column < columnCount - 1)
                        {
                            g.DrawLine(pen, x, headerRect.Top, x, headerRect.Bottom);
                        }
                    }
                    printed = headerHeight;
                }
            }
            return printed;
        }

        /// <summary>
        /// Draws a vertical line at each column's left edge except the first, which the box border
        /// covers. Returns the grid's column count even when no positions are set, so callers loop
        /// over the same columns either way.
        /// </summary>
        private int drawColumnDividers(Graphics g, CalrinixUltraGrid grid, Pen pen, Rectangle gridRect)
        {
            int columnCount = grid.getColumnCount();
            if (columnPositions != null)
            {
                int x;
                for (int column = 0; column < columnCount; column++)
                {
                    x = columnPositions[column];
                    if (column > 0)
                    {
                        g.DrawLine(pen, x, gridRect.Top, x, gridRect.Bottom);
                    }
                }
            }
            return columnCount;
        }

        /// <summary>
        /// Needs the header height, a 10-unit gap and one row; returns -1 and draws nothing when
        /// that is taller than printRect. A "Totals" label fills the header-height band, and below
        /// the gap a light grey row gets each summary's text in its source column, left-aligned for
        /// string columns and centred otherwise.
        /// </summary>
        public int printGridTotals(CalrinixUltraGrid grid, Rectangle printRect, Graphics g, int headerHeight, AppearanceBase headerAppearance, Font headerFont)
        {
            int printed = 0;
            SolidBrush textBrush = new SolidBrush(Color.Black);
            Font font = new Font("Arial", 10f);
            SizeF textSize = g.MeasureString("Height", font);
            int rowHeight = (int)textSize.Height + 2;

            printed = rowHeight + headerHeight + 10;
            if (printed > printRect.Height)
            {
                printed = -1;
            }
            else
            {
                // printLabel leaves 10 units below the label, which is the gap the totals row
                // starts after.
                printLabel("Totals", headerFont, new Size(printRect.Width, headerHeight), new Point(printRect.X, printRect.Y), headerAppearance.ForeColor, headerAppearance.BackColor, g);

                Rectangle totalsRect = new Rectangle(printRect.Left, printRect.Top + headerHeight + 10, printRect.Width, rowHeight);
                Pen pen = new Pen(new SolidBrush(Color.Black));
                g.FillRectangle(new SolidBrush(Color.LightGray), totalsRect);
                g.DrawRectangle(pen, totalsRect);
                drawColumnDividers(g, grid, pen, totalsRect);

                if (columnType != null && columnPositions != null)
                {
                    Type stringType = typeof(string);
                    string text;
                    int columnIndex, x, width;
                    float textX;
                    foreach (SummaryValue summary in grid.DisplayLayout.Rows.SummaryValues)
                    {
                        columnIndex = summary.SummarySettings.SourceColumn.Index;
                        text = summary.SummaryText;
                        x = columnPositions[columnIndex];
                        width = columnPositions[columnIndex + 1] - x;
                        font = getFont(text, new Font("Arial", 10f), width, g);
                        if (font != null)
                        {
                            textSize = g.MeasureString(text, font);
                            if (columnType[columnIndex] == stringType)
                            {
                                textX = x + 1;
                            }
                            else
                            {
                                textX = (float)(x + width / 2d - textSize.Width / 2d);
                            }
                            g.DrawString(text, font, textBrush, textX, (float)(totalsRect.Top + 1));
                        }
                    }
                }
            }
            return printed;
        }

        /// <summary>
        /// Lays the text out wrapped to printRect's width between yStartPos and the bottom;
        /// whatever MeasureString reports as not fitted is kept in overflowText for the next page.
        /// Returns at least 1 so a blank line still takes a line of space and the loops in
        /// printString always move forward.
        /// </summary>
        private int printStringLine(string text, Font font, Color colour, Rectangle printRect, float yStartPos, Graphics g)
        {
            StringFormat format = new StringFormat();
            int linesFilled, charactersFitted;
            RectangleF lineRect = new RectangleF((float)printRect.Left, yStartPos, (float)printRect.Width, printRect.Bottom - yStartPos);
            g.MeasureString(text, font, lineRect.Size, format, out charactersFitted, out linesFilled);

            if (charactersFitted < text.Length)
            {
                overflowText = text.Substring(charactersFitted);
            }
            else
            {
                overflowText = string.Empty;
            }

            g.DrawString(text, font, new SolidBrush(colour), lineRect, format);
            if (linesFilled == 0)
            {
                linesFilled = 1;
            }
            return linesFilled;
        }

        /// <summary>
        /// Prints as much of the text as fits; returns true once all the text has been printed
        /// </summary>
        public bool printString(string text, Font font, Color colour, Rectangle marginBounds, Graphics g, ref int printed)
        {
            float lineHeight = font.GetHeight(g);
            double maxLines;
            if (lineHeight > 0f)
            {
                maxLines = Math.Floor((double)(marginBounds.Height / lineHeight));
            }
            else
            {
                maxLines = 1d;
            }
            marginBounds.Height = (int)(lineHeight * maxLines);

            // Only the first call of a run reads text; later calls continue from the same reader
            // and ignore the text argument until the run finishes.
            if (stringReader == null)
            {
                stringReader = new StringReader(text);
            }

            if (maxLines > 0d)
            {
                float y = 0f;
                int lines = 0;
                int linesPrinted;
                // Leftover text from the previous page is printed at the top before any new line
                // is read.
                while (lines < maxLines && overflowText.Length > 0)
                {
                    y = marginBounds.Top + lines * lineHeight;
                    linesPrinted = printStringLine(overflowText, font, colour, marginBounds, y, g);
                    lines += linesPrinted;
                }

                string line = null;
                if (stringReader != null)
                {
                    while (lines < maxLines && (line = stringReader.ReadLine()) != null)
                    {
                        y = marginBounds.Top + lines * lineHeight;
                        linesPrinted = printStringLine(line, font, colour, marginBounds, y, g);
                        lines += linesPrinted;
                    }
                }

                // The run is finished only when the reader is empty and space is left; if the text
                // ends exactly at the page bottom, the next call reads nothing, returns true and
                // reports 0 printed.
                if (line == null && lines < maxLines)
                {
                    stringReader = null;
                    overflowText = string.Empty;
                }
                // Space used is the number of lines times the line height, rounded up.
                printed = (int)Math.Ceiling((double)(lines * lineHeight));
            }
            else
            {
                printed = 0;
            }
            // True once all the text is printed; while it is false the caller should call again
            // with a fresh page.
            return stringReader == null;
        }

        /// <summary>
        /// Fills the box with labelColour and draws the text shrunk to the box width at its
        /// top-left; if the text cannot fit, only the box is drawn. Returns the box height plus 10
        /// units of spacing.
        /// </summary>
        public int printLabel(string labelText, Font labelFont, Size labelSize, Point labelPosition, Color labelTextColour, Color labelColour, Graphics g)
        {
            int printed = labelSize.Height + 10;
            Rectangle labelRect = new Rectangle(labelPosition.X, labelPosition.Y, labelSize.Width, labelSize.Height);
            g.FillRectangle(new SolidBrush(labelColour), labelPosition.X, labelPosition.Y, labelSize.Width, labelSize.Height);
            printLine(labelText, getFont(labelText, labelFont, labelSize.Width, g), labelTextColour, labelRect, g);
            return printed;
        }

        /// <summary>
        /// Heading and details share a row: the details start where the heading's full-size
        /// measured width ends and are shrunk to the rest. Example: a heading 120 wide in a
        /// 600-wide rectangle leaves 480 for the details. printRect is moved down and shortened by
        /// the taller of the two, so successive calls stack rows.
        /// </summary>
        public int printDetails(string heading, string details, ref Rectangle printRect, Graphics g, Font headingFont, Font detailsFont)
        {
            Color colour = Color.Black;
            SizeF headingSize = g.MeasureString(heading, headingFont);
            int headingHeight = printLine(heading, headingFont, colour, printRect, g);
            int headingWidth = (int)headingSize.Width;

            Rectangle detailsRect = printRect;
            detailsRect.Width -= headingWidth;
            detailsRect.X += headingWidth;

            Font font = getFont(details, detailsFont, detailsRect.Width, g);
            int detailsHeight = font == null ? 0 : printLine(details, font, colour, detailsRect, g);

            int printed = Math.Max(headingHeight, detailsHeight);
            printRect.Y += printed;
            printRect.Height -= printed;
            return printed;
        }
    }
}
