namespace Calrinix.Forms.Controls
{
    /// <summary>
    /// The CalrinixGroupBox is an UltraGroupBox control with some custom preset appearances upon initialization.
    /// </summary>
    public class CalrinixGroupBox : Infragistics.Win.Misc.UltraGroupBox
    {
        /// <summary>
        /// Initialises a new instance of CalrinixGroupBox.
        /// </summary>
        public CalrinixGroupBox()
        {
            // The caption font is made bold by setting the string form of true.
            Infragistics.Win.Appearance newAppearance = new Infragistics.Win.Appearance();
            newAppearance.FontData.BoldAsString = true.ToString();

            // A separate appearance for the content area keeps its SteelBlue border apart from the
            // bold caption appearance.
            Infragistics.Win.Appearance newContentAreaAppearance = new Infragistics.Win.Appearance();
            newContentAreaAppearance.BorderColor = System.Drawing.Color.SteelBlue;

            this.Appearance = newAppearance;
            this.ContentAreaAppearance = newContentAreaAppearance;
            // A transparent background lets the parent show through behind the box.
            this.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
