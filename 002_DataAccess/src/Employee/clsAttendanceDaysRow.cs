using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	/// Row class for the clsAttendanceDays object.
	/// </summary>
	public class clsAttendanceDaysRow : clsAttendanceDaysRow_Base
	{	
		/// <summary>
		/// Initializes a new instance of the AttendanceDaysDB clsAttendanceDaysRow class.
		/// </summary>
		public clsAttendanceDaysRow()
		{
		}
	}
}
