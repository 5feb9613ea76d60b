using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	/// Data access for the holidays an employee has booked.
	/// </summary>
	public class clsEmployeeHolidaysDB : clsEmployeeHolidaysDB_Base
	{
		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		internal clsEmployeeHolidaysDB(clsBaseDB db) : base(db) 
		{	
		} // End of Constructor

		/// <summary>
		/// Builds its own clsBaseDB, so callers outside the assembly need no connection object.
		/// </summary>
		public clsEmployeeHolidaysDB() : base(new clsBaseDB())
		{
		}

	} // End of clsEmployeeHolidaysDB
}
