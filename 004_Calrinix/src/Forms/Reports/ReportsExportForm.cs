/*
 * Dialog that collects export settings: a filename, a format taken from
 * PrintControllerFormat.Formats plus optional CSV and Excel entries, and a scale percent from 1 to
 * 100. The Load handler builds the format list once from includeGridExport, so
 * setIncludeGridExport has to be called before the form is shown. OK closes with DialogResult.OK
 * only when a filename and a format are present. The caller then reads the choices through
 * getProperties, which also sets the flag that getIsGridExport returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calrinix.Forms.Reports
{
    public class ReportsExportForm : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Read only by fillFormatList during Load, so setting it afterwards leaves the list
        /// unchanged.
        /// </summary>
        protected bool includeGridExport = false;
        /// <summary>
        /// Stays false until getProperties runs and classifies the selected format.
        /// </summary>
        protected bool isGridExport = false;


        private System.ComponentModel.IContainer components;

        private Calrinix.Forms.Controls.CalrinixGroupBox calrinixGroupBox;
		private Infragistics.Win.Misc.UltraButton setFilenameButton;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor filename;
		private Infragistics.Win.Misc.UltraLabel filenameLabel;
        private Infragistics.Win.Misc.UltraButton cancelButton;
        private Infragistics.Win.Misc.UltraButton okButton;
        private Infragistics.Win.Misc.UltraLabel scaleLabel;
        private Infragistics.Win.Misc.UltraLabel formatLabel;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor formatList;
		private Calrinix.Controls.CalrinixNumericEditor scale;
		#endregion

		#region Constructors
		public ReportsExportForm()
		{
			InitializeComponent();	
		}
		#endregion

		#region Initialization
		#region ReportsExportForm_Load
		private void ReportsExportForm_Load(object sender, System.EventArgs e)
		{
			fillFormatList();
		}
		#endregion
        #region setIncludeGridExport
        public void setIncludeGridExport( bool include )
        {
            this.includeGridExport = include;
        }
        #endregion
        #endregion

        #region Events
        #region fillFormatList
        private void fillFormatList()
        {
            // Clearing first means a repeated call rebuilds the list instead of appending
            // duplicates.
            formatList.Clear();
            PrintControllerFormat[] formats = PrintControllerFormat.Formats;
            foreach ( PrintControllerFormat format in formats )
            {
                formatList.Items.Add( format.Format, format.Name );
            }
            if ( includeGridExport )
            {
                // Both grid entries carry Bmp as their data value, so getProperties tells them
                // apart from image formats only by their display text.
                this.formatList.Items.Add( System.Drawing.Imaging.ImageFormat.Bmp, "CSV" );
                this.formatList.Items.Add( System.Drawing.Imaging.ImageFormat.Bmp, "Excel" );
            }
            // With the ascending sort set in InitializeComponent, index 0 is the first entry in
            // sorted order, not the first element of Formats.
            if ( this.formatList.Items.Count > 0 )
            {
                this.formatList.SelectedIndex = 0;
            }
        }
        #endregion
		#region setFilenameButton_Click
		private void setFilenameButton_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// Restores the process's current directory after the dialog closes, so browsing
			// elsewhere does not change later relative paths.
			saveFileDialog.RestoreDirectory = true;
			// On Cancel the text box keeps its previous filename.
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
				filename.Text = saveFileDialog.FileName;		
		}
		#endregion
		#region okButton_Click
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Filename is checked before format, and each failure focuses the offending field and
			// returns, leaving the dialog open.
			if (filename.Text.Length == 0)
			{
				MessageBox.Show("Please enter a filename.", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				filename.Focus();
				return;
			}
			if (formatList.Text.Length == 0)
			{
				MessageBox.Show("Please select a format.", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				formatList.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
        #endregion
        #endregion


        #region isExcelExport
        public bool isExcelExport( string type )
        {
            // Lowercasing makes the match case-insensitive, so "CSV" and "Csv" both count.
            type = type.ToLower();
            return ( type.CompareTo( "excel" ) == 0 );
        }
        #endregion
        #region isCsvExport
        public bool isCsvExport( string type )
        {
            type = type.ToLower();
            return ( type.CompareTo( "csv" ) == 0 );
        }
        #endregion

        #region setGridExport
        /// <summary>
        /// Returns a value and stores nothing; getProperties assigns the result to isGridExport.
        /// </summary>
        private bool setGridExport( string type )
        {
            return ( isCsvExport( type ) || isExcelExport( type ) );
        }
        #endregion
        #region getIsGridExport
        public bool getIsGridExport()
        {
            return this.isGridExport;
        }
        #endregion
        #region getProperties
        public string getProperties(ref string imageFilename, ref System.Drawing.Imaging.ImageFormat imageFormat,ref float imageScale,
			ref long imageQuality)
		{
			imageFilename = filename.Text;
            imageFormat = (System.Drawing.Imaging.ImageFormat)formatList.SelectedItem.DataValue;
			// The editor holds a percent, so a scale of 50 becomes 0.5f and the default 100
			// becomes 1.0f.
			imageScale = System.Convert.ToSingle(scale.Value) / 100.0f;
            this.isGridExport = setGridExport( formatList.SelectedItem.DisplayText );
			// Quality is fixed at 100 whatever the chosen format.
			imageQuality = 100;
			// Returning the display text lets the caller see "CSV" or "Excel", which share their
			// Bmp data value with the plain Bmp entry.
			return formatList.SelectedItem.DisplayText;
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Designer-created components are disposed only on an explicit dispose, not from a
				// finalizer.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsExportForm));
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.okButton = new Infragistics.Win.Misc.UltraButton();
            this.calrinixGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.scale = new Calrinix.Controls.CalrinixNumericEditor();
            this.formatList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.scaleLabel = new Infragistics.Win.Misc.UltraLabel();
            this.formatLabel = new Infragistics.Win.Misc.UltraLabel();
            this.setFilenameButton = new Infragistics.Win.Misc.UltraButton();
            this.filename = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.filenameLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox)).BeginInit();
            this.calrinixGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filename)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 392, 95 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point( 313, 95 );
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size( 75, 23 );
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // calrinixGroupBox
            // 
            appearance5.FontData.BoldAsString = "True";
            this.calrinixGroupBox.Appearance = appearance5;
            this.calrinixGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.calrinixGroupBox.ContentAreaAppearance = appearance2;
            this.calrinixGroupBox.Controls.Add(this.scale);
            this.calrinixGroupBox.Controls.Add(this.formatList);
            this.calrinixGroupBox.Controls.Add(this.scaleLabel);
            this.calrinixGroupBox.Controls.Add(this.formatLabel);
            this.calrinixGroupBox.Controls.Add(this.setFilenameButton);
            this.calrinixGroupBox.Controls.Add(this.filename);
            this.calrinixGroupBox.Controls.Add(this.filenameLabel);
            this.calrinixGroupBox.Location = new System.Drawing.Point( 8, 8 );
            this.calrinixGroupBox.Name = "calrinixGroupBox";
            this.calrinixGroupBox.Size = new System.Drawing.Size( 459, 79 );
            this.calrinixGroupBox.SupportThemes = false;
            this.calrinixGroupBox.TabIndex = 0;
            this.calrinixGroupBox.Text = "Properties:";
            // 
            // scale
            // 
            this.scale.Location = new System.Drawing.Point(326, 24);
            this.scale.MaskInput = "{LOC}-nnnnnnnnnn";
            this.scale.MaxValue = ((object)(100));
            this.scale.MinValue = ((object)(1));
            this.scale.Name = "scale";
            this.scale.PromptChar = ' ';
            this.scale.Size = new System.Drawing.Size(100, 21);
            this.scale.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.scale.TabIndex = 3;
            this.scale.Value = ((object)(100));
            // 
            // formatList
            // 
            this.formatList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.formatList.Location = new System.Drawing.Point(74, 24);
            this.formatList.Name = "formatList";
            this.formatList.Size = new System.Drawing.Size(144, 21);
            this.formatList.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.formatList.TabIndex = 1;
            // 
            // scaleLabel
            // 
            this.scaleLabel.Location = new System.Drawing.Point(258, 26);
            this.scaleLabel.Name = "scaleLabel";
            this.scaleLabel.Size = new System.Drawing.Size(60, 16);
            this.scaleLabel.TabIndex = 2;
            this.scaleLabel.Text = "Scale %:";
            // 
            // formatLabel
            // 
            this.formatLabel.Location = new System.Drawing.Point(8, 26);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(60, 16);
            this.formatLabel.TabIndex = 0;
            this.formatLabel.Text = "Format:";
            // 
            // setFilenameButton
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.setFilenameButton.Appearance = appearance1;
            this.setFilenameButton.Location = new System.Drawing.Point(427, 48);
            this.setFilenameButton.Name = "setFilenameButton";
            this.setFilenameButton.Size = new System.Drawing.Size(24, 24);
            this.setFilenameButton.TabIndex = 6;
            this.setFilenameButton.Click += new System.EventHandler(this.setFilenameButton_Click);
            // 
            // filename
            // 
            this.filename.Location = new System.Drawing.Point(74, 50);
            this.filename.Name = "filename";
            this.filename.Size = new System.Drawing.Size(352, 21);
            this.filename.TabIndex = 5;
            // 
            // filenameLabel
            // 
            this.filenameLabel.Location = new System.Drawing.Point(8, 52);
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Size = new System.Drawing.Size(60, 16);
            this.filenameLabel.TabIndex = 4;
            this.filenameLabel.Text = "Filename:";
            // 
            // ReportsExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size( 474, 126 );
            this.ControlBox = false;
            this.Controls.Add(this.calrinixGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ReportsExportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Properties";
            this.Load += new System.EventHandler(this.ReportsExportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox)).EndInit();
            this.calrinixGroupBox.ResumeLayout(false);
            this.calrinixGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filename)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
