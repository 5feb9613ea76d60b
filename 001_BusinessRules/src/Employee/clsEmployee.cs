/*
 * Wraps one employee record row for the business layer: each property reads or writes one field of
 * a single clsEmployeeRow and maps missing values to an empty string, 0 or DateNothing on read.
 * The row comes either from the parameterless constructor, which makes a fresh row, or from the
 * key constructor, which loads it through a short-lived clsBaseDB. Update(bool) then inserts or
 * updates that row and swaps in the row the data layer returns. Static helpers work without an
 * instance: LoadDDL fills a web drop-down from employee rows, and GetCurrentHolidayYearNo picks a
 * holiday-year source from the employee's holiday profile.
 */
using BusinessRules.Common;
using DataAccess.Employee;
using DataAccess.Common;
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient; 

namespace BusinessRules.Employee
{
	/// <summary>
	/// Instance state is just _DataRow and _IsPersisted; every property goes through DataRow, so
	/// getters tolerate a missing row but setters need one to be present.
	/// </summary>
	public class clsEmployee : BusinessRules.Common.clsBusinessBase
	{
        /// <summary>
        /// Starts true, so an instance from the parameterless constructor also reports true; only
        /// the key constructor clears it, when its lookup finds no row.
        /// </summary>
        private bool _IsPersisted = true;

