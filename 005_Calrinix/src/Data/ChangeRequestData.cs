using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for ChangeRequestData.
	/// </summary>
	public abstract class ChangeRequestData: BaseData
	{
		#region Member Variables
		/// <summary>
		/// The kind of request. It is stored as its integer value in the requestType column.
		/// </summary>
		public Calrinix.Data.Enums.ChangeRequestType Type;
		#endregion Member Variables
	}
}
