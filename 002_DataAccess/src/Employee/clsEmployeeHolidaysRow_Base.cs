using System;

namespace DataAccess.Employee
{
	/// <summary>
	/// Base Row class: one holiday booked for an employee (a row of employeeAttendance).
	/// </summary>
	public abstract class clsEmployeeHolidaysRow_Base
	{
		private long _id;
		private long _empid;
		private string _profile;
		private string _yearNo;
		/// <summary>
		/// Dates default to DateTime.MinValue, which the business layer reads as "no date".
		/// </summary>
		private DateTime _startDate;
		private bool _startDateNull = true;
		private DateTime _endDate;
		private bool _endDateNull = true;
		private double _taken;
		private long _categoryID;
		private long _reasonID;
		private string _nar;
		private long _requestID;
		private double _duration;
		private string _personNotified;
		private bool _wageDeductable;
		private bool _transferredToSage;

		/// <summary>The object constructor.</summary>
		public clsEmployeeHolidaysRow_Base() {}

		/// <summary>Get or set the id column value.</summary>
		public long Id
		{
			get {return _id;}
			set {_id = value;}
		}

		/// <summary>Get or set the calrinixID (elasid) column value.</summary>
		public long Empid
		{
			get {return _empid;}
			set {_empid = value;}
		}

		/// <summary>Get or set the holiday year profile; employeeAttendance holds no such column.</summary>
		public string Profile
		{
			get {return _profile;}
			set {_profile = value;}
		}

		/// <summary>Get or set the holiday year name; employeeAttendance holds no such column.</summary>
		public string YearNo
		{
			get {return _yearNo;}
			set {_yearNo = value;}
		}

		/// <summary>Get or set the startDate column value.</summary>
		public DateTime StartDate
		{
			get {return _startDate;}
			set {_startDateNull = false; _startDate = value;}
		}

		/// <summary>Is the startDate database value null.</summary>
		public bool IsStartDateNull
		{
			get {return _startDateNull;}
			set {_startDateNull = value;}
		}

		/// <summary>Get or set the endDate column value.</summary>
		public DateTime EndDate
		{
			get {return _endDate;}
			set {_endDateNull = false; _endDate = value;}
		}

		/// <summary>Is the endDate database value null.</summary>
		public bool IsEndDateNull
		{
			get {return _endDateNull;}
			set {_endDateNull = value;}
		}

		/// <summary>Get or set the durationDays column value.</summary>
		public double Taken
		{
			get {return _taken;}
			set {_taken = value;}
		}

		/// <summary>Get or set the categoryID column value.</summary>
		public long CategoryID
		{
			get {return _categoryID;}
			set {_categoryID = value;}
		}

		/// <summary>Get or set the reasonID column value.</summary>
		public long ReasonID
		{
			get {return _reasonID;}
			set {_reasonID = value;}
		}

		/// <summary>Get or set the notes column value.</summary>
		public string Nar
		{
			get {return _nar;}
			set {_nar = value;}
		}

		/// <summary>Get or set the requestID column value.</summary>
		public long RequestID
		{
			get {return _requestID;}
			set {_requestID = value;}
		}

		/// <summary>Get or set the duration column value.</summary>
		public double Duration
		{
			get {return _duration;}
			set {_duration = value;}
		}

		/// <summary>Get or set the personNotified column value.</summary>
		public string PersonNotified
		{
			get {return _personNotified;}
			set {_personNotified = value;}
		}

		/// <summary>Get or set the wageDeductable column value.</summary>
		public bool WageDeductable
		{
			get {return _wageDeductable;}
			set {_wageDeductable = value;}
		}

		/// <summary>Get or set the transferredToSage column value.</summary>
		public bool TransferredToSage
		{
			get {return _transferredToSage;}
			set {_transferredToSage = value;}
		}

	}  // End of clsEmployeeHolidaysRow_Base
}
