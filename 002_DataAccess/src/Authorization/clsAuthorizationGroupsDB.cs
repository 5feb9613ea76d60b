using System;
using System.Data;
using DataAccess.Common;

namespace DataAccess.Authorization
{
	/// <summary>
	/// Data access for the authorisation groups that holiday requests are routed to.
	/// </summary>
	public class clsAuthorizationGroupsDB : clsAuthorizationGroupsDB_Base
	{
		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		internal clsAuthorizationGroupsDB(clsBaseDB db) : base(db) 
		{	
		} // End of Constructor

	} // End of clsAuthorizationGroupsDB
}
