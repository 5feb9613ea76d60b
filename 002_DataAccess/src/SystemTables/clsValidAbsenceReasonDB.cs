/*
 * Passes a shared clsBaseDB on to its base; construction is internal.
 */
namespace DataAccess.SystemTables
{
	public class clsValidAbsenceReasonDB : clsValidAbsenceReasonDB_Base
	{
		#region Constructors 

		internal clsValidAbsenceReasonDB(DataAccess.Common.clsBaseDB db) : base(db) {}

		#endregion Constructors
	}
}
