using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Upload settings ([ftpSettings] row): client id, last upload time and whether uploads are allowed.
	/// </summary>
	public class FtpSettingsData : BaseData
	{
		protected string clientID = string.Empty;
		protected DateTime lastUpload = DateTime.MinValue;
		protected bool allowUpload;
		protected string password = string.Empty;

		public FtpSettingsData() : base()
		{
		}

		public string getClientID() { return clientID; }
		public void setClientID(string value) { clientID = value; }

		public DateTime getLastUpload() { return lastUpload; }
		public void setLastUpload(DateTime value) { lastUpload = value; }

		public bool getAllowUpload() { return allowUpload; }
		public void setAllowUpload(bool value) { allowUpload = value; }

		public string getPassword() { return password; }
		public void setPassword(string value) { password = value; }
	}
}
