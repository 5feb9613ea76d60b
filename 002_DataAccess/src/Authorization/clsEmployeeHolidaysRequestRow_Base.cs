/*
 * Holds one holiday request's values in memory for the data layer. Six of the properties pair a
 * value with a boolean flag that starts true and is cleared whenever that property's setter runs,
 * so callers can tell "never set" apart from a default value such as 0 or DateTime.MinValue.
 * DurationDays, Note and Id keep no flag.
 */
using System;
using DataAccess;

namespace DataAccess.Authorization
{
	/// <summary>
	/// Represents a row from the 'EmployeeHolidaysRequest' table.
	/// </summary>
	public abstract class clsEmployeeHolidaysRequestRow_Base
	{
		
		// Constructor

		public clsEmployeeHolidaysRequestRow_Base()
		{
		}

        #region EmployeeId property
		private long _employeeId;
		/// <summary>
		/// Until EmployeeId is assigned, its getter returns 0, so IsEmployeeIdNull is the only way
		/// to tell a missing employee from an ID of 0.
		/// </summary>
		private bool _employeeIdNull = true;

		public long EmployeeId
		{
			get { return _employeeId; }
			set
			{
				_employeeIdNull = false;
				_employeeId = value;
			}
		}

		public bool IsEmployeeIdNull
		{
			get { return _employeeIdNull; }
			// Setting this back to true does not clear _employeeId, so the getter still returns
			// the last assigned value.
			set { _employeeIdNull = value; }
		}

        #endregion

        #region EndDate property
		private DateTime _endDate;
		private bool _endDateNull = true;
		
		public bool IsEndDateNull
		{
			get { return _endDateNull; }
			set { _endDateNull = value; }
		}
		
        #endregion

        #region DurationDays property

		/// <summary>
		/// With no null flag, an unset duration reads as 0.
		/// </summary>
		private Double _durationDays;
		
		public Double DurationDays
		{
			get { return _durationDays; }
			set
			{
				_durationDays = value;
			}
		}

        #endregion

        #region StartDate property
		    private DateTime _startDate;
		    private bool _startDateNull = true;
		    
		    public DateTime StartDate
		    {
			    get { return _startDate; }
			    set
			    {
				    _startDateNull = false;
				    _startDate = value;
			    }
		    }
		    
		    /// <summary>
		    /// The setter clears _endDateNull, which is declared with _endDate in the EndDate
		    /// region above rather than beside this property.
		    /// </summary>
		    public DateTime EndDate
		    {
			    get { return _endDate; }
			    set
			    {
				    _endDateNull = false;
				    _endDate = value;
			    }
		    }
		    
		    public bool IsStartDateNull
		    {
			    get { return _startDateNull; }
			    set { _startDateNull = value; }
		    }

        #endregion

        #region RequestStatusTypeId property

		private int _requestStatusTypeId;
		private bool _requestStatusTypeIdNull = true;

		public int RequestStatusTypeId
		{
			get { return _requestStatusTypeId; }
			set
			{
				_requestStatusTypeIdNull = false;
				_requestStatusTypeId = value;
			}
		}

		public bool IsRequestStatusTypeIdNull
		{
			get { return _requestStatusTypeIdNull; }
			set { _requestStatusTypeIdNull = value; }
		}

        #endregion

        #region AuthorizationGroupsId property
		private long _authorizationGroupsId;
		private bool _authorizationGroupsIdNull = true;
		
		public long AuthorizationGroupsId
		{
			get { return _authorizationGroupsId; }
			set
			{
				_authorizationGroupsIdNull = false;
				_authorizationGroupsId = value;
			}
		}
		
		public bool IsAuthorizationGroupsIdNull
		{
			get { return _authorizationGroupsIdNull; }
			set { _authorizationGroupsIdNull = value; }
		}

#endregion

        #region ManagerId property
		private long _managerId;
		private bool _managerIdNull = true;

		public long ManagerId
		{
			get { return _managerId; }
			set
			{
				_managerIdNull = false;
				_managerId = value;
			}
		}

		public bool IsManagerIdNull
		{
			get { return _managerIdNull; }
			set { _managerIdNull = value; }
		}

#endregion

        #region Note property

		/// <summary>
		/// Note is a string, so it is null until assigned.
		/// </summary>
		private string _note;
		
		public string Note
		{
			get { return _note; }
			set
			{
				
				_note = value;
			}
		}

        #endregion

        #region Id property

		/// <summary>
		/// With no null flag, an unset Id reads as 0 and cannot be told apart from a stored 0.
		/// </summary>
		private long _id;
		
		public long Id
		{
			get { return _id; }
			set
			{
				
				_id = value;
			}
		}

        #endregion
    }
}
