// File: IUsersRow.cs
// Description: Handles one row in table 'IUsers'.

using System;
using System.Data.SqlClient;

namespace DataAccess.IUsers
{
    /// <summary>
    /// Holds the values of one IUsers row in private fields behind plain get/set properties, with
    /// no validation or database access of its own. Five value-type fields (Expires, CreateDate,
    /// SecurityLevel, ProfileId, EmployeeId) each carry a separate flag that records whether the
    /// value counts as null.
    /// </summary>
    public abstract class clsIUsersRow_Base
    {
        /// <summary>
        /// Id, Username, Password, AccountDisabled and the five permission bools have no null flag,
        /// so a fresh row reads them as 0, null or false.
        /// </summary>
        private long    _id;
        private string  _username;
        private string  _password;
        private int     _expires;
            /// <summary>
            /// Each null flag starts true, so a new row reports these five values as null until
            /// their setters run, even though the fields themselves hold 0 or DateTime.MinValue.
            /// </summary>
            private bool _expiresNull = true;
        private DateTime    _createDate;
            private bool _createDateNull = true;
        private int     _securityLevel;
            private bool _securityLevelNull = true;
        private bool    _accountDisabled;
        private long    _profileId;
            private bool _profileIdNull = true;
        private bool    _seeDirectReport;
        private bool    _seeAllSubordinates;
        private bool    _seeAllEmployees;
        private bool    _allowManagerToModifyRequests;
        private bool    _timeSheetAccess;
        private long    _employeeId;
            private bool _employeeIdNull = true;

        public clsIUsersRow_Base() {}

        public long Id { 
            get { return _id; } 
            set { _id = value; } 
        }
        
        public string Username { 
            get { return _username; } 
            set { _username = value; } 
        }
        
        public string Password { 
            get { return _password; } 
            set { _password = value; } 
        }
        
        public int Expires { 
            get { return _expires; } 
            set { 
                // Any assignment clears the flag, zero included: Expires = 0 leaves Expires at 0
                // with IsExpiresNull false, so zero is kept as a real value rather than as null.
                _expiresNull = false;
                _expires = value; 
            } 
        }
        public bool IsExpiresNull { 
            get { return _expiresNull; } 
            // Setting the flag back to true marks the value null without resetting _expires, so
            // the getter still returns the old number; only the flag tells whether a value is
            // present.
            set { _expiresNull = value; }
        }
        
        public DateTime CreateDate { 
            get { return _createDate; } 
            set { 
                // Same pattern as Expires: the setter clears _createDateNull, and IsCreateDateNull
                // can be set back independently of the stored date.
                _createDateNull = false;
                _createDate = value; 
            } 
        }
        public bool IsCreateDateNull { 
            get { return _createDateNull; } 
            set { _createDateNull = value; }
        }
        
        public int SecurityLevel { 
            get { return _securityLevel; } 
            set { 
                _securityLevelNull = false;
                _securityLevel = value; 
            } 
        }
        public bool IsSecurityLevelNull { 
            get { return _securityLevelNull; } 
            set { _securityLevelNull = value; }
        }
        
        public bool AccountDisabled { 
            get { return _accountDisabled; } 
            set { _accountDisabled = value; } 
        }
        
        public long ProfileId { 
            get { return _profileId; } 
            set { 
                _profileIdNull = false;
                _profileId = value; 
            } 
        }
        public bool IsProfileIdNull { 
            get { return _profileIdNull; } 
            set { _profileIdNull = value; }
        }
        
        public bool SeeDirectReport { 
            get { return _seeDirectReport; } 
            set { _seeDirectReport = value; } 
        }
        
        public bool SeeAllSubordinates { 
            get { return _seeAllSubordinates; } 
            set { _seeAllSubordinates = value; } 
        }
        
        public bool SeeAllEmployees { 
            get { return _seeAllEmployees; } 
            set { _seeAllEmployees = value; } 
        }
        
        public bool AllowManagerToModifyRequests { 
            get { return _allowManagerToModifyRequests; } 
            set { _allowManagerToModifyRequests = value; } 
        }
        
        public bool TimeSheetAccess { 
            get { return _timeSheetAccess; } 
            set { _timeSheetAccess = value; } 
        }
        
        public long EmployeeId { 
            get { return _employeeId; } 
            set { 
                _employeeIdNull = false;
                _employeeId = value; 
            } 
        }
        public bool IsEmployeeIdNull { 
            get { return _employeeIdNull; } 
            set { _employeeIdNull = value; }
        }
    }

    /// <summary>
    /// Concrete row type with no members of its own; it adds only a public constructor to
    /// clsIUsersRow_Base.
    /// </summary>
    public class clsIUsersRow : clsIUsersRow_Base 
    {
        public clsIUsersRow() : base() {}
    }
}
