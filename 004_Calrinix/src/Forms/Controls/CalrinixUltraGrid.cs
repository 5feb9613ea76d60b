/*
 * Wraps the Infragistics grid around a private DataTable bound as its data source. Columns,
 * primary key and rows are added through the table, while reading, styling and selecting go
 * through the grid's rows and the columns of its first band. Most cell accessors turn a column
 * name into an index with getColumnIndex and a (row, column) pair into a cell with getCell, which
 * gives null when out of range. As a result, cell lookups with a bad index or an unknown name
 * return null, empty text or -1, or do nothing, rather than throw. Selection reads prefer the row
 * under the mouse over the active row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Calrinix.Forms.Controls {
	/// <summary>
	/// Wrapper class for Infragistics ultra grid
	/// It uses an internal datatable which allows consistent manipulation of the data.
	/// </summary>
	public class CalrinixUltraGrid : UltraGrid {
		/// <summary>
		/// Backing store for everything shown: columns, key and rows are defined here and the grid
		/// displays them through DataSource.
		/// </summary>
		private DataTable dataTable = new DataTable("GridDataTable");

		public CalrinixUltraGrid() {
			InitializeComponent();
			// Need to do this so Infragistics will use our table
			// at the correct time.
			this.DataSource = dataTable;
		}

		/// <summary>
		/// Sets a read-only layout: no adding, deleting or editing, and single row selection by
		/// clicking any cell. Header clicks sort on several columns, row filtering is on and
		/// columns are fitted to the grid width. Header and row selector share the same blue
		/// vertical gradient, and the selected row uses an amber gradient.
		/// </summary>
		private void InitializeComponent() {
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // CalrinixUltraGrid
            // 
            this.DisplayLayout.Appearance = appearance8;
            this.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.DisplayLayout.Override.ActiveRowAppearance.BackColor2 = System.Drawing.Color.Yellow;
            this.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
            this.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.DisplayLayout.Override.CardAreaAppearance = appearance5;
            this.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.DisplayLayout.Override.SelectedRowAppearance = appearance21;
            this.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		public void addColumn(string heading, string type) {
			// The type name is resolved with Type.GetType, so it must be a name that method can
			// find, such as "System.String" or "System.Int32".
			DataColumn dataColumn = new DataColumn(heading, Type.GetType(type));
            dataTable.Columns.Add(dataColumn);
		}

        public void setPrimaryKey(int[] colNums) {
            // colNums are positions in the table's columns; e.g. {0, 2} makes the first and third
            // columns a composite key, after which the DataTable rejects adding a row whose key
            // values duplicate an existing row.
            DataColumn[] colArray = new DataColumn[colNums.Length];
            for (int i = 0; i < colNums.Length; i++) {
                colArray[i] = dataTable.Columns[colNums[i]];
            }
            this.getDataTable().PrimaryKey = colArray;
        }

        public void autoResizeColumns(PerformAutoSizeType type) {
            // Columns are displayed as Band[0].Columns, so use that collection
            ColumnsCollection columns = DisplayLayout.Bands[0].Columns;
            // Resizes each column of the first band in turn, using the given sizing mode.
            for (int i = 0; i < columns.Count; i++) {
                columns[i].PerformAutoResize(type);
            }
        }

		public DataTable getDataTable() {
			return dataTable;
		}

        // Uses The datatable NewRow()
        public void addRow(object[] obj) {
            DataRow row = dataTable.NewRow();
            // Values are matched to columns by position in table order, and the new row reaches
            // the grid through the binding.
            row.ItemArray = obj;
            dataTable.Rows.Add(row);
        }

		public void updateRow(int index, object[] obj) {
			// Only update if we have that many rows
			if (index < dataTable.Rows.Count) {
				DataRow row = dataTable.Rows[index];
				row.ItemArray = obj;
			}
		}

		public void removeAllRows() {
			getDataTable().Rows.Clear();
		}

		public int getRowCount() {
			// Counts the grid's top-level rows, not the table's rows; this count bounds every row
			// index check here.
			return this.Rows.Count;
		}

		public int getColumnCount() {
			// Columns of the band behind the grid rows; this count bounds every column index check
			// here.
			return this.Rows.Band.Columns.Count;
		}

        public int getColumnIndex(string columnName) {
            for (int i = 0; i < getColumnCount(); i++) {
                // Matches table column names exactly and case-sensitively, so a changed header
                // caption is not found here; returns -1 on no match, which getCell treats as out
                // of range.
                if (dataTable.Columns[i].ColumnName == columnName) {
                    return i;
                }
            }
            return -1;
        }

        public int getRowCount(string columnName, string criteria) {
            // Defaults to a case-sensitive comparison.
            return getRowCount(columnName, criteria, true);
        }

        // Get the number of rows that have a certain string value in a certain column
        public int getRowCount(string columnName, string criteria, bool caseSensitive) {
            int rowCount = 0;
            // Compares each row's displayed cell text, not its value, for exact equality; e.g.
            // criteria "abc" with caseSensitive false matches "ABC" and "Abc" but not "abc ". An
            // unknown column gives 0.
            int colIndex = getColumnIndex(columnName);
            if (colIndex >= 0) {
                if (!caseSensitive) {
                    criteria = criteria.ToLower();
                }
                string text;
                for (int i = 0; i < getRowCount(); i++) {
                    text = getCellText(i, colIndex);
                    if (!caseSensitive) {
                        text = text.ToLower();
                    }
                    if (text == criteria) {
                        rowCount++;
                    }
                }
            }
            return rowCount;
        }

        public UltraGridCell getCell(int row, int column) {
            UltraGridCell cell = null;
            // Both indexes are checked against the grid's own row and column counts.
            if (row < this.getRowCount() && row >= 0 &&
                column < this.getColumnCount() && column >= 0) {
                cell = this.getRow(row).Cells[column];
            }
            return cell;
        }

        public string getCellText(int row, int column) {
            // Missing cells read as an empty string, so callers cannot tell them from empty text.
            string text = string.Empty;
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                text = cell.Text;
            }
            return text;
        }

        public string getCellText(int row, string column) {
            return getCellText(row, getColumnIndex(column));
        }

        public object getCellValue(int row, int column) {
            // Returns null when the position has no cell.
            object value = null;
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                value = cell.Value;
            }
            return value;
        }

        public object getCellValue(int row, string column) {
            return getCellValue(row, getColumnIndex(column));
        }

        public void setCellValue(int row, string column, object obj) {
            setCellValue(row, getColumnIndex(column), obj);
        }

        public void setCellValue(int row, int column, object obj) {
            // Writes through the grid cell, so the value lands in the bound row; positions without
            // a cell are ignored.
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                cell.Value = obj;
            }
        }

        // Gets the tag value of the cell at the given row/column
        public object getCellTag(int row, string column) {
            return getCellTag(row, getColumnIndex(column));
        }
		
		// Gets the tag value of the cell at the given row/column
		public object getCellTag(int row, int column) {
            // Returns null both for a missing cell and for a cell with no tag.
            object value = null;
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                value = cell.Tag;
            }
            return value;
		}

        // Set the colour of the cell's foreground text
        public void setCellTextColour(int row, int column, System.Drawing.Color colour) {
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                cell.Appearance.ForeColor = colour;
            }
        }

        public void setCellTextColour(int row, string column, System.Drawing.Color colour) {
            setCellTextColour(row, getColumnIndex(column), colour);
        }

        // Get the image in the specified cell
        public System.Drawing.Image getCellImage(int row, int column) {
            // Returns the image set on the cell's own appearance, or null when the cell is
            // missing.
            System.Drawing.Image image = null;
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                image = (System.Drawing.Image)cell.Appearance.Image;
            }
            return image;
        }

        // Gets the position of where the cell image is, relative to the grid
        public Rectangle getCellImagePosition(int row, int column, RectangleF cellRect) {
            // Places a box of the cell's image size inside cellRect using the cell's alignment,
            // falling back to the column's cell appearance when the cell's alignment is Default.
            // E.g. cellRect at Left 10, Top 20, 100 by 30 with a centred 16 by 16 image gives X =
            // 10 + 50 - 8 = 52 and Y = 20 + 15 - 8 = 27. With no image the box has zero size at
            // the aligned point, and a missing cell gives an empty rectangle.
            Rectangle rect = new Rectangle();
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                // Get cell image
                System.Drawing.Image image = (System.Drawing.Image)cell.Appearance.Image;
                Size imageSize = new Size(0, 0);
                if (image != null) {
                    imageSize = image.Size;
                }
                HAlign horizontalAlign = cell.Appearance.ImageHAlign;
                VAlign verticalAlign = cell.Appearance.ImageVAlign;

                if (horizontalAlign == HAlign.Default) {
                    UltraGridColumn dataColumn = this.getColumn(column);
                    horizontalAlign = dataColumn.CellAppearance.ImageHAlign;
                }

                // A horizontal alignment still Default after the column fallback means left.
                if (horizontalAlign == HAlign.Left || horizontalAlign == HAlign.Default) {
                    rect.X = (int)cellRect.Left;
                } else if (horizontalAlign == HAlign.Right) {
                    rect.X = (int)cellRect.Right - imageSize.Width;
                } else if (horizontalAlign == HAlign.Center) {
                    rect.X = (int)(cellRect.Left + (cellRect.Width / 2d) - (imageSize.Width / 2d));
                }

                if (verticalAlign == VAlign.Default) {
                    UltraGridColumn dataColumn = this.getColumn(column);
                    verticalAlign = dataColumn.CellAppearance.ImageVAlign;
                }

                if (verticalAlign == VAlign.Top) {
                    rect.Y = (int)cellRect.Top;
                } else if (verticalAlign == VAlign.Bottom) {
                    rect.Y = (int)cellRect.Bottom - imageSize.Height;
                } else if (verticalAlign == VAlign.Middle || verticalAlign == VAlign.Default) {
                    rect.Y = (int)(cellRect.Top + (cellRect.Height / 2d) - (imageSize.Height / 2d));
                }

                rect.Width = imageSize.Width;
                rect.Height = imageSize.Height;
            }
            return rect;
        }

        // Gets the cell colour and passes it by reference. If the two colours 
        // are different, it will create a gradient with gradientStyle
        public void getCellBackColour(int row, int column, ref System.Drawing.Color colour1, ref System.Drawing.Color colour2, ref GradientStyle gradientStyle) {
            // The ref arguments are left untouched when there is no cell, so callers keep whatever
            // values they passed in.
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                colour1 = cell.Appearance.BackColor;
                colour2 = cell.Appearance.BackColor2;
                gradientStyle = cell.Appearance.BackGradientStyle;
            }
        }

        // Sets the cell back colour
        public void setCellBackColour(int row, int column, System.Drawing.Color colour) {
            // The same colour twice with no gradient gives a solid fill.
            setCellBackColour(row, column, colour, colour, GradientStyle.None);
        }

        // Sets the cell background colour. If the two colours are different, it will create a gradient
        // Gradient direction is from colour1 to colour2 
        public void setCellBackColour(int row, int column, System.Drawing.Color colour1, System.Drawing.Color colour2, GradientStyle gradientStyle) {
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                cell.Appearance.BackColor = colour1;
                cell.Appearance.BackColor2 = colour2;
                cell.Appearance.BackGradientStyle = gradientStyle;
            }
        }

        // Resets the appearance of a cell
        public void resetCellAppearance(int row, string column) {
            resetCellAppearance(row, getColumnIndex(column));
        }
		
		// Resets the appearance of a cell
		public void resetCellAppearance(int row, int column) {
            UltraGridCell cell = getCell(row, column);
            if (cell != null) {
                // Reset clears every appearance setting on the cell, including text colour and
                // image, not just the back colour.
                cell.Appearance.Reset();
            }
		}

        // Set the row background colour
        public void setRowColour(int index, System.Drawing.Color colour) {
            setRowColour(index, colour, colour, GradientStyle.None);
        }

        // Set the row background colour. If the two colours are different, it will create a gradient
        // Gradient direction is from colour1 to colour2 
        public void setRowColour(int index, System.Drawing.Color colour1, System.Drawing.Color colour2, GradientStyle gradientStyle) {
            // Row styling goes through getRow, so an out-of-range index is ignored.
            UltraGridRow row = getRow(index);
            if (row != null) {
                row.Appearance.BackColor = colour1;
                row.Appearance.BackColor2 = colour2;
                row.Appearance.BackGradientStyle = gradientStyle;
            }
        }

        public void setRowTextColour(int index, System.Drawing.Color colour) {
            UltraGridRow row = getRow(index);
            if (row != null) {
                row.Appearance.ForeColor = colour;
            }
        }

        // Resets the appearance of a row
        public void resetRowAppearance(int index) {
            UltraGridRow row = getRow(index);
            if (row != null) {
                row.Appearance.Reset();
            }
        }

        // Gets the specified row and returns it, returns null if index is out of bounds
        public UltraGridRow getRow(int index) {
            // Index is a position in the grid's top-level Rows collection.
            if (index >= 0 && index < getRowCount()) {
                return this.Rows[index];
            } else {
                return null;
            }
        }

        // Gets the specified column and returns it, returns null if index is out of bounds
        public UltraGridColumn getColumn(int index) {
            if (index >= 0 && index < getColumnCount()) {
                return this.Rows.Band.Columns[index];
            } else {
                return null;
            }
        }

        // Returns the column at the specified column heading
        public UltraGridColumn getColumn(string column) {
            // Looks the column up by its key in the grid band, unlike getColumnIndex, which
            // compares table column names.
            if (this.Rows.Band.Columns.Exists(column)) {
                return this.Rows.Band.Columns[column];
            } else {
                return null;
            }
        }

        public void setSelectedVisibleRowIndex(int index) {
            // A visible index skips hidden or filtered rows and is converted to the row's own
            // index; when no row is there, the active row is cleared.
            UltraGridRow visibleRow = this.Rows.GetRowAtVisibleIndex(index);
            if (visibleRow != null) {
                setSelectedRowIndex(visibleRow.Index);
            } else {
                ActiveRow = null;
            }
        }

		public int getVisibleRowCount() {
			return Rows.VisibleRowCount;
		}

		public void setSelectedRowIndex(int index) {
			// An index past the end is clamped to the last row, e.g. index 9 on 5 rows selects row
			// 4. A negative index or an empty grid leaves no active row, and exceptions while
			// activating are written to trace and swallowed.
			int rowCount = getRowCount();
			// clear selected rows
			ActiveRow = null;
			if (rowCount > 0 && index >= 0) {
				try {
					ActiveRow = Rows[Math.Min(index, rowCount - 1)];
					ActiveRow.Selected = true;
				} catch (Exception e) {
					System.Diagnostics.Trace.WriteLine(e.Message);
				}
			}
		}

        public int getSelectedRowIndex() {
            // Returns -1 when there is neither a row under the mouse nor an active row.
            UltraGridRow row = getSelectedRow();
            if (row != null) {
                return row.Index;
            } else {
                return -1;
            }
        }

        // Like getSelectedRow, except doesn't return the activeRow
        public UltraGridRow getRowClicked() {
            // Resolves the row from the element the mouse last entered, walking up to its row
            // element. It reads the current mouse position, so the result depends on where the
            // mouse is when called, not where it was at the click. It returns null when an
            // adjustable element lies under that point.
            UltraGridRow row = null;
            // try getting the ui element
            UIElement uielement = this.DisplayLayout.UIElement.LastElementEntered;
            if (uielement != null) {
                // now try to get the row element
                RowUIElement rowelement;
                if (uielement is RowUIElement) {
                    rowelement = (RowUIElement)uielement;
                } else {
                    rowelement = (RowUIElement)uielement.GetAncestor(typeof(RowUIElement));
                }

                if (rowelement != null) {
                    // get the row
                    UltraGridRow gridrow = (UltraGridRow)rowelement.GetContext(typeof(UltraGridRow));

                    if (gridrow != null) {
                        // is the mouse over the row and not over any element in the row?
                        // like a button or check box
                        System.Drawing.Point pt = this.PointToClient(MousePosition);
                        if (uielement.AdjustableElementFromPoint(pt) == null) {
                            // yep, use this row
                            row = gridrow;
                        }
                    }
                }
            }
            return row;
        }

        public UltraGridRow getSelectedRow() {
            // The row under the mouse takes precedence, so the result can differ from ActiveRow.
            UltraGridRow row = getRowClicked();
            if (row == null && ActiveRow != null) {
                row = ActiveRow;
            }
            return row;
        }

        // is the mouse over a check box?
        public int clickedOnCheckBox() {
            // Returns the index of the selected row when the last entered element is a check
            // indicator, otherwise -1; if no row is found under the mouse, the active row's index
            // is used.
            int collapsed = -1;
            UIElement uiElement = this.DisplayLayout.UIElement.LastElementEntered;
            if (uiElement != null) {
                if (uiElement is CheckIndicatorUIElement) {
                    UltraGridRow row = getSelectedRow();
                    if (row != null) {
                        collapsed = getSelectedRowIndex();
                    }
                }
            }
            return collapsed;
        }

        public void setColumnTitle(int column, string text) {
            // Changes only the displayed caption; the table column name used by getColumnIndex
            // stays the same.
            if (column < getColumnCount()) {
                DisplayLayout.Bands[0].Columns[column].Header.Caption = text;
            }
        }

        public string getColumnTitle(int column) {
            string caption = string.Empty;
            if (column < getColumnCount()) {
                caption = DisplayLayout.Bands[0].Columns[column].Header.Caption;
            }
            return caption;
        }

        public Type getColumnType(int column) {
            Type type = null;
            if (column < getColumnCount()) {
                // The type comes from the first band's grid column and is null when the index is
                // past the column count.
                type = DisplayLayout.Bands[0].Columns[column].DataType;
            }
            return type;
        }

        public int getRowIndexFromTag(string text) {
            int rowIndex = -1;
            // Empty text returns -1 without scanning; otherwise the first row whose Tag's string
            // form compares equal, by culture-sensitive CompareTo, wins.
            if (text.Length > 0) {
                UltraGridRow row;
                for (int i = 0; i < getRowCount(); i++) {
                    row = getRow(i);
                    if (row != null && row.Tag != null && row.Tag.ToString().CompareTo(text) == 0) {
                        rowIndex = i;
                        break;
                    }
                }
            }
            return rowIndex;
        }

        public BandHeader getHeader(int band) {
            BandHeader header = null;
            // Returns null for a band index outside the layout's bands.
            if (band >= 0 && band < DisplayLayout.Bands.Count) {
                header = DisplayLayout.Bands[band].Header;
            }
            return header;
        }
	}
}
