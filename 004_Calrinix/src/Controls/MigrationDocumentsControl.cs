using System;

namespace Calrinix.Controls
{
	/// <summary>
	/// Migration wizard page choosing the folder the employee documents are copied to. It starts from the
	/// saved documents location the start-up gives the wizard (MigrationWizardForm.DocumentLocation); the
	/// folder is kept in MigrationHelper.NewDocumentLocation once the page validates.
	/// </summary>
	public class MigrationDocumentsControl : MigrationFolderControl
	{
		public MigrationDocumentsControl() : base("documents")
		{
			this.Name = "MigrationDocumentsControl";
			this.Load += new System.EventHandler(this.MigrationDocumentsControl_Load);
		}

		private void MigrationDocumentsControl_Load(object sender, EventArgs e)
		{
			if (location.Text.Length == 0)
			{
				location.Text = MigrationWizardForm.DocumentLocation;
			}
		}

		protected override void keepFolder(string folder)
		{
			MigrationHelper.NewDocumentLocation = folder;
		}
	}
}
