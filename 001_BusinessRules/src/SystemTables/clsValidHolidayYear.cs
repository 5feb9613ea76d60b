/*
 * Holds one holiday year record, keyed by profile and year number, as a clsValidHolidayYearRow and
 * exposes its columns as properties. Constructors either start a fresh row or load one by profile
 * and year, optionally for an employee. When a load finds nothing, the row is null and IsPersisted
 * turns false. Update inserts or updates the row and replaces it with the row the database
 * returns, while Delete removes the record matching the current Profile keyfield and YearNo. Every
 * database method opens its own clsBaseDB and closes and disposes it in finally.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using DataAccess.Common;
using DataAccess.SystemTables;
using BusinessRules.Common;

namespace BusinessRules.SystemTables
{
	public class clsValidHolidayYear : clsBusinessBase
	{
		/// <summary>
		/// Starts true and is set false only by a load constructor that finds no row. The default
		/// constructor leaves it true.
		/// </summary>
		private bool _IsPersisted = true; 

		#region "Variable Declarations"
		#endregion

		#region "Properties"
		private clsValidHolidayYearRow _DataRow;
		private clsValidHolidayYearRow DataRow
		{
			get
			{
				if(_DataRow != null)
				{
					return _DataRow;
				}
				return null;
			}
			set
			{
				_DataRow = value;
			}
		}

		/// <summary>
		/// IsStandardProfile, from the base class, decides the shape returned. A standard profile
		/// comes back as a clsValidTable with only Keyfield set; any other is looked up in the
		/// ValidHolidayYearProfiles table. The setter stores only value.Keyfield, so it needs a
		/// non-null value and a loaded row.
		/// </summary>
		public clsValidTable Profile
		{
			get
			{
				if(DataRow != null && DataRow.Profile != null)
				{
					// Handle old style profiles
					if(IsStandardProfile(DataRow.Profile))
					{
						clsValidTable obj = new clsValidTable();
						obj.Keyfield = DataRow.Profile;
						return obj;
					}
					else
					{
						return new clsValidTable(clsValidTableName.Values.ValidHolidayYearProfiles.ToString(), DataRow.Profile);
					}
				}
				return null;
			}
			set
			{
				DataRow.Profile = value.Keyfield;
			}
		}

		/// <summary>
		/// A missing row or a null YearNo reads as the empty string, never as null.
		/// </summary>
		public string YearNo
		{
			get
			{
				if(DataRow != null && DataRow.YearNo != null)
				{
					return DataRow.YearNo;
				}
				return string.Empty;
			}
			set
			{
				DataRow.YearNo = value;
			}
		}

		/// <summary>
		/// DateNothing stands for "no date" in both directions. Reading from a missing row gives
		/// DateNothing, and assigning DateNothing marks the column null instead of storing the
		/// value.
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				if(DataRow != null && DataRow.StartDate != DateNothing)
				{
					return DataRow.StartDate;
				}
				return DateNothing;
			}
			set
			{
				if(value == DateNothing)
				{
					DataRow.IsStartDateNull = true;
				}
				else
				{
					DataRow.StartDate = value;
				}
			}
		}

		/// <summary>
		/// Follows the same DateNothing rule as StartDate.
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				if(DataRow != null && DataRow.EndDate != DateNothing)
				{
					return DataRow.EndDate;
				}
				return DateNothing;
			}
			set
			{
				if(value == DateNothing)
				{
					DataRow.IsEndDateNull = true;
				}
				else
				{
					DataRow.EndDate = value;
				}
			}
		}

		public bool IsPersisted
		{
			get { return this._IsPersisted; }
			set {this._IsPersisted = value;}
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// Gives the property setters a row to write into before Update(true) inserts it.
		/// </summary>
		public clsValidHolidayYear()
		{
			// Default ctor
			try
			{
				// Create a base row
				_DataRow = new clsValidHolidayYearRow();
			}
			catch (ApplicationException ex)
			{
				throw ex;
			}
		}

		public clsValidHolidayYear(string InProfile, string InYearNo)
		{
			// Load ctor
			try
			{
				// Load the data row
				_DataRow = this.LoadDataRow(InProfile, InYearNo);
				if(_DataRow == null)
				{
					_IsPersisted = false;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private clsValidHolidayYearRow LoadDataRow(string InProfile, string InYearNo)
		{
			clsBaseDB objBaseDB = new clsBaseDB();

			try
			{
				// Both values pass through odbcString before being placed inside quotes in the
				// filter text. A null result is what the load constructor treats as not found.
				return objBaseDB.ValidHolidayYear.GetRow("Profile='" + objBaseDB.odbcString(InProfile) + "' AND YearNo='" + objBaseDB.odbcString(InYearNo) + "'");
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (objBaseDB != null) 
				{
					objBaseDB.Close();
					objBaseDB.Dispose();
				}
			}
		}
		/// <summary>
		/// Load ctor
		/// </summary>
		public clsValidHolidayYear(long employeeID, string InProfile, string InYearNo)
		{
			// Load the data row
			try
			{
				_DataRow = LoadDataRow(employeeID, InProfile, InYearNo);
				if(_DataRow == null)
				{
					_IsPersisted = false;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Loader function.
		/// </summary>
		private clsValidHolidayYearRow LoadDataRow(long employeeID, string InProfile, string InYearNo)
		{
			// Loader
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				// This overload passes the employee id and the odbcString forms of profile and
				// year to a GetRow overload instead of building filter text.
				return objBaseDB.ValidHolidayYear.GetRow(employeeID, objBaseDB.odbcString(InProfile), objBaseDB.odbcString(InYearNo));
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (objBaseDB != null) 
				{
					objBaseDB.Close();
					objBaseDB.Dispose();
				}
			}
		}

		/// <summary>
		/// Create or update
		/// </summary>
		public void Update(bool IsNew)
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				clsValidHolidayYearRow RowToBeStored;
				// The caller's IsNew flag alone picks Insert or Update; IsPersisted is not
				// consulted.
				if(IsNew)
				{
					RowToBeStored = objBaseDB.ValidHolidayYear.Insert(DataRow);
				}
				else
				{
					RowToBeStored = objBaseDB.ValidHolidayYear.Update(DataRow);
				}
				if(RowToBeStored == null)
				{
					// A null result throws with a message built from the runtime type name and the
					// method name, for example clsValidHolidayYear.Update.
					throw new ApplicationException(this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);				
				}
				else
				{
					// Update this row with the row returned to ensure data intergrity
					DataRow = RowToBeStored;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (objBaseDB != null) 
				{
					objBaseDB.Close();
					objBaseDB.Dispose();
				}
			}
		}

		/// <summary>
		/// Deleter
		/// </summary>
		public void Delete()
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				// Deletes by the current Profile keyfield and YearNo, so Profile must be non-null.
				// A false return from Delete throws in the same way as Update.
				if(!objBaseDB.ValidHolidayYear.Delete("Profile='" + objBaseDB.odbcString(Profile.Keyfield) + "' AND YearNo='" + objBaseDB.odbcString(YearNo) + "'"))
				{
					throw new ApplicationException(this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);				
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (objBaseDB != null) 
				{
					objBaseDB.Close();
					objBaseDB.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Reads no instance state and uses a clsValidHolidayYearDB directly rather than a
		/// clsBaseDB. A null or DBNull result becomes the empty string.
		/// </summary>
		public string GetCurrentHolidayYearNo(string profile)
		{
			clsValidHolidayYearDB validHolidayYearDB = new clsValidHolidayYearDB();
			object obj = validHolidayYearDB.GetCurrentHolidayYearNo(profile);
			if(obj != DBNull.Value && obj != null)
				return obj.ToString();
			else
				return "";
		}

		#endregion
	}
}
