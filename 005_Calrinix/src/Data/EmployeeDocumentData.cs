/*
 * Holds the fields of one employee document, with a calrinixID, empty strings as text defaults,
 * and a creation date of today.
 */
using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeDocumentData.
	/// </summary>
	public class EmployeeDocumentData : BaseData
	{
		private long calrinixID = 0;
		private string filename = "";
		private string documentType = "";
		private string documentTemplate = "";
		private string description = "";
		/// <summary>
		/// Defaults to the date on which the object is constructed, with no time part.
		/// </summary>
		private DateTime dateCreated = DateTime.Today;
		
		public EmployeeDocumentData()
		{
		}

		/// <summary>
		/// Copies the base fields first and then each field of this class into the target; a null
		/// target is ignored and nothing is copied.
		/// </summary>
		public void CopyTo(EmployeeDocumentData data)
		{
			if (data != null)
			{
				base.CopyTo(data);

				data.setCalrinixID(getCalrinixID());
				data.setFilename(getFilename());
				data.setDocumentType(getDocumentType());
				data.setDocumentTemplate(getDocumentTemplate());
				data.setDescription(getDescription());
				data.setDateCreated(getDateCreated());
			}
		}	

		public long getCalrinixID() { return calrinixID; }

		public void setCalrinixID(long id) {calrinixID = id;}
	
		public string getFilename() { return filename; }

		public void setFilename(string txt) { filename = txt; }

		public string getDocumentType() { return documentType; }

		public void setDocumentType(string txt) { documentType = txt; }

		public string getDocumentTemplate() { return documentTemplate; }

		public void setDocumentTemplate(string txt) { documentTemplate = txt; }
	
		public string getDescription() { return description; }

		public void setDescription(string txt) { description = txt; }

		public DateTime getDateCreated() { return dateCreated; }

		public void setDateCreated(DateTime date) { dateCreated = date; }
	}
}
