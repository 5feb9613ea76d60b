using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Policy;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.UltraChart.Resources.Appearance;
using Calrinix.Forms.Controls;

namespace Calrinix
{
    public partial class SageErrorsControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        Calrinix.Data.SageErrorsManagerData _sageErrorManager;


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        protected override void Dispose( bool disposing )
        {
            if( disposing &&components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
            this.selectLabel = new Infragistics.Win.Misc.UltraLabel();
            this.sageErrorsGrid = new CalrinixUltraGrid();
            this.btnResolved = new Infragistics.Win.Misc.UltraButton();
            this.btnShowMoreInformation = new System.Windows.Forms.Button();
            this.btnMarkAllAsResolved = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sageErrorsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            //
            Infragistics.Win.Appearance gradientAppearance1 = new Infragistics.Win.Appearance();
            gradientAppearance1.ForeColor = Color.RoyalBlue;
            this.titleLabel.Appearance = gradientAppearance1;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(3, 16);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(362, 33);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "Sage Errors";
            // 
            // selectLabel
            // 
            this.selectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectLabel.Location = new System.Drawing.Point(4, 56);
            this.selectLabel.Name = "selectLabel";
            this.selectLabel.Size = new System.Drawing.Size(232, 23);
            this.selectLabel.TabIndex = 2;
            this.selectLabel.Text = "Corrections for required for the Sage Link";
            // 
            // sageErrorsGrid
            // 
            this.sageErrorsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Infragistics.Win.Appearance gradientAppearance2 = new Infragistics.Win.Appearance();
            gradientAppearance2.BackColor = Color.LightGoldenrodYellow;
            gradientAppearance2.BackColor2 = Color.Yellow;
            gradientAppearance2.ForeColor = Color.Black;
            this.sageErrorsGrid.DisplayLayout.Override.ActiveRowAppearance = gradientAppearance2;
            this.sageErrorsGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.sageErrorsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.sageErrorsGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.sageErrorsGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance gradientAppearance3 = new Infragistics.Win.Appearance();
            gradientAppearance3.BackColor = Color.Transparent;
            this.sageErrorsGrid.DisplayLayout.Override.CardAreaAppearance = gradientAppearance3;
            this.sageErrorsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.sageErrorsGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            Infragistics.Win.Appearance gradientAppearance4 = new Infragistics.Win.Appearance();
            gradientAppearance4.BackColor = Color.FromArgb(89, 135, 214);
            gradientAppearance4.BackColor2 = Color.FromArgb(7, 59, 150);
            gradientAppearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            gradientAppearance4.FontData.BoldAsString = "True";
            gradientAppearance4.FontData.Name = "Arial";
            gradientAppearance4.FontData.SizeInPoints = 10F;
            gradientAppearance4.ForeColor = Color.White;
            gradientAppearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.sageErrorsGrid.DisplayLayout.Override.HeaderAppearance = gradientAppearance4;
            this.sageErrorsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            Infragistics.Win.Appearance gradientAppearance5 = new Infragistics.Win.Appearance();
            gradientAppearance5.BackColor = Color.FromArgb(89, 135, 214);
            gradientAppearance5.BackColor2 = Color.FromArgb(7, 59, 150);
            gradientAppearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.sageErrorsGrid.DisplayLayout.Override.RowSelectorAppearance = gradientAppearance5;
            this.sageErrorsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance gradientAppearance6 = new Infragistics.Win.Appearance();
            gradientAppearance6.BackColor = Color.FromArgb(251, 230, 148);
            gradientAppearance6.BackColor2 = Color.FromArgb(238, 149, 21);
            gradientAppearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.sageErrorsGrid.DisplayLayout.Override.SelectedRowAppearance = gradientAppearance6;
            this.sageErrorsGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.sageErrorsGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.sageErrorsGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.sageErrorsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.sageErrorsGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.sageErrorsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.sageErrorsGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.sageErrorsGrid.Location = new System.Drawing.Point(4, 86);
            this.sageErrorsGrid.Name = "sageErrorsGrid";
            this.sageErrorsGrid.Size = new System.Drawing.Size(424, 484);
            this.sageErrorsGrid.TabIndex = 3;
            this.sageErrorsGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.sageErrorsGrid_InitializeLayout);
            //
            // btnResolved
            //
            this.btnResolved.Location = new System.Drawing.Point(295, 575);
            this.btnResolved.Name = "btnResolved";
            this.btnResolved.Size = new System.Drawing.Size(133, 23);
            this.btnResolved.TabIndex = 4;
            this.btnResolved.Text = "Mark As Resolved";
            this.btnResolved.Click += new System.EventHandler(this.btnResolved_Click);
            // 
            // btnShowMoreInformation
            // 
            this.btnShowMoreInformation.Location = new System.Drawing.Point(4, 574);
            this.btnShowMoreInformation.Name = "btnShowMoreInformation";
            this.btnShowMoreInformation.Size = new System.Drawing.Size(140, 23);
            this.btnShowMoreInformation.TabIndex = 5;
            this.btnShowMoreInformation.Text = "Show More Information";
            this.btnShowMoreInformation.UseVisualStyleBackColor = true;
            this.btnShowMoreInformation.Click += new System.EventHandler(this.btnShowMoreInformation_Click);
            // 
            // btnMarkAllAsResolved
            // 
            this.btnMarkAllAsResolved.Location = new System.Drawing.Point(150, 574);
            this.btnMarkAllAsResolved.Name = "btnMarkAllAsResolved";
            this.btnMarkAllAsResolved.Size = new System.Drawing.Size(139, 23);
            this.btnMarkAllAsResolved.TabIndex = 6;
            this.btnMarkAllAsResolved.Text = "Mark All As Resolved";
            this.btnMarkAllAsResolved.UseVisualStyleBackColor = true;
            this.btnMarkAllAsResolved.Click += new System.EventHandler(this.btnMarkAllAsResolved_Click);
            // 
            // SageErrorsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.btnMarkAllAsResolved);
            this.Controls.Add(this.btnShowMoreInformation);
            this.Controls.Add(this.btnResolved);
            this.Controls.Add(this.sageErrorsGrid);
            this.Controls.Add(this.selectLabel);
            this.Controls.Add(this.titleLabel);
            this.Name = "SageErrorsControl";
            this.Size = new System.Drawing.Size(439, 600);
            this.Load += new System.EventHandler(this.SageErrorsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sageErrorsGrid)).EndInit();
            this.ResumeLayout(false);
        }
        private Infragistics.Win.Misc.UltraLabel titleLabel;
        private Infragistics.Win.Misc.UltraLabel selectLabel;
        private CalrinixUltraGrid sageErrorsGrid;
        private UltraButton btnResolved;
        private Button btnShowMoreInformation;
        private Button btnMarkAllAsResolved;
        
        #endregion //Component Designer generated code
}
}
