using System;
using Calrinix.Utils;

namespace Calrinix.Data
{
    /// <summary>
    ///  Class <code>SageErrorsData</code> is used
    ///   to hold information retrieved from the 
    ///   database. The class <code>SageErrorsManagerAdo</code> is 
    ///   used to load and save information from the database
    ///   for the class <code>SageErrorsData</code>.
    /// </summary>
	
	public class SageErrorsData : BaseData
	{
		/// <summary>
		/// Strings start empty rather than null, so getters return null only after a setter stores
		/// null. Setters keep each value exactly as given.
		/// </summary>
		protected string calrinixUsername = String.Empty;
		protected DateTime timeStamp = DateTimeExtensions.MSAccessMinValue(default(DateTime));
		protected string information = String.Empty;
		

        /// <summary>
        ///  Constructs a new instance of <code>SageErrorsData</code>.
        /// </summary>
		public SageErrorsData()
		{
		}
		
		public String getCalrinixUsername()
		{
			return calrinixUsername;
		}
		
		public void setCalrinixUsername(string s)
		{
			calrinixUsername = s;
		}
		
		public DateTime getTimeStamp()
		{
			return timeStamp;
		}
		
		public void setTimeStamp(DateTime dt)
		{
			timeStamp = dt;
		}
		
		public string getInformation()
		{
			return information;
		}
		
		public void setInformation(string s)
		{
			information = s;
		}

    }
}
