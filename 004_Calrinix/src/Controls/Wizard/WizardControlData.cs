/*
 * Wizard page with a white title bar holding an image and label, an etched divider line, and a
 * read-only instructions box, each filled through the setters.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Calrinix.Controls.Wizard
{
    public partial class WizardControlData : WizardControl
    {
        public WizardControlData()
        {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			topLine.setEtched(true);
        }
		public void setTitle(string text)
		{
			this.titleLabel.Text = text;
		}
		public void setInformationText(string text)
		{
			this.instructionsLabel.Text = text;
		}
		
		public void setImage(string image)
		{
		  // The image name is looked up as an embedded resource relative to
		  // WizardControlInformation's namespace, not this class's.
		  this.titleImage.Image = new Bitmap(typeof(WizardControlInformation),image);
		}
	}
}
