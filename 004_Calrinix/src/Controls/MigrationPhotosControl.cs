namespace Calrinix.Controls
{
	/// <summary>
	/// Migration wizard page choosing the folder the employee photos are copied to. The folder is kept
	/// in MigrationHelper.NewPhotoLocation once the page validates.
	/// </summary>
	public class MigrationPhotosControl : MigrationFolderControl
	{
		public MigrationPhotosControl() : base("photos")
		{
			this.Name = "MigrationPhotosControl";
		}

		protected override void keepFolder(string folder)
		{
			MigrationHelper.NewPhotoLocation = folder;
		}
	}
}
