/*
 * Holds one employee's values as public fields filled by the mapping code, plus two dates and a
 * short that each carry a separate null flag. The Dob, Dateemploy and SecLevel setters clear their
 * flag, while writing the raw field directly leaves the flag set. Code that must know whether a
 * value was loaded has to go through the properties.
 */
using System;
using DataAccess.Common;

namespace DataAccess.Employee
{	
	/// <summary>
	/// Base class for an Employee record.
	/// </summary>
	[Serializable()]
	public abstract class clsEmployeeRow_Base
	{
		#region Public Instance Fields
		public long id;
		/// <summary>
		/// empid starts as an empty string, not null, so a row whose employee id was never set
		/// still yields a usable string.
		/// </summary>
		public string empid = string.Empty;
		public string surname;
		public string firstname;
		public string otherNames;
		public string initials;
		public long title;
		public System.DateTime _dob;
		public long status;
		public string nIno;
		public bool sex = true;//assumes male
		public bool disabled;
		public long maritialStatus; 
		public long nationality;
		public long ethnic;
		public long religion;
		public System.DateTime _dateemploy;
		public short _secLevel;
		public string knownAs;
		public string payrollID;
		public string payrollCompany;
		public bool validContract;
        public string EmployeeNoticePeriod;
        public string Passport;
        public string WorkPermit;
        public long requestGroupId;
        #endregion

        #region Null flag fields
        /// <summary>
        /// The flags start true, so a new row reports all three values as null until a property
        /// setter runs; meanwhile the raw fields hold default(DateTime) or 0.
        /// </summary>
        public bool _dobNull = true;
        public bool _dateemployNull = true;
        public bool _secLevelNull = true;
        #endregion

        #region Default ( Empty ) Class Constructor
        /// <summary>
        /// Create a new clsEmployeeRow object filled with default or start up values.
        /// </summary>
        public clsEmployeeRow_Base()
        {
        }
        #endregion // End of Default ( Empty ) Class Constructor

        #region public properties
        public System.DateTime Dob
        {
            get { return _dob; }
            set
            {
                _dobNull = false;
                _dob = value;
            }
        }

        /// <summary>
        /// Setting this to true marks Dob as null without clearing the stored date; setting it to
        /// false makes the default date count as a real value.
        /// </summary>
        public bool IsDobNull
        {
            get { return _dobNull; }
            set { _dobNull = value; }
        }

        public System.DateTime Dateemploy
        {
            get { return _dateemploy; }
            set
            {
                _dateemployNull = false;
                _dateemploy = value;
            }
        }

        public bool IsDateemployNull
        {
            get { return _dateemployNull; }
            set { _dateemployNull = value; }
        }

        public short SecLevel
        {
            get { return _secLevel; }
            set
            {
                _secLevelNull = false;
                _secLevel = value;
            }
        }

        public bool IsSecLevelNull
        {
            get { return _secLevelNull; }
            set { _secLevelNull = value; }
        }

        #endregion
        }
}
