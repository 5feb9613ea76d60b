/*
 * Adds a calrinixID, which starts at 0, and a picture file name, which starts as an empty string,
 * to the BaseData fields, with a plain getter and setter for each.
 */
namespace Calrinix.Data
{
	public class EmployeeMediaData : BaseData
	{
		
		#region Attributes
		
		protected long calrinixID;
		/// <summary>
		/// Stored exactly as given. No path or extension checks are made here.
		/// </summary>
		protected string pictureFilename = "";
		
		#endregion Attributes
		#region Constructors
		
		public EmployeeMediaData() : base()
		{
		}

		#endregion Constructors

		#region Access methods

		public long getCalrinixID()
		{
			return (this.calrinixID);
		}
		
		public void setCalrinixID(long id)
		{
			this.calrinixID = id;
		}
		
		public string getPictureFilename()
		{
			return (this.pictureFilename);
		}
		
		public void setPictureFilename(string txt)
		{
			this.pictureFilename = txt;
		}

		#endregion Access methods

	}
}
