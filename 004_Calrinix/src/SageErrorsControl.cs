/*
 * Shows stored Sage link errors in a read-only, single-select grid and lets the user view one
 * error's full text or mark one or all errors resolved. Rows are loaded either from the manager
 * set through SageErrorManager, on Load and after every resolve, or from a list passed to
 * PopulateErrorGrid. updateGridRow stores each error's ID in its grid row's Tag, and both resolve
 * handlers read that ID back to delete the record before the grid is reloaded.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Calrinix.Utils;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Data;
using Calrinix.Controls;

namespace Calrinix
{
    public partial class SageErrorsControl : UserControl
    {
        /// <summary>
        /// Write-only; the manager must be set before the control loads, or Load leaves the grid
        /// empty.
        /// </summary>
        public SageErrorsManagerData SageErrorManager
        {
            set { _sageErrorManager = value; }
        }

        public SageErrorsControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the ExtendLastColumn fit replaces the designer's
            // ResizeAllColumns.
            initialiseGrid();
        }

        private void initialiseGrid()
        {
            //Set sageErrorsGrid to auto fit
            this.sageErrorsGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            //Add columns
            this.sageErrorsGrid.addColumn("Calrinix Username", "System.String");
            // These column names are looked up by text later, for the Information cell and the
            // date format, so renaming one means changing those lookups too.
            this.sageErrorsGrid.addColumn("Date/Time Occurred", "System.DateTime");
            this.sageErrorsGrid.addColumn("Information", "System.String");
            // Enable both vertical and horizontal scrollbars on grid.
            this.sageErrorsGrid.DisplayLayout.Scrollbars = Scrollbars.Both;
            this.sageErrorsGrid.DataBind();
        }

        /// <summary>
        /// Clears the grid and refills it from the caller's list, skipping the manager entirely.
        /// </summary>
        public void PopulateErrorGrid(ArrayList sageErrors)
        {
            sageErrorsGrid.removeAllRows();

            if (sageErrors.Count > 0)
            {
                UltraGridRow gridRow;
                foreach (SageErrorsData s in sageErrors)
                {                   
                    gridRow = null;
                    updateGridRow(s, gridRow);
                }
                // Sizes the Information column to the rows currently shown rather than to every
                // row.
                sageErrorsGrid.getColumn("Information").AutoSizeMode = ColumnAutoSizeMode.VisibleRows;
            }
        }

        /// <summary>
        /// When given an existing row it overwrites that row's cells in place, otherwise it appends
        /// a new row; either way the row's Tag ends up holding the error's ID.
        /// </summary>
        private void updateGridRow(SageErrorsData data, UltraGridRow gridRow)
        {
            object[] row = new object[3];
            if (data != null)
            {
                row[0] = data.getCalrinixUsername();
                row[1] = data.getTimeStamp();
                row[2] = data.getInformation();
            }

            if (gridRow != null)
            {
                sageErrorsGrid.updateRow(gridRow.ListIndex, row);
            }
            else
            {
                sageErrorsGrid.addRow(row);
                // Assumes addRow appends, so the last row is the one just added.
                gridRow = sageErrorsGrid.getRow(sageErrorsGrid.getRowCount() - 1);
            }
            gridRow.Tag = data.getID();
        }

        private void btnResolved_Click(object sender, EventArgs e)
        {
            UltraGridRow gridRow = sageErrorsGrid.getSelectedRow();
            if ((gridRow != null) && (gridRow.Tag != null))
            {
                if (MessageBox.Show("Clicking on Yes will mark this issue as resolved and remove it from the list. " + "Are you sure?",
                                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1)
                                == DialogResult.Yes)
                {
                    // Unboxes the Tag as long, so it must hold the ID that updateGridRow stored.
                    long ID = (long)this.sageErrorsGrid.getSelectedRow().Tag;

                    try
                    {
                        _sageErrorManager.delete(ID);
                    }
                    catch (Exception error)
                    {
                        // A failed delete is reported, but the reload below still runs.
                        MessageBox.Show(String.Format("The following exception occurred during marking the issue as resolved: {0}. " +
                                        "Please contact the Norrovo Helpdesk.", error.Message),
                                        Application.ProductName, MessageBoxButtons.OK);
                    }

                    // Reloads from the manager so the resolved error drops out of the list.
                    SageErrorsControl_Load(sender, e);
                }
            }
        }

        private void SageErrorsControl_Load(object sender, EventArgs e)
        {
            if (_sageErrorManager != null)
            {
                GetSageErrors();
            }
        }

        private void GetSageErrors()
        {
            sageErrorsGrid.removeAllRows();
            
            ArrayList sageErrorsList = _sageErrorManager.getSageErrorList();

            if (sageErrorsList.Count > 0)
            {
                UltraGridRow gridRow;
                foreach (SageErrorsData s in sageErrorsList)
                {
                    gridRow = null;
                    updateGridRow(s, gridRow);
                }
            }
        }

        private void btnShowMoreInformation_Click(object sender, EventArgs e)
        {
            UltraGridRow gridRow = sageErrorsGrid.getSelectedRow();
            if (gridRow != null)
            {
                // Reads the cell's display text and passes it to a modal dialog.
                string Information = gridRow.GetCellText(this.sageErrorsGrid.getColumn("Information"));
                SageErrorMoreInformationForm errorMoreInfo = new SageErrorMoreInformationForm(Information);
                errorMoreInfo.ShowDialog();               
            }
        }

        private void btnMarkAllAsResolved_Click(object sender, EventArgs e)
        {
            // Row count is taken once; deletes go to the manager and don't remove grid rows inside
            // the loop, so every index stays valid until the reload.
            int rowCount = sageErrorsGrid.Rows.Count;
            if (rowCount > 0)
            {
                if (MessageBox.Show("This will mark all the Sage Errors as resolved. Do you want to continue?",
                                Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                    {
                        UltraGridRow gridRow = sageErrorsGrid.getRow(rowIndex);
                        if ((gridRow != null) && (gridRow.Tag != null))
                        {
                            long ID = (long)gridRow.Tag;
                            try
                            {
                                _sageErrorManager.delete(ID);
                            }
                            catch (Exception error)
                            {
                                // Each failing row shows its own message and the loop carries on
                                // with the next row.
                                MessageBox.Show(String.Format("The following exception occurred during marking the issue as " +
                                "resolved: {0}. Please contact the Norrovo Helpdesk.", error.Message),
                                Application.ProductName, MessageBoxButtons.OK);
                            }
                        }
                    }
                }
                // The grid is reloaded whenever it had rows, whichever button the user chose.
                SageErrorsControl_Load(sender, e);
            }
        }

        private void sageErrorsGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Standard .NET format "G" shows the general date with long time.
            e.Layout.Bands[0].Columns["Date/Time Occurred"].Format = "G";
        }
    }
}
