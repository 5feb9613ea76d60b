/*
 * Concrete subclass that adds nothing; its internal constructor only hands the clsBaseDB to the
 * base.
 */
using System.Data.SqlClient;
using DataAccess.Common;

namespace DataAccess.Authorization
{
	public class clsAuthorizationRouteHierarchyDB : clsAuthorizationRouteHierarchyDB_Base
	{
		internal clsAuthorizationRouteHierarchyDB( clsBaseDB db ) : base( db )
		{
		}
	}
}
