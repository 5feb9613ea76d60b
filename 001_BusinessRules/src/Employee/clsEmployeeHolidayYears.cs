using System;
using System.Data;
using BusinessRules.Common;
using DataAccess.Common;
using DataAccess.Employee;

namespace BusinessRules.Employee {
    /// <summary>
    /// The wrapped class
    /// </summary>
    public class clsEmployeeHolidayYears : clsBusinessBase
    {

        private DataAccess.Employee.clsEmployeeHolidayYearsRow _DataRow;

        private DataAccess.Employee.clsEmployeeHolidayYearsRow DataRow
        {
          get {
            if (_DataRow != null)
            {
              return _DataRow;
            }

            return null;
          }

          set { _DataRow = value; }
        }

        //Employee part of key
        public clsEmployee Employee
        {
            get
            {
                // An Empid of zero or less counts as no employee, so the getter returns null
                // rather than an employee with an empty key.
                if (DataRow != null && Convert.ToInt32(DataRow.Empid) > 0)
                {
                    return new clsEmployee(DataRow.Empid);
                }
                return null;
            }
            set
            {
                // Setters write straight to the row; the key constructor gives a missing record a
                // new empty row.
                DataRow.Empid = value.Id;
            }
        }

        public BusinessRules.SystemTables.clsValidHolidayYear ValidHolidayYear
        {
            get
            {
                if (DataRow != null && DataRow.Profile != null && DataRow.YearNo != null)
                {
                    return new BusinessRules.SystemTables.clsValidHolidayYear(DataRow.Profile, DataRow.YearNo);
                }
                return null; 
            }

            set
            {
                DataRow.Profile = value.Profile.Keyfield;
                DataRow.YearNo = value.YearNo; 
            }
        
        }
        /// <summary>
        /// Allowed holiday for this year
        /// </summary>
        public double Entitlement
        {
            get
            {
                // A missing allowance reads as 0, so an empty field and a real zero look the same
                // to callers.
                if (DataRow != null && ! Convert.IsDBNull(DataRow.Entitlement))
                {
                    return DataRow.Entitlement;
                }
                return 0;
            }
            set
            {
                // A double is never DBNull, so this test always passes and the else branch never
                // runs.
                if (!Convert.IsDBNull(value))
                {
                    DataRow.Entitlement = value;
                }
                else
                {
                    DataRow.Entitlement = 0; 
                }
            }
        }

        /// <summary>
        /// The amount carried over from the previous year
        /// </summary>
        public double PrevYear
        {
            get
            {
                if (DataRow != null &&  ! Convert.IsDBNull(DataRow.PrevYear))
                {
                    return DataRow.PrevYear;
                }
                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.PrevYear = value;
                }
                else
                {
                    DataRow.PrevYear = 0; 
                }
            }
        }

