using DataAccess.Common;

namespace DataAccess.Employee
{
    /// <summary>
    /// DataAccess class for the clsAttendanceDays object.
    /// </summary>
    public class clsAttendanceDaysDB : clsAttendanceDaysDB_Base
    {
		/// <summary>
		/// Default constructor for the AttendanceDaysDB clsAttendenceDaysDB class.
		/// </summary>

		internal clsAttendanceDaysDB(clsBaseDB db) : base (db)
		{}

		/// <summary>
		/// Each default instance builds its own clsBaseDB. The internal constructor lets a caller
		/// share an existing one.
		/// </summary>
		public clsAttendanceDaysDB() : base (new clsBaseDB())
		{
		}

    }
}
