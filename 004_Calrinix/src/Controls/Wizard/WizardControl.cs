using System.Windows.Forms;
using Calrinix.Ado;

namespace Calrinix.Controls.Wizard
{
	/// <summary>
	/// One page of a WizardForm, filling the wizard's page area. The wizard hands every page its
	/// connection manager and asks the current page to validate its data before moving on.
	/// </summary>
	public class WizardControl : UserControl
	{
		protected AdoConnectionManager adoManager;

		public WizardControl()
		{
			this.Dock = DockStyle.Fill;
		}

		public virtual void setConnectionManager(AdoConnectionManager ado)
		{
			adoManager = ado;
		}

		/// <summary>
		/// A page with nothing to check is always valid.
		/// </summary>
		public virtual bool validateData()
		{
			return true;
		}
	}
}