        public String Notes
        {
            get
            {
                if (DataRow != null && DataRow.Notes != null)
                {
                    return DataRow.Notes;
                }

                return string.Empty;
            }
            set
            {
                DataRow.Notes = value;
            }

        }
        /// <summary>
        /// True go the year is open
        /// </summary>
        public bool Open
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.Open))
                {
                    return (bool)DataRow.Open;
                }
                return false;
            }
            set
            {
                DataRow.Open = value;
            }
        }

        /// <summary>
        /// Start Date of the holiday year
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // DateNothing stands for "no date"; writing it sets the column to null instead of
                // storing the marker value.
                if (DataRow != null && DataRow.StartDate != DateNothing)
                {
                    return (DateTime)DataRow.StartDate;
                }
                return DateNothing;
            }
            set
            {

                if (value == DateNothing)
                {
                    DataRow.IsStartDateNull = true;
                }
                else
                {
                    DataRow.StartDate = value;
                }
            }

        } // end of StartDate

        /// <summary>
        /// The End date of the holiday year
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                if (DataRow != null && DataRow.EndDate != DateNothing)
                {
                    return DataRow.EndDate;
                }
                return DateNothing;
            }
            set
            {
                if (value == DateNothing)
                {
                    DataRow.IsEndDateNull = true;
                }
                else
                {
                    DataRow.EndDate = value;
                }
            }
        }

        /// <summary>
        /// False if we need to create this file
        /// </summary>
        private bool _IsPersisted = true;

        /// <summary>
        /// False if we are using a new file
        /// </summary>
        public bool IsPersisted
        {
            get
            {
                return _IsPersisted;
            }
            set { _IsPersisted = value; }
        }

        /// <summary>
        /// Reads the record for the employee, profile and year
        /// </summary>
        private clsEmployeeHolidayYearsRow LoadDataRow(long InEmployeeId, string InProfile, string InYearNo)
        {
            clsBaseDB db = new clsBaseDB();

            try
            {
                // A null profile drops the profile condition, so the lookup then matches on
                // employee and year name only and takes whatever row GetRow returns first.
                string profileClause = InProfile == null ? "" : "Profile='" + db.odbcString(InProfile) + "' AND ";
                // Profile and year name go through odbcString before being put inside quotes; the
                // employee id is numeric and is added as it is.
                return db.EmployeeHolidayYears.GetRow("CalrinixID=" + InEmployeeId + " AND " + profileClause + "Name='" + db.odbcString(InYearNo) + "'");
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public clsEmployeeHolidayYears()
        {
            ///Create a new blank one
            try
            {
                _DataRow = new clsEmployeeHolidayYearsRow();
            }
            catch (ApplicationException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Constructor5 key=Keyfield
        /// </summary>
        /// <param name="InEmployeeId">primary part of the key</param>
        public clsEmployeeHolidayYears(long InEmployeeId, string InProfile, string InYearNo)
        {

            // Create the connection
            try
            {
                // A null row here means no record exists yet, so IsPersisted is set false, a new
                // empty row takes its place, and the first save must pass IsNew as true.
                _DataRow = LoadDataRow(InEmployeeId, InProfile, InYearNo);
                //Check if this record exists
                if (_DataRow == null)
                {
                    _IsPersisted = false;  // we need a create! method to save this for the first time
                    _DataRow = new clsEmployeeHolidayYearsRow();
                }
            }
            catch (ApplicationException e)
            {
                throw e;
            }


        } // end of constructor 5

        /// <summary>
        /// Insert or update the record as required. 
        /// </summary>
        /// Must be called !!
        public void Update(bool IsNew)
        {

            clsBaseDB db = new clsBaseDB();

            try
            {
                //The method returns the new record after it is saved
                clsEmployeeHolidayYearsRow x; 
                if (IsNew)
                {
                    x = db.EmployeeHolidayYears.Insert(DataRow);
                }
                else
                {
                    x = db.EmployeeHolidayYears.Update(DataRow);
                }

                if (x == null)
                {
                    //shouldn't come here as an ApplicationException will be thrown earlier
                    throw new ApplicationException(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }

                // Keeps the row as returned by the database so values it filled in during the save
                // show up in later reads.
                DataRow = x;// store it 

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                }
            }
        }


        /// <summary>
        /// Delete the record
        /// </summary>

        public void Delete()
        {
            clsBaseDB db = new clsBaseDB();

            try
            {
                // Builds its key from the Employee and ValidHolidayYear properties, so it throws a
                // null reference if either is unset.
                if (!(db.EmployeeHolidayYears.Delete("CalrinixID=" + Employee.EmployeeId + " AND Profile='" + db.odbcString(ValidHolidayYear.Profile.Keyfield) + "' AND Name='" + db.odbcString(ValidHolidayYear.YearNo) + "'")))
                {
                    //shouldn't come here as an exception will be thrown on an error
                    throw new ApplicationException(GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                }

            }
        }

        /// <summary>
        /// Returns an empty string when the reader has no row, so callers must treat "" as "no
        /// current year".
        /// </summary>
        public string GetCurrentHolidayYearNo(long empId, string profile)
        {
            clsEmployeeHolidayYearsDB cls = new clsEmployeeHolidayYearsDB();
            IDataReader reader = cls.GetCurrentHolidayYearNo(empId, profile); 

            string yearNo = ""; 

            if (reader.Read())
            {
                yearNo = reader.GetString(0); 
            }

            reader.Close();
            return yearNo; 
        }

    } // end of class

    public class clsEmployeeHolidayYearsSet
    {
        private long _EmployeeId;
        private string _OrderBy;

        public long EmployeeId
        {
            get { return _EmployeeId; }
            set { _EmployeeId = value; }
        }

        public string OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }

        #region Where

        private string GetOrderBy()
        {
            return _OrderBy;
        }

        private string GetWhere()
        {
            string _SQLWhere = string.Empty;

            // A long is never DBNull; the real filter is the non-zero check, and an id of 0 lists
            // every employee's years.
            if (!Convert.IsDBNull(_EmployeeId) && _EmployeeId != 0)
            {
                if (_SQLWhere.Length > 0)
                {
                    _SQLWhere = _SQLWhere + " AND ";
                }

                _SQLWhere = _SQLWhere + "CalrinixID=" + _EmployeeId;
            }

            return _SQLWhere;
        }

        #endregion Where

        /// <summary>
        /// Returns the records in a DataTable
        /// </summary>
        public DataTable CreateTable()
        {
            clsBaseDB db = new clsBaseDB();

            try
            {
                return db.EmployeeHolidayYears.GetAsDataTable(GetWhere(), GetOrderBy());

            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                }
            }

        }

        public void LoadDDL(System.Web.UI.WebControls.DropDownList DDL, string InDefault)
        {
            clsBaseDB db = new clsBaseDB();

            try
            {
                DDL.Items.Clear();
                //
                // get today date excluding the time part
                //
                DateTime today = DateTime.Today;
                clsBusinessBase businessBase = new clsBusinessBase();
                BusinessRules.SystemTables.clsValidHolidayYear validYear = null;

                foreach (DataAccess.Employee.clsEmployeeHolidayYearsRow dr in db.EmployeeHolidayYears.GetAsArray(GetWhere(), GetOrderBy()))
                {

                    //
                    // Add the value as the 'PrimaryKey' in hidden fields - values and text.
                    //
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem(dr.Profile + "/" + dr.YearNo, dr.Profile + "/" + dr.YearNo));

                    // non standard profiles take their dates from the valid holiday year
                    if (!businessBase.IsStandardProfile(dr.Profile))
                    {
                        validYear = new BusinessRules.SystemTables.clsValidHolidayYear(dr.Profile, dr.YearNo);
                        if (validYear != null)
                        {
                            // Only the loaded row objects are changed; nothing is saved back, so
                            // the new dates affect only the selection below.
                            dr.StartDate = validYear.StartDate;
                            dr.EndDate = validYear.EndDate;
                        }
                    }
                    //
                    // select the current year or current tender year
                    //
                    if (dr.YearNo == InDefault || dr.StartDate <= today && dr.EndDate >= today)
                    {
                        DDL.SelectedIndex = DDL.Items.Count - 1;
                        
                    }
                }
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                }
            }
        }

    }

}
