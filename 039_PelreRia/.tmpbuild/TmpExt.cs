// TEMPORARY (not committed): stands for the missing 002 overload until its owner adds it.
namespace DataAccess.Authorization
{
    public static class TmpExt
    {
        public static clsEmployeeHolidaysRequestRow[] GetAsArray(this clsEmployeeHolidaysRequestDB_Base db, System.Data.IDbCommand command)
        {
            return (clsEmployeeHolidaysRequestRow[])typeof(clsEmployeeHolidaysRequestDB_Base).GetMethod("MapRecords", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, new[] { typeof(System.Data.IDbCommand) }, null).Invoke(db, new object[] { command });
        }
    }
}
