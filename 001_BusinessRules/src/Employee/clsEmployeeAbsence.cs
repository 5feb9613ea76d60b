/*
 * Loads, edits, saves and deletes one employee absence row by its numeric id, opening and closing
 * a database connection for each call. Reads fall back to 0, false, an empty string or DateNothing
 * when the row is missing, while writes need a loaded row. Two static methods query sets of
 * absences: GetAbsences passes its query through, and CreatePlanner adds display columns and fills
 * them per row from the absence data and an employee lookup.
 */
namespace BusinessRules.Employee
{
	using System;
	using System.Data;
	using BusinessRules.Common;
	using DataAccess.Common;
	using DataAccess.Employee;

	public class clsEmployeeAbsence : clsBusinessBase
	{
		private clsEmployeeAbsenceRow _DataRow;
		private clsEmployeeAbsenceRow DataRow 
		{
			get 
			{
			if (_DataRow != null)
				return _DataRow;
			else
				return null;
			}
			set {	_DataRow = value; }
		}

		public long AbsenceID  
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.AbsenceID))
					return DataRow.AbsenceID;
				else
					return 0;
			}
			set
			{
				if (!Convert.IsDBNull(value))
					DataRow.AbsenceID = value;
				else
					DataRow.AbsenceID = 0;
			}
		}

		/// <summary>
		/// Each read builds a fresh clsEmployee from the stored employee id, so repeated reads do
		/// not share one object; the setter needs a non-null employee and copies only its Id.
		/// </summary>
		public clsEmployee Employee
		{
			get
			{
			if (DataRow != null && !Convert.IsDBNull(DataRow.Empid))
				{
					return new clsEmployee(DataRow.Empid);
				}
				else
					return null;
			}
			set 
			{_DataRow.Empid = value.Id;}
		}
		
		/// <summary>
		/// DateNothing stands for "no date" in both directions: setting it marks the column null
		/// instead of storing it, and a missing row or a stored DateNothing reads back as
		/// DateNothing.
		/// </summary>
		public DateTime DateFrom
		{
			get 
			{
				if (DataRow != null && DataRow.Datefrom != DateNothing)
					return DataRow.Datefrom;
				else
					return DateNothing;
			}
			set
			{
				if (value == DateNothing)
					DataRow.IsDatefromNull = true;
				else
					DataRow.Datefrom = value;
			}
		}

		public DateTime DateTo
		{
			get 
			{
				if (DataRow != null && DataRow.Dateto != DateNothing)
					return DataRow.Dateto;
				else
					return DateNothing;
			}
			set
			{
				if (value == DateNothing)
					DataRow.IsDatetoNull = true;
				else
					DataRow.Dateto = value;
			}
		}
		
		public double Noofdays  
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.Noofdays))
					return DataRow.Noofdays;
				else
					return 0;
			}
			set
			{
				if (!Convert.IsDBNull(value))
					DataRow.Noofdays = value;
				else
					DataRow.Noofdays = 0;
			}
		}
		
		public long CategoryID 
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.CategoryID))
					return DataRow.CategoryID;
				else
					return 0;
			}
			set
			{
				if (!Convert.IsDBNull(value))
					DataRow.CategoryID = value;
				else
					DataRow.CategoryID = 0;
			}
		}
		
		public long AbsReason
		{
			get 
			{
				// Zero and negative reasons both read as 0.
				if (DataRow != null && (DataRow.AbsReason > 0))
					return DataRow.AbsReason;
				else
					return 0;
			}
			set
			{
				if (!Convert.IsDBNull(value))
					DataRow.AbsReason = value;
				else
					DataRow.AbsReason = 0;
			}
		}
		
		public string Comments   
		{
			get 
			{
				if (DataRow != null && DataRow.Comments != null)
					return DataRow.Comments;
				else
					return string.Empty;
			}
			set {DataRow.Comments = value;}
		}
		
		public long RequestID  
		{
			get 
			{
				// As with AbsReason, any value not above 0 reads as 0.
				if (DataRow != null && (DataRow.RequestID > 0))
					return DataRow.RequestID;
				else
					return 0;
			}
			set
			{
				if (!Convert.IsDBNull(value))
					DataRow.RequestID = value;
				else
					DataRow.RequestID = 0;
			}
		}

		public bool WageDeductable 
		{
			get 
			{
				if (DataRow != null)
					return DataRow.WageDeductable;
				else
					return false;
			}
			set
			{
				if (!Convert.IsDBNull(value))
					DataRow.WageDeductable = value;
				else
					DataRow.WageDeductable = false;
			}
		}

		/// <summary>
		/// Starts true; only the id constructor clears it, when no row has that id.
		/// </summary>
		private bool _IsPersisted = true;
		public bool IsPersisted
		{
			get { return _IsPersisted; }
			set { _IsPersisted = value; }
		}

		private clsEmployeeAbsenceRow LoadDataRow(long InId)
		{
			clsBaseDB lDB = new clsBaseDB();
			try
			{
				// The id is a number, so it goes into the filter unquoted.
				return lDB.EmployeeAbsence.GetRow(" id=" + InId);

			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (lDB != null)
				{
					lDB.Close();
					lDB.Dispose();
				}
			}
		}
		
		public clsEmployeeAbsence()
		{
			try
			{
				_DataRow = new clsEmployeeAbsenceRow();
			}
			catch(System.ApplicationException ex)
			{
				throw ex;
			}

		}

		public clsEmployeeAbsence(long InId)
		{
			try
			{
				_DataRow = LoadDataRow(InId);
				if (_DataRow == null)
					_IsPersisted = false;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		public void Update(bool IsNew)
		{
			clsBaseDB lDB = new clsBaseDB();
			
			try
			{
				clsEmployeeAbsenceRow lClsEmployeeAbsenceRow;
				// An AbsenceID of 0 forces an insert even when IsNew is false, so a fresh object
				// is saved as new either way.
				if (DataRow.AbsenceID == 0 || IsNew)
				{
					lClsEmployeeAbsenceRow = lDB.EmployeeAbsence.Insert(DataRow);
				}
				else
				{
					lClsEmployeeAbsenceRow = lDB.EmployeeAbsence.Update(DataRow);
				}
				
				if(lClsEmployeeAbsenceRow == null)
				{
					throw new System.ApplicationException(this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				else
				{
					// The returned row replaces the held one, so later reads come from what the
					// data layer returned.
					DataRow = lClsEmployeeAbsenceRow;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (lDB != null)
				{
					lDB.Close();
					lDB.Dispose();
				}
			}
		}

		public void Delete()
		{
			clsBaseDB lDB = new clsBaseDB();
			
			try
			{
				// Deletes by AbsenceID, which is 0 for an object that has not been saved.
				if(!lDB.EmployeeAbsence.Delete("id=" + this.AbsenceID))
				{
					throw new System.ApplicationException(this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (lDB != null)
				{
					lDB.Close();
					lDB.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns a list of Absences for the specified employee and dates.
		/// </summary>
		public static DataTable GetAbsences( long empId, DateTime fromDt, DateTime toDt, long absenceReasonID)
		{
			// This connection is closed and disposed once the list is read, like the other calls.
			clsBaseDB lDB = new clsBaseDB();
			try
			{
				return lDB.EmployeeAbsence.GetAbsences(empId, fromDt, toDt, absenceReasonID);
			}
			finally
			{
				if (lDB != null)
				{
					lDB.Close();
					lDB.Dispose();
				}
			}
		}
		/// <summary>
		/// The connection is closed before the columns are added; the loop below works only on the
		/// in-memory DataTable and needs no connection.
		/// </summary>
		public static DataTable CreatePlanner(string empIds, DateTime startDt, DateTime endDt, long absenceReasonID)
		{
			clsBaseDB lDB = new clsBaseDB();
			DataTable _DataTable;
			try
			{
				_DataTable = lDB.EmployeeAbsence.CreatePlanner(empIds, startDt, endDt, absenceReasonID);
			}
			finally
			{
				if (lDB != null)
				{
					lDB.Close();
					lDB.Dispose();
				}
			}

			//+ add more data
			_DataTable.Columns.Add("Surname", typeof(string));
			_DataTable.Columns.Add("forename", typeof(string));
			// The added columns start as DBNull in every row; the loop fills all of them except
			// forename and Surname when the employee is not found.
			_DataTable.Columns.Add("AbsenceColumnName", typeof(int));
			_DataTable.Columns.Add("ReasonColumnName", typeof(int));
			_DataTable.Columns.Add("DurationColumnName", typeof(string));
			_DataTable.Columns.Add("EmployeeFullNameColumnName", typeof(string));
			_DataTable.Columns.Add("StartDateColumnName", typeof(DateTime));
			_DataTable.Columns.Add("EndDateColumnName", typeof(DateTime));
			_DataTable.Columns.Add("Color", typeof(int));
			
						
			foreach(DataRow row in _DataTable.Rows)
			{
				row["DurationColumnName"] = row["durationdays"];
				row["AbsenceColumnName"] = row["categoryid"];
				row["ReasonColumnName"] = row["reasonid"];
				
				// elasid holds the employee id; Convert.ToInt32 throws if it is DBNull or outside
				// the int range.
				clsEmployee employee = new clsEmployee( Convert.ToInt32(row["elasid"]) );
				if(employee.IsPersisted)
				{
					string fullName = employee.FullName;
					row["forename"] = employee.Firstname;
					row["Surname"] = employee.Surname;
					// The text is the full name, then the reason id, then the duration to two
					// decimals: reasonid 3 and durationdays 1.5 give "(3) (1.50)" after the name,
					// with number formatting following the current culture.
					row["EmployeeFullNameColumnName"] = String.Format("{0} ({1}) ({2})", fullName, row["reasonid"], decimal.Parse(row["DurationColumnName"].ToString()).ToString("N2") );
				}
				else
				{
					row["EmployeeFullNameColumnName"] = ResourceManager.Messages.MSG.UNKNOWN;
				}
				
				row["StartDateColumnName"] = Convert.ToDateTime(row["startdate"]);
				// Adding a day makes the end exclusive: an enddate of midnight Friday becomes
				// midnight Saturday, so Friday itself stays covered.
				row["EndDateColumnName"] = Convert.ToDateTime(row["enddate"]).AddDays(1);
				// Every row gets the same colour value, 255.
				row["Color"] = 255; 

			}
			
			return _DataTable;
		}
	}
}
