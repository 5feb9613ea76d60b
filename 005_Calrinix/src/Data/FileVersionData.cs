using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Holds a file name and a four-part version number. The name starts empty and each part starts
	/// at 0. The setters do no range checks.
	/// </summary>
	public class FileVersionData
	{
		#region PROPERTIES

		protected String filename = String.Empty;

		protected int major = 0;

		protected int minor = 0;

		protected int build = 0;

		protected int revision = 0;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Default constructor
		/// </summary>
		public FileVersionData()
		{			
		}

		#endregion

		#region METHODS
				
		public String getFilename()
		{
			return this.filename;
		}

		public void setFilename(String txt)
		{
			this.filename = txt;
		}
		
		public int getMajor()
		{
			return major;
		}

		/// <summary>
		/// Sets the version number of the major build
		/// </summary>
		public void setMajor(int n)
		{
			major = n;
		}

		public int getMinor()
		{
			return minor;
		}

		/// <summary>
		/// Sets the version number of the minor build
		/// </summary>
		public void setMinor(int n)
		{
			minor = n;
		}

		public int getBuild()
		{
			return build;
		}

		/// <summary>
		/// Sets the version number of the build
		/// </summary>
		public void setBuild(int n)
		{
			build = n;
		}

		public int getRevision()
		{
			return revision;
		}

		/// <summary>
		/// Sets the version number of the revision
		/// </summary>
		public void setRevision(int n)
		{
			revision = n;
		}

		#endregion
	}
}
