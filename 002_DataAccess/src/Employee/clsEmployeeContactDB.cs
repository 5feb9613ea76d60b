using System;
using System.Data;
using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	/// Data access for an employee's contact details.
	/// </summary>
	public class clsEmployeeContactDB : clsEmployeeContactDB_Base
	{
		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		internal clsEmployeeContactDB(clsBaseDB db) : base(db) 
		{	
		} // End of Constructor

	} // End of clsEmployeeContactDB
}
