namespace Calrinix.Controls.Wizard
{
	/// <summary>
	/// A wizard page that only shows a title, a picture and information text. Its type also
	/// anchors the wizard's embedded title images.
	/// </summary>
	public class WizardControlInformation : WizardControlData
	{
		public WizardControlInformation()
		{
		}
	}
}
