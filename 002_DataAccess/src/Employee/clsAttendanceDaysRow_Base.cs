using System;

using DataAccess.Common;
using DataAccess.Employee;

namespace DataAccess.Employee 
{
	/// <summary>
	/// Base class for the clsAttendanceDaysRow class.
	/// </summary>
	public abstract class clsAttendanceDaysRow_Base
	{
		/// <summary>
		/// Initializes a new instance of the AttendanceDaysDB clsAttendanceDaysRow_Base class.
		/// </summary>
		public clsAttendanceDaysRow_Base()
		{
		}

		/// <summary>
		/// Private data member for AttendanceType property.
		/// </summary>
		private short _attendanceType;

		/// <summary>
		/// The AttendanceType property.
		/// </summary>
		public short AttendanceType
		{
			// This is a raw short code with no range check on set.
			get { return _attendanceType; }
			set { _attendanceType = value; }
		}

		/// <summary>
		/// Private data member for ParentID property.
		/// </summary>
		private long _parentID;

		/// <summary>
		/// The ParentID property.
		/// </summary>
		public long ParentID
		{
			// ParentID is held as a long with no check, so the link to the parent record is
			// whatever the caller assigns.
			get { return _parentID; }
			set { _parentID = value; }
		}

		/// <summary>
		/// Private data member for Date property.
		/// </summary>
		private DateTime _date;

		/// <summary>
		/// The Date property.
		/// </summary>
		public DateTime Date
		{
			// Date defaults to DateTime.MinValue when it is never assigned, and nothing here
			// strips the time part.
			get { return _date; }
			set { _date = value; }
		}

		/// <summary>
		/// Private data member for Duration property.
		/// </summary>
		private double _duration;

		/// <summary>
		/// The Duration property.
		/// </summary>
		public double Duration
		{
			// Duration is a plain double with no check, so zero or negative values are kept as
			// given.
			get { return _duration; }
			set { _duration = value; }
		}

		/// <summary>
		/// Private data member for AMorPM property.
		/// </summary>
		private String _AMorPM;

		/// <summary>
		/// The AMorPM property.
		/// </summary>
		public string AMorPM
		{
			// AMorPM may be null. No value is validated.
			get { return _AMorPM; }
			set { _AMorPM = value; }
		}

	}
}
