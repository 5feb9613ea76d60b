/*
 * Holds one version number as text, empty until set; CopyTo writes it into another VersionData and
 * does nothing when given null.
 */
namespace Calrinix.Data
{
	/// <summary>
	/// Holds the version number
	/// </summary>
	public class VersionData
	{
		protected string versionNumber = string.Empty;

		public VersionData(){}

		public void CopyTo(VersionData data)
		{
			if(data != null)
			{
                data.SetVersionNumber(this.GetVersionNumber());
			}
		}

		public string GetVersionNumber() { return this.versionNumber; }
		public void SetVersionNumber(string txt) { this.versionNumber = txt; }
	}
}
