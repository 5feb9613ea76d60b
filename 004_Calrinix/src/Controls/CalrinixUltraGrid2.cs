/*
 * Fixes the grid's look and behaviour at construction: blue gradient headers, gold selected rows,
 * single-row selection, multi-column sorting, filtering, adding and editing rows, but no deleting.
 */
namespace Calrinix.Controls
{
    using Infragistics.Win.UltraWinGrid;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;

    /// <summary>
    ///  This class extends the ULtraGrid control to provide an appearance
    ///  that is standard through all Calrinix applications
    /// </summary>
    public class CalrinixUltraGrid2 : UltraGrid
    {

        #region CONSTRUCTORS

        public CalrinixUltraGrid2()
        {
            this.InitializeComponent();
        }

        #endregion


        #region INITIALIZE COMPONENT

        /// <summary>
        /// Settings sit between BeginInit and EndInit so the grid takes them as one initialization
        /// batch.
        /// </summary>
        private void InitializeComponent()
        {

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.DisplayLayout.Appearance = new Infragistics.Win.Appearance();
            this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.LightGoldenrodYellow;
            this.DisplayLayout.Override.ActiveRowAppearance.BackColor2 = Color.Yellow;
            this.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.Black;
            this.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
            this.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            this.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;

            AppearanceBase appearanceBase35 = new Infragistics.Win.Appearance();
            appearanceBase35.BackColor = Color.Transparent;
            this.DisplayLayout.Override.CardAreaAppearance = appearanceBase35;
            this.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            
            AppearanceBase appearanceBase36 = new Infragistics.Win.Appearance();
            appearanceBase36.BackColor = Color.FromArgb(89, 135, 214);
            appearanceBase36.BackColor2 = Color.FromArgb(7, 59, 150);
            appearanceBase36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearanceBase36.FontData.BoldAsString = "True";
            appearanceBase36.FontData.Name = "Arial";
            appearanceBase36.FontData.SizeInPoints = 10f;
            appearanceBase36.ForeColor = Color.White;
            appearanceBase36.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.DisplayLayout.Override.HeaderAppearance = appearanceBase36;

            this.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

            AppearanceBase appearanceBase37 = new Infragistics.Win.Appearance();
            appearanceBase37.BackColor = Color.FromArgb(89, 135, 214);
            appearanceBase37.BackColor2 = Color.FromArgb(7, 59, 150);
            appearanceBase37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.DisplayLayout.Override.RowSelectorAppearance = appearanceBase37; 

            this.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            AppearanceBase appearanceBase38 = new Infragistics.Win.Appearance();
            appearanceBase38.BackColor = Color.FromArgb(251, 230, 148);
            appearanceBase38.BackColor2 = Color.FromArgb(238, 149, 21);
            appearanceBase38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.DisplayLayout.Override.SelectedRowAppearance = appearanceBase38;   

            this.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
                   
            this.Text = "";
       
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
