/*
 * Concrete data-access class whose internal constructor just hands the given database object to
 * its base.
 */
namespace DataAccess.Authorization 
{

	public class clsAuthorizationRouteEmployeeDB : DataAccess.Authorization.clsAuthorizationRouteEmployeeDB_Base
	{
		
		
		internal clsAuthorizationRouteEmployeeDB (DataAccess.Common.clsBaseDB db) : base (db) {}
	}
}
