/*
 * Passes a shared clsBaseDB on to its base class; only code in this assembly can construct it.
 */
namespace DataAccess.Authorization
{
	public class clsAuthorizationRouteCatchAllDB : clsAuthorizationRouteCatchAllDB_Base
	{
		#region Constructors 

		internal clsAuthorizationRouteCatchAllDB(DataAccess.Common.clsBaseDB db) : base(db) {}
		#endregion Constructors
	}
}