        private clsEmployeeRow _DataRow;
        /// <summary>
        /// Null after the key constructor finds no row; getters then fall back to defaults, while
        /// setters dereference it and so require a row.
        /// </summary>
        private clsEmployeeRow DataRow
        {
            get
            {
                if (_DataRow == null)
                {
                    
                }
                else
                {
                    return this._DataRow;
                }
                return null;
            }
            set
            {
                // Assigns only when a different row instance is given; passing the current row
                // changes nothing.
                if (value != this._DataRow)
                {
                    this._DataRow = value;
                }
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public string EmployeeId
        {
            get
            {
                if (DataRow !=null && !Convert.IsDBNull(DataRow.empid))
                {
                    return DataRow.empid;
                }
                return string.Empty;
            }
            set
            {
                if (!Convert.IsDBNull(value ))
                {
                    DataRow.empid = value ;
                }
                else
                    DataRow .empid = string .Empty;
            }
        }

        /// <summary>
        /// Long
        /// </summary>
        public Int64 Id
        {
            get
            {
                // Ids of zero or below read as 0, the same as a missing row, so 0 is the only "no
                // id" value callers see.
                if (DataRow != null && DataRow.id > 0)
                {
                    return DataRow.id;
                }
                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.id = value;
                }
                else
                    DataRow.id = 0;
            }
        }

        /// <summary>
        /// Long
        /// </summary>
        public Int64 RequestGroupId
        {
            get
            {
                // Unlike Id, the stored value is returned as is, negatives included; only a
                // missing row gives 0.
                if (DataRow != null)
                {
                    return DataRow.requestGroupId;
                }
                return 0;
            }
            set
            {
                // Writes straight through without comparing to the current value first.
                DataRow.requestGroupId = value;
                
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public string Surname
        {
            get
            {
                if (DataRow !=null && DataRow.surname !=null)
                {
                    return DataRow.surname;
                }
                return string.Empty;
            }
            set
            {
                // Compares before writing, so assigning the current value leaves the row field
                // untouched; Firstname, MiddleNames, Initials, NIno and the passport and visa
                // fields follow the same pattern.
                if (value != DataRow.surname)
                {
                    DataRow.surname = value;
                    
                }
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public string Firstname
        {
            get
            {
                if (DataRow !=null && DataRow.firstname !=null)
                {
                    return DataRow.firstname;
                }
                return string.Empty;
            }
            set
            {
                if (value != DataRow.firstname)
                {
                    DataRow.firstname = value;
                    
                }
            }
        }

        /// <summary>
        /// Readonly
        /// </summary>
        public string FullName
        {
            get
            {
                // Joins first name and surname with one space, skipping null parts: firstname
                // "Ann" and surname "Lee" give "Ann Lee"; a null firstname gives "Lee" with no
                // leading space; a null surname gives "Ann " with the space kept.
                System.Text.StringBuilder s = new System.Text.StringBuilder();

                if (DataRow !=null && DataRow.firstname != null)
                {
                    s.Append(DataRow.firstname);
                }
                // The separator depends only on whether something was already appended, not on
                // whether a surname follows.
                if (s.Length > 0)
                {
                    s.Append(" ");
                }
                if (DataRow != null && DataRow.surname != null)
                {
                    s.Append(DataRow.surname);
                }
                return s.ToString();
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public string MiddleNames
        {
            get
            {
                // MiddleNames is backed by the otherNames field.
                if (DataRow != null && DataRow.otherNames != null )
                {
                    return DataRow.otherNames;
                }
                return string.Empty;
            }
            set
            {
                if (value != DataRow.otherNames)
                {
                    DataRow.otherNames = value;
                    
                }
            }
        }

       
       

        /// <summary>
        /// string
        /// </summary>
        public string Initials
        {
            get
            {
                if (DataRow != null && DataRow.initials!=null )
                {
                    return DataRow.initials;
                }
                return string.Empty;
            }
            set
            {
                if (value != DataRow.initials)
                {
                    DataRow.initials = value;
                    
                }
            }
        }
       

        /// <summary>
        /// Long
        /// </summary>
        public Int64 Title
        {
            get
            {
                // Codes at or below zero read as 0; Status, Nationality, Ethnic and Religion use
                // the same rule.
                if (DataRow !=null && DataRow.title >0)
                {
                    return DataRow.title;
                }
                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.title = value;
                }
                else
                    DataRow.title = 0;
            }
        }

       
       

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime Dob
        {
            get
            {
                // DateNothing means "no date" in both directions: a stored date equal to it reads
                // back as DateNothing, and setting it marks the column null instead of writing a
                // date.
                if (DataRow != null && DataRow.Dob !=  DateNothing)
                {
                    return DataRow.Dob;
                }
                return DateNothing;
            }
            set
            {
                if (value ==DateNothing)
                {
                    DataRow.IsDobNull = true;
                }
                else 
                    DataRow.Dob = value;
            }
        }

       
       
       

        /// <summary>
        /// long
        /// </summary>
        public Int64 Status
        {
            get
            {
                if (DataRow != null && DataRow.status >0)
                {
                    return DataRow.status;
                }
                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.status = value;
                }
                else
                    DataRow.status = 0;
            }
        }

       

       

        /// <summary>
        /// Boolean
        /// </summary>
        public bool Sex
        {
            get
            {
                // True only when a row exists and the stored flag is true; a missing row reads
                // false.
                if (DataRow != null && !Convert.IsDBNull(DataRow.sex) && DataRow.sex==true)
                {
                    return true ;
                }
                return false;
            }
            set
            {
                if (value != DataRow.sex)
                {
                    DataRow.sex = value;
                    
                }
            }
        }

       

        /// <summary>
        /// string
        /// </summary>
        public string NIno
        {
            get
            {
                if (DataRow !=null && DataRow.nIno !=null)
                {
                    return DataRow.nIno;
                }
                return string .Empty ;
            }
            set
            {
                if (value != DataRow.nIno)
                {
                    DataRow.nIno = value;
                    
                }
            }
        }

        /// <summary>
        /// Boolean
        /// </summary>
        public bool Disabled
        {
            get
            {
                if (DataRow != null && !Convert.IsDBNull(DataRow.disabled) && DataRow.disabled==true)
                {
                    return true ;
                }
                return false;
            }
            set
            {
                // Same read rule as Sex, and the setter writes only when the value changes.
                if (value != DataRow.disabled)
                {
                    DataRow.disabled = value;
                    
                }
            }
        }

        /// <summary>
        /// long
        /// </summary>
        public Int64 Nationality
        {
            get
            {
                if (DataRow !=null && DataRow.nationality >0)
                {
                    return DataRow.nationality;
                }
                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.nationality = value;
                }
                else
                    DataRow.nationality = 0;
            }
        }

        /// <summary>
        /// Long
        /// </summary>
        public Int64 Ethnic
        {
            get
            {
                if (DataRow != null && DataRow.ethnic >0)
                {
                    return DataRow.ethnic;
                }
                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.ethnic = value;
                }
                else
                    DataRow.ethnic = 0;
            }
        }

        /// <summary>
        /// Long
        /// </summary>
        public Int64 Religion
        {
            get
            {
                if (DataRow != null && DataRow.religion >0)
                {
                    return DataRow.religion;
                }
                return 0;
            }
            set
            {
                if (!Convert.IsDBNull(value))
                {
                    DataRow.religion = value;
                }
                else
                    DataRow.religion = 0;
            }
        }

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime Dateemploy
        {
            get
            {
                if (DataRow !=null && DataRow.Dateemploy !=DateNothing)
                {
                    return DataRow.Dateemploy;
                }
                // Same DateNothing handling as Dob, using the IsDateemployNull flag.
                return DateNothing;
            }
            set
            {
                if (value ==DateNothing)
                {
                    DataRow.IsDateemployNull = true;
                }
                else 
                    DataRow.Dateemploy =  value;
                
            }
        }

        /// <summary>
        /// Short 
        /// </summary>
        public short SecLevel
        {
            get
            {
                // Returns the stored level whenever a row exists; only a missing row gives 0.
                if (DataRow !=null && !Convert .IsDBNull (DataRow.SecLevel    ))
                {
                    return DataRow.SecLevel;
                }
                return 0;
            }
            set
            {
                if (! Convert .IsDBNull (value))
                {
                    DataRow.SecLevel = value;
                }
                else
                    DataRow.SecLevel = 0;
            }
        }

        /// <summary>
        /// string 
        /// </summary>
        public string KnownAs
        {
            get
            {
                if (DataRow !=null && DataRow.knownAs !=null)
                {
                    return DataRow.knownAs;
                }
                return string .Empty ;
            }
            set
            {
                // Assigned without comparison; a null written here still reads back as an empty
                // string, as with PayrollID and PayrollCompany.
                DataRow.knownAs = value;
            }
        }

        /// <summary>
        /// string 
        /// </summary>
        public string PayrollID
        {
            get
            {
                if (DataRow !=null && DataRow.payrollID !=null)
                {
                    return DataRow.payrollID;
                }
                return string .Empty ;
            }
            set
            {
                DataRow.payrollID = value;
            }
        }

        /// <summary>
        /// string 
        /// </summary>
        public string PayrollCompany
        {
            get
            {
                if (DataRow !=null && DataRow.payrollCompany !=null)
                {
                    return DataRow.payrollCompany;
                }
                return string .Empty ;
            }
            set
            {
                DataRow.payrollCompany = value;
            }
        }

        /// <summary>
        /// string
        /// </summary>
        public string PassportNumber
        {
            get
            {
                // PassportNumber is backed by the Passport field.
                if (DataRow != null && DataRow.Passport != null)
                {
                    return DataRow.Passport;
                }
                return string.Empty;
            }
            set
            {
                if (value != DataRow.Passport)
                {
                    DataRow.Passport = value;
                    
                }
            }
        }
        /// <summary>
        /// string
        /// </summary>
        public string VisaNumber
        {
            get
            {
                // VisaNumber is backed by the WorkPermit field.
                if (DataRow != null && DataRow.WorkPermit != null)
                {
                    return DataRow.WorkPermit;
                }
                return string.Empty;
            }
            set
            {
                if (value != DataRow.WorkPermit)
                {
                    DataRow.WorkPermit = value;

                }
            }
        }

        /// <summary>
        /// Settable by callers; within this class only the key constructor writes it. Update does
        /// not read it, because callers choose insert or update through its IsNew argument.
        /// </summary>
        public Boolean IsPersisted
        {
            get { return _IsPersisted; }
            set { _IsPersisted = value; }
        }

        public string Coemail = "";


        /// <summary>
        /// Builds the GetRow filter from the key, for example " id=42"; the clsBaseDB is closed and
        /// disposed in finally whether the lookup returns or throws, so each call uses its own data
        /// access object.
        /// </summary>
        private clsEmployeeRow LoadDataRow(Int64 InEmployeeId)
        {
            clsBaseDB DAL = new clsBaseDB();
            try
            {
                return DAL.Employee.GetRow(" id=" + InEmployeeId);
            }
            catch(Exception ex)
            {
                throw(ex);
            }
            finally
            {
                if(DAL != null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
            }
        }
		
		/// <summary>
		/// Create new (with just default values)
		/// </summary>
		public clsEmployee()
		{
            try
            {
                // A blank row lets setters run straight away.
                _DataRow = new clsEmployeeRow();
            }
            catch (ApplicationException aex)
            {
                throw(aex);
            }
		}

		/// <summary>
		/// Get by primary key
		/// </summary>
		/// <param name="InEmployeeId"></param>
		public clsEmployee(Int64  InEmployeeId)
		{
            // A missing employee leaves _DataRow null and IsPersisted false, so getters return
            // their defaults.
            _DataRow = LoadDataRow(InEmployeeId);
            if (_DataRow == null)
            {
                _IsPersisted = false;
            }            
        }
		/// <summary>
		/// Writes the current clsEmployee to the database.  If IsNew is set
		/// then an insert is done otherwise an update is done.
		/// </summary>
		public void Update(bool IsNew)
		{
            clsBaseDB DAL = new clsBaseDB();
			try
			{

                clsEmployeeRow RetRow;

                // IsNew picks Insert or Update; either way the current DataRow is what gets sent.
                if (IsNew)
                {
                    RetRow = DAL.Employee.Insert(DataRow);
                }
                else
                {
                    RetRow= DAL.Employee.Update(DataRow);
                }
            
                // A null result from the data layer becomes an ApplicationException whose message
                // is the type and method name, for example "clsEmployee.Update".
                if (RetRow==null)
                    throw(new ApplicationException(GetType().Name +"."+System.Reflection.MethodInfo.GetCurrentMethod().Name ));

                // Replacing DataRow with the returned row makes later reads reflect what the data
                // layer handed back rather than the row that was sent.
                DataRow = RetRow;
			}
			catch(Exception ex)
			{
				throw(ex);
			}
			finally
			{
                if(DAL != null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
			}
		}

        public static void LoadDDL(System.Web.UI.WebControls.DropDownList DDL, int InDefault, string InWhere, bool InAddEmpty)
        {
            clsBaseDB DAL = new clsBaseDB();
            try
            {
                // Rebuilds the list from scratch: existing items are cleared, then an optional "-
                // N/A     -" entry with value "0" goes first, then one item per employee row
                // matching InWhere, ordered by Surname.
                DDL.Items.Clear();
                if (InAddEmpty)
                {
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem("-     N/A     -", "0"));
                }

                foreach (clsEmployeeRow dataRow in DAL.Employee.GetAsArray(InWhere, "Surname"))
                {

                    // Item text is surname then first name, for example "Lee Ann"; the item value
                    // is empid.
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem(dataRow.surname + " " + dataRow.firstname, dataRow.empid.ToString()));
                    // The default is matched by comparing strings, so InDefault 42 matches empid
                    // "42" but not "042"; if several items match, the last one stays selected.
                    if (dataRow.empid.ToString() == InDefault.ToString())
                    {
                        DDL.SelectedIndex = DDL.Items.Count - 1;
                    }
                }
            }
            finally
            {
                if (DAL != null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
            }
        }

        /// <summary>
        /// Retrieves data about all HR employees 
        /// </summary>
        /// <returns></returns>
        public static List<string> GetHRList()
        {
            
            List<string> retList = new List<string>();

            DataTable dt = clsEmployeeDB.GetHRList();

            foreach (System.Data.DataRow dr in dt.Rows)
            {
            }

            return retList;

        }


        public static string GetCurrentHolidayYearNo(Int64 empId)
        {
            clsEmployeeDB emplDB = new clsEmployeeDB();
            string res = "";
            string holidayProfile = emplDB.GetCurrentHolidayProfile(empId);

            // An empty profile gives an empty result without any further lookup.
            if (holidayProfile != "")
            {
                // Upper-casing makes the match case-insensitive, so "Birthday" takes the BIRTHDAY
                // branch, while the profile is passed on in its original case.
                switch (holidayProfile.ToUpper())
                {
                    // These three profiles are resolved per employee, so empId goes along with the
                    // profile.
                    case "ANY DATE":
                    case "START DATE":
                    case "BIRTHDAY":
                        clsEmployeeHolidayYears empHoliday = new clsEmployeeHolidayYears();
                        res = empHoliday.GetCurrentHolidayYearNo(empId, holidayProfile);
                        break;
                    // Any other profile is resolved by clsValidHolidayYear from the profile alone,
                    // without the employee id.
                    default:
                        BusinessRules.SystemTables.clsValidHolidayYear validHolidayYears = new BusinessRules.SystemTables.clsValidHolidayYear();
                        res = validHolidayYears.GetCurrentHolidayYearNo(holidayProfile);
                        break;
                }
            }

            return res;
           
        }

	}
}
