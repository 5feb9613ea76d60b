/*
 * Reads and writes employee holiday-year records. Each record is keyed by employee id, profile and
 * year, and also holds an entitlement, a previous-year figure, notes, an open flag, start and end
 * dates, a bank-holiday profile, and user-defined text and number fields. Every read asks the
 * shared clsBaseDB to build and run a SELECT. The reader is then mapped into
 * clsEmployeeHolidayYearsRow objects or into a DataTable, and a start index and length can skip
 * and page the rows. Insert and Update build parameterised SQL and bind each value through
 * AddParameter, which picks its DbType. Both then re-read the stored row by its three-part key.
 * The convenience overloads all fall through to the virtual paging methods, so a derived class can
 * change fetching in one place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;
using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	/// Abstract, so it is used through a derived class. That class can override the virtual fetch,
	/// map, insert, update, table-building and parameter methods and still reuse the SQL built
	/// here.
	/// </summary>
	public abstract class clsEmployeeHolidayYearsDB_Base
	{
		//Declare and initialize column name variables
		public const string EmpidColumnName = "CalrinixID";
		/// <summary>
		/// Each constant serves as a column name in SQL, a reader or DataTable lookup name, a
		/// parameter name and a switch key in AddParameter, so changing one value changes all of
		/// these at once. The empid, YearNo and BankHolidayProfile columns are referred to
		/// everywhere in this class by literal strings, not by constants.
		/// </summary>
		public const string ProfileColumnName = "Profile";
		public const string YearNoColumnName = "Name";
		public const string EntitlementColumnName = "Entitlement";
		public const string PrevYearColumnName = "PrevYear";
		public const string NotesColumnName = "Notes";
		public const string OpenColumnName = "Open";
		public const string StartDateColumnName = "StartDate";
		public const string EndDateColumnName = "EndDate";

		/// <summary>
		/// The ten text fields and five number fields are typed as strings and doubles by
		/// CreateDataTable and AddParameter. The DataTable caps each text field at 255 characters.
		/// </summary>
		public const string UserDefChar1ColumnName = "UserDefChar1";
		public const string UserDefChar2ColumnName = "UserDefChar2";
		public const string UserDefChar3ColumnName = "UserDefChar3";
		public const string UserDefChar4ColumnName = "UserDefChar4";
		public const string UserDefChar5ColumnName = "UserDefChar5";
		public const string UserDefChar6ColumnName = "UserDefChar6";
		public const string UserDefChar7ColumnName = "UserDefChar7";
		public const string UserDefChar8ColumnName = "UserDefChar8";
		public const string UserDefChar9ColumnName = "UserDefChar9";
		public const string UserDefChar10ColumnName = "UserDefChar10";
		public const string UserDefNumber1ColumnName = "UserDefNumber1";
		public const string UserDefNumber2ColumnName = "UserDefNumber2";
		public const string UserDefNumber3ColumnName = "UserDefNumber3";
		public const string UserDefNumber4ColumnName = "UserDefNumber4";
		public const string UserDefNumber5ColumnName = "UserDefNumber5";



		//Declare variables
		public const string _TableName = "EmployeeHolidayYear";

		/// <summary>
		/// The shared helper that builds, runs and binds parameters for every command in this
		/// class. It is set once in the constructor and never replaced.
		/// </summary>
		private clsBaseDB _db;

		/// <summary>
		/// Every method dereferences the helper, so it must not be null; it is stored without a
		/// check.
		/// </summary>
		public clsEmployeeHolidayYearsDB_Base(clsBaseDB db)
		{
			_db = db;
		}

		/// <summary>
		/// Gives derived classes the same helper, so overrides can build and run their own commands
		/// against it.
		/// </summary>
		protected clsBaseDB Database
		{
			get{return _db;}
		}

		//retrieve a single clsEmployeeHolidayYearsRow
		public clsEmployeeHolidayYearsRow GetRow(string whereSql)
		{
			// Asks for at most one record from the first row. Because totCount is left at -1, the
			// mapper stops after that row instead of scanning the rest to count them.
			int totCount=-1;
			clsEmployeeHolidayYearsRow[] results =
				GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totCount);
			// With no match the mapper returns an empty array, so the caller gets null rather than
			// an exception.
			if(results.Length>0)
			{
				return results[0];
			}
			else
			{
				return null;
			}
		}

		//retrieve a single clsEmployeeHolidayYearsRow
		public clsEmployeeHolidayYearsRow GetRow(bool distinct, int top, string select, string whereSql)
		{
			// Passes DISTINCT, TOP and a select list through. The select list must still return
			// every mapped column, because MapRecords looks each one up by name and fails when one
			// is absent.
			int totCount=-1;
			clsEmployeeHolidayYearsRow[] results =
				GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totCount);
			if(results.Length>0)
			{
				return results[0];
			}
			else
			{
				return null;
			}
		}

		//retrieve an array of clsEmployeeHolidayYearsRow
		public clsEmployeeHolidayYearsRow[] GetAsArray(string whereSql, string orderBySql)
		{
			// Start index 0 and length int.MaxValue map every row. The -1 count means no total is
			// computed, and -1 comes back.
			int totCount=-1;
			return GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totCount);
		}

		//retrieve an array of clsEmployeeHolidayYearsRow
		public clsEmployeeHolidayYearsRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			// Same as the overload above, but with DISTINCT, TOP and a select list passed to the
			// command builder.
			int totCount=-1;
			return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totCount);
		}

		//retrieve an array of clsEmployeeHolidayYearsRow
		public virtual clsEmployeeHolidayYearsRow[] GetAsArray
			(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length,
			 ref int totalRecordCount)
		{
			// The using block disposes the reader once mapping ends, so the returned rows are
			// fully built and no reader stays open.
			using(IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top,
				select, whereSql, orderBySql)))
			{
				// totalRecordCount is both input and output. Pass 0 to get back the number of rows
				// read; any other value lets reading stop at the end of the page and returns -1.
				return MapRecords(reader, startIndex, length, ref totalRecordCount);
			}
		}

		//retrieve a DataTable
		public DataTable GetAsDataTable(string whereSql, string orderBySql)
		{
			// Same defaults as the array overload: all rows, and no total.
			int totCount=-1;
			return GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totCount);
		}

		//retrieve a DataTable
		public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totCount=-1;
			return GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totCount);
		}

		//retrieve a DataTable
		public virtual DataTable GetAsDataTable
			(bool distinct, int top, string select, string whereSql, string orderBySql,
			 int startIndex, int length, ref int totalRecordCount)
		{
			// Reader values are copied into the table by position, so the columns this query
			// returns must line up in order with those CreateDataTable builds.
			using(IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct,
				top, select, whereSql, orderBySql)))
			{
				// Paging and the totalRecordCount contract are the same as in the array path.
				return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
			}
		}

		//insert a clsEmployeeHolidayYearsRow
		public virtual clsEmployeeHolidayYearsRow Insert(clsEmployeeHolidayYearsRow value)
		{
			try
			{
				clsBaseDB objDB = new clsBaseDB();
				// The column list and the VALUES placeholders are in the same order. Each
				// placeholder comes from the helper using the same name later passed to
				// AddParameter, so every name here must be bound below.
				string strSql = "INSERT INTO [EmployeeHolidayYears] ([empid], [Profile], [YearNo], [Entitlement], [PrevYear], [Notes], [Open], [StartDate], [EndDate], "
					+ "[UserDefChar1], [UserDefChar2], [UserDefChar3], [UserDefChar4], [UserDefChar5], [UserDefChar6], [UserDefChar7], [UserDefChar8], [UserDefChar9], [UserDefChar10], "
					+ "[UserDefNumber1], [UserDefNumber2], [UserDefNumber3], [UserDefNumber4], [UserDefNumber5],[BankHolidayProfile]) VALUES ("
					+_db.CreateSqlParameterName("Empid") + ", "
					+_db.CreateSqlParameterName(ProfileColumnName) + ", "
					+_db.CreateSqlParameterName("YearNo") + ", "
					+_db.CreateSqlParameterName(EntitlementColumnName) + ", "
					+_db.CreateSqlParameterName(PrevYearColumnName) + ", "
					+_db.CreateSqlParameterName(NotesColumnName) + ", "
					+_db.CreateSqlParameterName(OpenColumnName) + ", "
					+_db.CreateSqlParameterName(StartDateColumnName) + ", "
					+_db.CreateSqlParameterName(EndDateColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar1ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar2ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar3ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar4ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar5ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar6ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar7ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar8ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar9ColumnName) + ", "
					+_db.CreateSqlParameterName(UserDefChar10ColumnName)  + ", "
					+_db.CreateSqlParameterName(UserDefNumber1ColumnName)  + ", "
					+_db.CreateSqlParameterName(UserDefNumber2ColumnName)  + ", "
					+_db.CreateSqlParameterName(UserDefNumber3ColumnName)  + ", "
					+_db.CreateSqlParameterName(UserDefNumber4ColumnName)  + ", "
					+_db.CreateSqlParameterName(UserDefNumber5ColumnName) + ", "
					+_db.CreateSqlParameterName("BankHolidayProfile") + ")";

				// The command is built from the helper, so it carries whatever connection and
				// provider setup the helper applies.
				IDbCommand dbCommand = _db.CreateCommand(strSql);
				// Nullable fields are sent as DBNull when their Is...Null flag is set. Otherwise
				// the typed value is boxed, so both branches of the conditional have type object.
				AddParameter(dbCommand, "Empid", (value.IsEmpidNull ? DBNull.Value : (object)value.Empid));
				// Profile, YearNo, Notes, Open, BankHolidayProfile and the ten text fields are
				// bound as they are, with no null flag checked.
				AddParameter(dbCommand, ProfileColumnName, (value.Profile));
				AddParameter(dbCommand, "YearNo", (value.YearNo));
				AddParameter(dbCommand, EntitlementColumnName, (value.IsEntitlementNull ? DBNull.Value : (object)value.Entitlement));
				AddParameter(dbCommand, PrevYearColumnName, (value.IsPrevYearNull ? DBNull.Value : (object)value.PrevYear));
				AddParameter(dbCommand, NotesColumnName, (value.Notes));
				AddParameter(dbCommand, OpenColumnName, (value.Open));
				AddParameter(dbCommand, StartDateColumnName, (value.IsStartDateNull ? DBNull.Value : (object)value.StartDate));
				AddParameter(dbCommand, EndDateColumnName, (value.IsEndDateNull ? DBNull.Value : (object)value.EndDate));
				AddParameter(dbCommand, UserDefChar1ColumnName, (value.UserDefChar1));
				AddParameter(dbCommand, UserDefChar2ColumnName, (value.UserDefChar2));
				AddParameter(dbCommand, UserDefChar3ColumnName, (value.UserDefChar3));
				AddParameter(dbCommand, UserDefChar4ColumnName, (value.UserDefChar4));
				AddParameter(dbCommand, UserDefChar5ColumnName, (value.UserDefChar5));
				AddParameter(dbCommand, UserDefChar6ColumnName, (value.UserDefChar6));
				AddParameter(dbCommand, UserDefChar7ColumnName, (value.UserDefChar7));
				AddParameter(dbCommand, UserDefChar8ColumnName, (value.UserDefChar8));
				AddParameter(dbCommand, UserDefChar9ColumnName, (value.UserDefChar9));
				AddParameter(dbCommand, UserDefChar10ColumnName, (value.UserDefChar10));
				AddParameter(dbCommand, UserDefNumber1ColumnName, (value.IsUserDefNumber1Null ? DBNull.Value : (object)value.UserDefNumber1));
				AddParameter(dbCommand, UserDefNumber2ColumnName, (value.IsUserDefNumber2Null ? DBNull.Value : (object)value.UserDefNumber2));
				AddParameter(dbCommand, UserDefNumber3ColumnName, (value.IsUserDefNumber3Null ? DBNull.Value : (object)value.UserDefNumber3));
				AddParameter(dbCommand, UserDefNumber4ColumnName, (value.IsUserDefNumber4Null ? DBNull.Value : (object)value.UserDefNumber4));
				AddParameter(dbCommand, UserDefNumber5ColumnName, (value.IsUserDefNumber5Null ? DBNull.Value : (object)value.UserDefNumber5));
				AddParameter(dbCommand, "BankHolidayProfile", (value.BankHolidayProfile));
				
				// The affected-row count is not read. What the caller gets depends only on whether
				// the re-read below finds the key.
				dbCommand.ExecuteNonQuery();
				// The returned row is read back by its key: employee id, profile and year.
				return GetRowByKey(value);
			}
			catch(ApplicationException er)
			{
				throw er;
			}
		}

		//update a clsEmployeeHolidayYearsRow
		public virtual clsEmployeeHolidayYearsRow Update(clsEmployeeHolidayYearsRow value)
		{
			try
			{
				clsBaseDB objDB = new clsBaseDB();
				// Only non-key columns are set. empid, Profile and YearNo appear only in the WHERE
				// clause, so this method cannot change the key of an existing row.
				string strSql = "UPDATE [EmployeeHolidayYears] SET [Entitlement]=" + _db.CreateSqlParameterName(EntitlementColumnName) + ", "
					+ "[PrevYear]=" + _db.CreateSqlParameterName(PrevYearColumnName) + ", "
					+ "[Notes]=" + _db.CreateSqlParameterName(NotesColumnName) + ", "
					+ "[Open]=" + _db.CreateSqlParameterName(OpenColumnName) + ", "
					+ "[StartDate]=" + _db.CreateSqlParameterName(StartDateColumnName) + ", "
					+ "[EndDate]=" + _db.CreateSqlParameterName(EndDateColumnName) + ", "
					+ "[UserDefChar1]=" + _db.CreateSqlParameterName(UserDefChar1ColumnName) + ", "
					+ "[UserDefChar2]=" + _db.CreateSqlParameterName(UserDefChar2ColumnName) + ", "
					+ "[UserDefChar3]=" + _db.CreateSqlParameterName(UserDefChar3ColumnName) + ", "
					+ "[UserDefChar4]=" + _db.CreateSqlParameterName(UserDefChar4ColumnName) + ", "
					+ "[UserDefChar5]=" + _db.CreateSqlParameterName(UserDefChar5ColumnName) + ", "
					+ "[UserDefChar6]=" + _db.CreateSqlParameterName(UserDefChar6ColumnName) + ", "
					+ "[UserDefChar7]=" + _db.CreateSqlParameterName(UserDefChar7ColumnName) + ", "
					+ "[UserDefChar8]=" + _db.CreateSqlParameterName(UserDefChar8ColumnName) + ", "
					+ "[UserDefChar9]=" + _db.CreateSqlParameterName(UserDefChar9ColumnName) + ", "
					+ "[UserDefChar10]=" + _db.CreateSqlParameterName(UserDefChar10ColumnName)  + ", "
					+ "[UserDefNumber1]=" + _db.CreateSqlParameterName(UserDefNumber1ColumnName)  + ", "
					+ "[UserDefNumber2]=" + _db.CreateSqlParameterName(UserDefNumber2ColumnName)  + ", "
					+ "[UserDefNumber3]=" + _db.CreateSqlParameterName(UserDefNumber3ColumnName)  + ", "
					+ "[UserDefNumber4]=" + _db.CreateSqlParameterName(UserDefNumber4ColumnName)  + ", "
					+ "[UserDefNumber5]=" + _db.CreateSqlParameterName(UserDefNumber5ColumnName) + ", "
					+ "[BankHolidayProfile]=" + _db.CreateSqlParameterName("BankHolidayProfile")  
					+ " WHERE [empid]=" + _db.CreateSqlParameterName("Empid") + " AND [Profile]=" + _db.CreateSqlParameterName(ProfileColumnName) + " AND [YearNo]=" + _db.CreateSqlParameterName("YearNo") + "";

				// Parameters are bound in the order their placeholders appear in the statement:
				// the SET values first, then the three key values.
				IDbCommand dbCommand = _db.CreateCommand(strSql);
				AddParameter(dbCommand, EntitlementColumnName, (value.IsEntitlementNull ? DBNull.Value : (object)value.Entitlement));
				AddParameter(dbCommand, PrevYearColumnName, (value.IsPrevYearNull ? DBNull.Value : (object)value.PrevYear));
				AddParameter(dbCommand, NotesColumnName, (value.Notes));
				AddParameter(dbCommand, OpenColumnName, (value.Open));
				AddParameter(dbCommand, StartDateColumnName, (value.IsStartDateNull ? DBNull.Value : (object)value.StartDate));
				AddParameter(dbCommand, EndDateColumnName, (value.IsEndDateNull ? DBNull.Value : (object)value.EndDate));
				AddParameter(dbCommand, UserDefChar1ColumnName, (value.UserDefChar1));
				AddParameter(dbCommand, UserDefChar2ColumnName, (value.UserDefChar2));
				AddParameter(dbCommand, UserDefChar3ColumnName, (value.UserDefChar3));
				AddParameter(dbCommand, UserDefChar4ColumnName, (value.UserDefChar4));
				AddParameter(dbCommand, UserDefChar5ColumnName, (value.UserDefChar5));
				AddParameter(dbCommand, UserDefChar6ColumnName, (value.UserDefChar6));
				AddParameter(dbCommand, UserDefChar7ColumnName, (value.UserDefChar7));
				AddParameter(dbCommand, UserDefChar8ColumnName, (value.UserDefChar8));
				AddParameter(dbCommand, UserDefChar9ColumnName, (value.UserDefChar9));
				AddParameter(dbCommand, UserDefChar10ColumnName, (value.UserDefChar10));
				AddParameter(dbCommand, UserDefNumber1ColumnName, (value.IsUserDefNumber1Null ? DBNull.Value : (object)value.UserDefNumber1));
				AddParameter(dbCommand, UserDefNumber2ColumnName, (value.IsUserDefNumber2Null ? DBNull.Value : (object)value.UserDefNumber2));
				AddParameter(dbCommand, UserDefNumber3ColumnName, (value.IsUserDefNumber3Null ? DBNull.Value : (object)value.UserDefNumber3));
				AddParameter(dbCommand, UserDefNumber4ColumnName, (value.IsUserDefNumber4Null ? DBNull.Value : (object)value.UserDefNumber4));
				AddParameter(dbCommand, UserDefNumber5ColumnName, (value.IsUserDefNumber5Null ? DBNull.Value : (object)value.UserDefNumber5));
				AddParameter(dbCommand, "BankHolidayProfile", value.BankHolidayProfile);
				// Unlike Insert, the key values are bound with no null check.
				AddParameter(dbCommand, "Empid", (value.Empid));
				AddParameter(dbCommand, ProfileColumnName, (value.Profile));
				AddParameter(dbCommand, "YearNo", (value.YearNo));
				
				// If no row has the given key, the UPDATE changes nothing and the re-read below
				// returns null.
				dbCommand.ExecuteNonQuery();
				// As with Insert, the row returned is looked up by its key.
				return GetRowByKey(value);
			}
			catch(ApplicationException er)
			{
				throw er;
			}
		}

		//retrieve the clsEmployeeHolidayYearsRow with the key of value: empid, Profile and YearNo
		private clsEmployeeHolidayYearsRow GetRowByKey(clsEmployeeHolidayYearsRow value)
		{
			// Builds a SELECT on the class's table filtered by the three key columns, with no
			// DISTINCT, TOP, select list or ordering.
			IDbCommand dbCommand = _db.CreateGetCommand(_TableName, false, 0, string.Empty,
				"[empid]=" + _db.CreateSqlParameterName("Empid") + " AND [Profile]=" + _db.CreateSqlParameterName(ProfileColumnName) + " AND [YearNo]=" + _db.CreateSqlParameterName("YearNo"), null);
			// AddParameter binds Empid as Int32 and Profile and YearNo as strings. Values go
			// through unchanged, so the re-read shows whatever the database stored.
			AddParameter(dbCommand, "Empid", value.Empid);
			AddParameter(dbCommand, ProfileColumnName, value.Profile);
			AddParameter(dbCommand, "YearNo", value.YearNo);
			// The mapper opens and disposes its own reader on this command.
			clsEmployeeHolidayYearsRow[] results = MapRecords(dbCommand);
			// If the key matches more than one row, only the first is returned; if it matches
			// none, null is returned.
			return results.Length > 0 ? results[0] : null;
		}

		//delete a clsEmployeeHolidayYearsRow
		public bool Delete(string whereSql)
		{
			try
			{
				// Returns true once the command runs. The number of rows deleted is not reported,
				// so true also covers a condition that matched nothing.
				_db.CreateDeleteCommand(whereSql, _TableName).ExecuteNonQuery();
				return true;
			}
			catch
			{
				// Any exception, whether from building or running the command, is caught and
				// reported only as false.
				return false;
			}
		}

		//maps a mssql IDbCommand to clsEmployeeHolidayYearsRow[]
		protected clsEmployeeHolidayYearsRow[] MapRecords(IDbCommand command)
		{
			// The reader is disposed when mapping returns, including when mapping throws.
			using(IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecords(reader);
			}
		}

		//maps a IDataReader to clsEmployeeHolidayYearsRow[]
		protected clsEmployeeHolidayYearsRow[] MapRecords(IDataReader reader)
		{
			int totCount=-1;
			// Maps every row with totCount -1, so no total is computed.
			return MapRecords(reader, 0, Int32.MaxValue, ref totCount);
		}

		//maps a IDataReader to clsEmployeeHolidayYearsRow[] - used by all get methods
		protected virtual clsEmployeeHolidayYearsRow[] MapRecords(IDataReader reader, int startIndex, int length,
		                                                          ref int totalRecordCount)
		{
			// Negative bounds are rejected before any row is read. A length of 0 is allowed: the
			// reader is walked to the end and an empty array is returned.
			if(0 > startIndex)
			{
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			}
			if(0 > length)
			{
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
			}

			// get the column indexes...
			int empidColumnIndex = reader.GetOrdinal("empid");
			// Ordinals are resolved once, before the loop, so each row is then read by index.
			// GetOrdinal throws if the query did not return one of these columns.
			int profileColumnIndex = reader.GetOrdinal(ProfileColumnName);
			int yearNoColumnIndex = reader.GetOrdinal("YearNo");
			int entitlementColumnIndex = reader.GetOrdinal(EntitlementColumnName);
			int prevYearColumnIndex = reader.GetOrdinal(PrevYearColumnName);
			int notesColumnIndex = reader.GetOrdinal(NotesColumnName);
			int openColumnIndex = reader.GetOrdinal(OpenColumnName);
			int startDateColumnIndex = reader.GetOrdinal(StartDateColumnName);
			int endDateColumnIndex = reader.GetOrdinal(EndDateColumnName);
			int userDefChar1ColumnIndex = reader.GetOrdinal(UserDefChar1ColumnName);
			int userDefChar2ColumnIndex = reader.GetOrdinal(UserDefChar2ColumnName);
			int userDefChar3ColumnIndex = reader.GetOrdinal(UserDefChar3ColumnName);
			int userDefChar4ColumnIndex = reader.GetOrdinal(UserDefChar4ColumnName);
			int userDefChar5ColumnIndex = reader.GetOrdinal(UserDefChar5ColumnName);;
			int userDefChar6ColumnIndex = reader.GetOrdinal(UserDefChar6ColumnName);
			int userDefChar7ColumnIndex = reader.GetOrdinal(UserDefChar7ColumnName);
			int userDefChar8ColumnIndex = reader.GetOrdinal(UserDefChar8ColumnName);
			int userDefChar9ColumnIndex = reader.GetOrdinal(UserDefChar9ColumnName);
			int userDefChar10ColumnIndex = reader.GetOrdinal(UserDefChar10ColumnName);
			int userDefNumber1ColumnIndex = reader.GetOrdinal(UserDefNumber1ColumnName);
			int userDefNumber2ColumnIndex = reader.GetOrdinal(UserDefNumber2ColumnName);
			int userDefNumber3ColumnIndex = reader.GetOrdinal(UserDefNumber3ColumnName);
			int userDefNumber4ColumnIndex = reader.GetOrdinal(UserDefNumber4ColumnName);
			int userDefNumber5ColumnIndex = reader.GetOrdinal(UserDefNumber5ColumnName);
			int bankHolidayProfileColumnIndex = reader.GetOrdinal("BankHolidayProfile");

			// create the array list to hold the records
			ArrayList records = new ArrayList();

			//variable to be incremented for the record count
			int count=-startIndex;

			// iterate the returned records and create the clsEmployeeHolidayYearsRow objects
			while(reader.Read())
			{
				// count starts at -startIndex, so the first startIndex rows leave it at zero or
				// below and are skipped. Rows are mapped while count runs from 1 to length.
				// Example with 10 rows, startIndex 2 and length 3: rows 3 to 5 are mapped. If
				// totalRecordCount was 0, reading continues, count ends at 8, and the total is set
				// to 8 + 2 = 10. Otherwise the loop breaks at count 3 and the total becomes -1.
				count++;

				//only create an object if it is within the specified range
				if(count > 0 && count <= length)
				{
					// create a new clsEmployeeHolidayYearsRow object for the record
					clsEmployeeHolidayYearsRow record = new clsEmployeeHolidayYearsRow();

					// add the new object to the list
					records.Add(record);

					//set the values of the object from the record
					if(!reader.IsDBNull(empidColumnIndex))
						record.Empid = Convert.ToInt32(reader.GetValue(empidColumnIndex));
					if(!reader.IsDBNull(profileColumnIndex))
						record.Profile = Convert.ToString(reader.GetValue(profileColumnIndex));
					if(!reader.IsDBNull(yearNoColumnIndex))
						record.YearNo = Convert.ToString(reader.GetValue(yearNoColumnIndex));
					if(!reader.IsDBNull(entitlementColumnIndex))
						record.Entitlement = Convert.ToDouble(reader.GetValue(entitlementColumnIndex));
					if(!reader.IsDBNull(prevYearColumnIndex))
						record.PrevYear = Convert.ToDouble(reader.GetValue(prevYearColumnIndex));
					if(!reader.IsDBNull(notesColumnIndex))
						record.Notes = Convert.ToString(reader.GetValue(notesColumnIndex));
					// Open is read with no null check, matching the DataTable column that
					// disallows nulls. A DBNull here would make Convert.ToBoolean throw.
					record.Open = Convert.ToBoolean(reader.GetValue(openColumnIndex));
					if(!reader.IsDBNull(startDateColumnIndex))
						record.StartDate = Convert.ToDateTime(reader.GetValue(startDateColumnIndex));
					if(!reader.IsDBNull(endDateColumnIndex))
						record.EndDate = Convert.ToDateTime(reader.GetValue(endDateColumnIndex));
					if(!reader.IsDBNull(userDefChar1ColumnIndex))
						record.UserDefChar1 = Convert.ToString(reader.GetValue(userDefChar1ColumnIndex));
					if(!reader.IsDBNull(userDefChar2ColumnIndex))
						record.UserDefChar2 = Convert.ToString(reader.GetValue(userDefChar2ColumnIndex));
					if(!reader.IsDBNull(userDefChar3ColumnIndex))
						record.UserDefChar3 = Convert.ToString(reader.GetValue(userDefChar3ColumnIndex));
					if(!reader.IsDBNull(userDefChar4ColumnIndex))
						record.UserDefChar4 = Convert.ToString(reader.GetValue(userDefChar4ColumnIndex));
					if(!reader.IsDBNull(userDefChar5ColumnIndex))
						record.UserDefChar5 = Convert.ToString(reader.GetValue(userDefChar5ColumnIndex));
					if(!reader.IsDBNull(userDefChar6ColumnIndex))
						record.UserDefChar6 = Convert.ToString(reader.GetValue(userDefChar6ColumnIndex));
					if(!reader.IsDBNull(userDefChar7ColumnIndex))
						record.UserDefChar7 = Convert.ToString(reader.GetValue(userDefChar7ColumnIndex));
					if(!reader.IsDBNull(userDefChar8ColumnIndex))
						record.UserDefChar8 = Convert.ToString(reader.GetValue(userDefChar8ColumnIndex));
					if(!reader.IsDBNull(userDefChar9ColumnIndex))
						record.UserDefChar9 = Convert.ToString(reader.GetValue(userDefChar9ColumnIndex));
					if(!reader.IsDBNull(userDefChar10ColumnIndex))
						record.UserDefChar10 = Convert.ToString(reader.GetValue(userDefChar10ColumnIndex));
					if(!reader.IsDBNull(userDefNumber1ColumnIndex))
						record.UserDefNumber1 = Convert.ToDouble(reader.GetValue(userDefNumber1ColumnIndex));
					if(!reader.IsDBNull(userDefNumber2ColumnIndex))
						record.UserDefNumber2 = Convert.ToDouble(reader.GetValue(userDefNumber2ColumnIndex));
					if(!reader.IsDBNull(userDefNumber3ColumnIndex))
						record.UserDefNumber3 = Convert.ToDouble(reader.GetValue(userDefNumber3ColumnIndex));
					if(!reader.IsDBNull(userDefNumber4ColumnIndex))
						record.UserDefNumber4 = Convert.ToDouble(reader.GetValue(userDefNumber4ColumnIndex));
					if(!reader.IsDBNull(userDefNumber5ColumnIndex))
						record.UserDefNumber5 = Convert.ToDouble(reader.GetValue(userDefNumber5ColumnIndex));
					if(!reader.IsDBNull(bankHolidayProfileColumnIndex))
						record.BankHolidayProfile = Convert.ToString(reader.GetValue(bankHolidayProfileColumnIndex));
				
					//is this the passed in count maximum? is so exit the loop
					if(count == length && 0 != totalRecordCount)
						break;
				}
			}

			//set the out parameter to the number of records read + the
			// start index if specified.
			totalRecordCount = (0 == totalRecordCount ? count+startIndex : -1);

			// return the records in an array
			return (clsEmployeeHolidayYearsRow[])records.ToArray(typeof(clsEmployeeHolidayYearsRow));
		}

		//maps a IDbCommand to a DataTable
		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			using(IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecordsToDataTable(reader);
			}
		}

		// maps a IDataReader to a DataTable
		protected DataTable MapRecordsToDataTable(IDataReader reader)
		{
			// Passes 0, unlike the array mapper's -1, so the whole reader is read and counted even
			// though the count is then discarded.
			int totCount=0;
			return MapRecordsToDataTable(reader, 0, Int32.MaxValue, ref totCount);
		}

		// maps a IDataReader to a DataTable - used by all get methods...
		protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length,
		                                                  ref int totalRecordCount)
		{
			if(0 > startIndex)
			{
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			}
			if(0 > length)
			{
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
			}

			// One values array, sized to the reader's field count, is reused for every row.
			// LoadDataRow copies from it, so the next row's values do not change rows already
			// added.
			int fieldCount = reader.FieldCount;
			// variable to be incremented for the record count
			int count=-startIndex;

			// create the table
			DataTable table = CreateDataTable();

			//set the table up to be bulk loaded
			table.BeginLoadData();

			//create a new array to be reused for loading each DataRow
			object[] values = new object[fieldCount];

			// iterate the returned records and create the new rows in the table
			while(reader.Read())
			{
				// Same windowing and totalRecordCount rules as the array mapper. Rows in the
				// window are loaded with acceptChanges true, so they end up Unchanged rather than
				// Added.
				count++;
				//only create an object if it is within the specified range
				if(count > 0 && count <= length)
				{
					//retrieve the values from the DataReader
					reader.GetValues(values);

					//create the new row...
					table.LoadDataRow(values, true);

					//is this the passed in count maximum? is so exit the loop
					if(count == length && 0 != totalRecordCount)
						break;
				}
			}

			//set the out parameter to the number of records read + the
			// start index if specified.
			totalRecordCount = (0 == totalRecordCount ? count + startIndex : -1);

			// return the data table
			return table;
		}

		//creates a new clsEmployeeHolidayYearsRow from a DataRow
		protected virtual clsEmployeeHolidayYearsRow MapRow(DataRow row)
		{
			// Columns are found by name, and values are unboxed with direct casts. Each cell must
			// therefore hold exactly int, string, double, bool or DateTime as CreateDataTable
			// declares. A null cell leaves the record's default value.
			clsEmployeeHolidayYearsRow record = new clsEmployeeHolidayYearsRow();
			DataTable table = row.Table;
			DataColumn column;

			// The DataTable names this column Empid, as CreateDataTable does, while the reader
			// mapper looks up empid.
			column = table.Columns["Empid"];
			if(!row.IsNull(column)) record.Empid = (int)row[column];
			
			column = table.Columns[ProfileColumnName];
			if(!row.IsNull(column)) record.Profile = (string)row[column];
			
			column = table.Columns["YearNo"];
			if(!row.IsNull(column)) record.YearNo = (string)row[column];
			
			column = table.Columns[EntitlementColumnName];
			if(!row.IsNull(column)) record.Entitlement = (double)row[column];
			
			column = table.Columns[PrevYearColumnName];
			if(!row.IsNull(column)) record.PrevYear = (double)row[column];
			
			column = table.Columns[NotesColumnName];
			if(!row.IsNull(column)) record.Notes = (string)row[column];
			
			column = table.Columns[OpenColumnName];
			// A null Open cell leaves the record's default.
			if(!row.IsNull(column)) record.Open = (bool)row[column];
			
			column = table.Columns[StartDateColumnName];
			if(!row.IsNull(column)) record.StartDate = (DateTime)row[column];
			
			column = table.Columns[EndDateColumnName];
			if(!row.IsNull(column)) record.EndDate = (DateTime)row[column];
			
			column = table.Columns[UserDefChar1ColumnName];
			if(!row.IsNull(column)) record.UserDefChar1 = (string)row[column];
			
			column = table.Columns[UserDefChar2ColumnName];
			if(!row.IsNull(column)) record.UserDefChar2 = (string)row[column];
			
			column = table.Columns[UserDefChar3ColumnName];
			if(!row.IsNull(column)) record.UserDefChar3 = (string)row[column];
			
			column = table.Columns[UserDefChar4ColumnName];
			if(!row.IsNull(column)) record.UserDefChar4 = (string)row[column];
			
			column = table.Columns[UserDefChar5ColumnName];
			if(!row.IsNull(column)) record.UserDefChar5 = (string)row[column];
			
			column = table.Columns[UserDefChar6ColumnName];
			if(!row.IsNull(column)) record.UserDefChar6 = (string)row[column];
			
			column = table.Columns[UserDefChar7ColumnName];
			if(!row.IsNull(column)) record.UserDefChar7 = (string)row[column];
			
			column = table.Columns[UserDefChar8ColumnName];
			if(!row.IsNull(column)) record.UserDefChar8 = (string)row[column];
			
			column = table.Columns[UserDefChar9ColumnName];
			if(!row.IsNull(column)) record.UserDefChar9 = (string)row[column];
			
			column = table.Columns[UserDefChar10ColumnName];
			if(!row.IsNull(column)) record.UserDefChar10 = (string)row[column];
			
			column = table.Columns[UserDefNumber1ColumnName];
			if(!row.IsNull(column)) record.UserDefNumber1 = (double)row[column];
			
			column = table.Columns[UserDefNumber2ColumnName];
			if(!row.IsNull(column)) record.UserDefNumber2 = (double)row[column];
			
			column = table.Columns[UserDefNumber3ColumnName];
			if(!row.IsNull(column)) record.UserDefNumber3 = (double)row[column];
			
			column = table.Columns[UserDefNumber4ColumnName];
			if(!row.IsNull(column)) record.UserDefNumber4 = (double)row[column];
			
			column = table.Columns[UserDefNumber5ColumnName];
			if(!row.IsNull(column)) record.UserDefNumber5 = (double)row[column];

			column = table.Columns["BankHolidayProfile"];
			if(!row.IsNull(column)) record.BankHolidayProfile = (string)row[column];

			return record;
		}

		//creates a new DataTable for loading
		protected virtual DataTable CreateDataTable()
		{
			// The column order here sets the positions MapRecordsToDataTable fills from the
			// reader. BankHolidayProfile sits after EndDate and before the user-defined fields.
			DataTable table = new DataTable();
			table.TableName = _TableName;

			//add columns
			DataColumn column;
			// The column is named Empid, and the database spelling is kept as its caption.
			column = table.Columns.Add("Empid", typeof(int));
			column.Caption = "empid";
			column = table.Columns.Add(ProfileColumnName, typeof(string));
			// These MaxLength values are enforced only by the DataTable, not by anything sent to
			// the database.
			column.MaxLength = 50;
			column = table.Columns.Add("YearNo", typeof(string));
			column.MaxLength = 50;
			column = table.Columns.Add(EntitlementColumnName, typeof(double));
			column = table.Columns.Add(PrevYearColumnName, typeof(double));
			column = table.Columns.Add(NotesColumnName, typeof(string));
			// Open is the only column marked as not allowing nulls, in line with the array mapper
			// reading it without a null check.
			column = table.Columns.Add(OpenColumnName,typeof(bool));
			column.AllowDBNull=false;
			column = table.Columns.Add(StartDateColumnName, typeof(DateTime));
			column = table.Columns.Add(EndDateColumnName, typeof(DateTime));
			column = table.Columns.Add("BankHolidayProfile",typeof(string));
			column = table.Columns.Add(UserDefChar1ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar2ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar3ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar4ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar5ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar6ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar7ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar8ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar9ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefChar10ColumnName, typeof(string));
			column.MaxLength = 255;
			column = table.Columns.Add(UserDefNumber1ColumnName,typeof(double));
			column = table.Columns.Add(UserDefNumber2ColumnName,typeof(double));
			column = table.Columns.Add(UserDefNumber3ColumnName,typeof(double));
			column = table.Columns.Add(UserDefNumber4ColumnName,typeof(double));
			column = table.Columns.Add(UserDefNumber5ColumnName,typeof(double));


			return table;
		}

    	// creates IDataParameters for updateable fields             
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			// Maps a parameter name to its DbType. The name is both the switch key and the name
			// given to the helper, so it must match the placeholder name used in the SQL. A name
			// not listed throws ArgumentException before the command runs.
			switch(paramName)
			{
				case "Empid":
					return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case ProfileColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "YearNo":
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case EntitlementColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case PrevYearColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case NotesColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case OpenColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case StartDateColumnName:
					// Null and DBNull pass through untouched. Any other value must be a DateTime,
					// or the cast throws.
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dt = (DateTime)value;
						// Removes the millisecond part before binding, so 14:05:09.457 becomes
						// 14:05:09.000. Ticks finer than a millisecond are kept.
						value = dt.AddMilliseconds(-dt.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case EndDateColumnName:
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime endDt = (DateTime)value;
						// Trimmed the same way as StartDate.
						value = endDt.AddMilliseconds(-endDt.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case UserDefChar1ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar2ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar3ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar4ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar5ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar6ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar7ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar8ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar9ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefChar10ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case UserDefNumber1ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case UserDefNumber2ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case UserDefNumber3ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case UserDefNumber4ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case UserDefNumber5ColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case "BankHolidayProfile":
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				default:
					// The message includes the offending name to help trace a mistyped parameter.
					throw new ArgumentException("Unknown parameter name (" + paramName + ").");
			}

		}
	}
}
