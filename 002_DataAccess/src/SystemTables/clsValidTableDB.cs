/*
 * Data class that only this assembly can construct, from a clsBaseDB.
 */
using DataAccess.Common;
using SystemSettings;
namespace DataAccess.SystemTables
{
	public class clsValidTableDB : clsValidTableDB_Base
	{
		internal clsValidTableDB(clsBaseDB db) : base(db) { }
	}
}
