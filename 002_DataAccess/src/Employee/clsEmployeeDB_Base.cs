/*
 * Reads, updates and deletes rows of the Employee table through one clsBaseDB held by the
 * instance. Every select overload funnels into the virtual GetAsArray or GetAsDataTable, which run
 * a command from CreateGetCommand and hand the open reader to MapRecords or MapRecordsToDataTable;
 * these skip startIndex rows, keep up to length rows and can count the rest. MapRecords copies
 * columns by name into clsEmployeeRow objects, while MapRecordsToDataTable copies values by
 * position into the table that CreateDataTable lays out. Update writes through named parameters
 * whose DbType is picked by AddParameter, then reads the row back by employee id.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	/// Base class for Employee data management.
	/// </summary>
	public abstract class clsEmployeeDB_Base 
	{
		#region Constants
		/// <summary>
		/// Column names used as lookups by GetOrdinal and CreateDataTable; IdColumnName,
		/// SurnameColumnName and KnownAsColumnName are also parameter names that AddParameter
		/// switches on, so renaming one of them changes both uses.
		/// </summary>
		public const string IdColumnName = "id";
		public const string EmpidColumnName = "EmployeeID";
		public const string SurnameColumnName = "Surname";
		public const string FirstnameColumnName = "forename";
		public const string MiddleNamesColumnName = "othernames";
		public const string InitialsColumnName = "initials";
		public const string KnownAsColumnName = "KnownAs";
		public const string TitleColumnName = "titleid";
		public const string SexColumnName = "gender";
		public const string NInoColumnName = "nationalInsuranceNumber";
		public const string DobColumnName = "dateofbirth";
		public const string StatusColumnName = "maritalstatusid";
		public const string NationalityColumnName = "nationalityID";
		public const string EthnicColumnName = "ethnicOriginID";
		public const string ReligionColumnName = "religionID";
		public const string DateemployColumnName = "startDate";
		public const string DisabledColumnName = "disabled";
		public const string PassportColumnName = "passportNumber";
		public const string VisaColumnName = "visaNumber";
		public const string NPColumnName = "NoticePeriod";
		public const string SecLevelColumnName = "SecurityLevel";
		public const string PayrollIDColumnName = "payrollReference";
		public const string PayrollCompanyColumnName = "payrollCompany";
		public const string ehsRPColumnName = "ehsReportsTo";
		public const string validContractColumnName = "valdContract";
		public const string ehsAgreedContract = "ehsAgreedContract";
		/// <summary>
		/// Table name passed to CreateGetCommand and CreateDeleteCommand for every select and
		/// delete in this class.
		/// </summary>
		public const string _TableName = "Employee";
		#endregion

		public string Coemail = "";
		
		/// <summary>
		/// The given clsBaseDB reference is stored and used by every instance method for commands
		/// and readers; a null db is accepted here and only fails with NullReferenceException at
		/// the first query.
		/// </summary>
		public clsEmployeeDB_Base(clsBaseDB db)
		{	
			_db = db;
		}
		
		/// <summary>
		/// Gives derived classes the same clsBaseDB instance this class uses, so their own commands
		/// go to the same database object.
		/// </summary>
		protected clsBaseDB Database
		{
			get
			{
				return _db;
			}
		}

		#region Select methods

		/// <summary>
		/// Asks GetAsArray for at most one row (startIndex 0, length 1) with counting off (-1), so
		/// mapping stops after the first match; returns null when nothing matches. whereSql reaches
		/// CreateGetCommand unchanged.
		/// </summary>
		public clsEmployeeRow GetRow(string whereSql)
		{
			int totalCount = -1;
			clsEmployeeRow[] rows = this.GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalCount);
			if (rows.Length > 0)
				return rows[0];
			else
				return null;
		}


		/// <summary>
		/// Same as the other GetRow, but distinct, top and the select list reach CreateGetCommand;
		/// the select list must still include every column MapRecords looks up by name, or
		/// GetOrdinal throws IndexOutOfRangeException.
		/// </summary>
		public clsEmployeeRow GetRow(bool distinct, int top, string select, string whereSql)
		{
			int totalCount = -1;
			clsEmployeeRow[] rows = this.GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalCount);
			if (rows.Length > 0)
				return rows[0];
			else
				return null;
		}

		/// <summary>
		/// Returns every matching row: startIndex 0 and length int.MaxValue mean no skipping and no
		/// limit, and -1 turns the total count off.
		/// </summary>
		public clsEmployeeRow[] GetAsArray(string whereSql, string orderBySql)
		{
			int totalCount = -1;
			return GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalCount);
		}

		/// <summary>
		/// Passes the caller's distinct, top and select options through with the same no-paging
		/// defaults as the simpler overload.
		/// </summary>
		public clsEmployeeRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalCount = -1;
			return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalCount);
		}
		
		/// <summary>
		/// Paging happens while reading: the reader may return more rows than are kept, and
		/// MapRecords skips and stops, e.g. startIndex 20 with length 10 maps rows 21 to 30. The
		/// using block disposes the reader after the array is built; totalRecordCount follows
		/// MapRecords' rule.
		/// </summary>
		public virtual clsEmployeeRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
			{
				return MapRecords(reader, startIndex, length, ref totalRecordCount);
			}
		}

		
		/// <summary>
		/// DataTable counterpart of GetAsArray(whereSql, orderBySql), with no skipping, no limit
		/// and no counting.
		/// </summary>
		public DataTable GetAsDataTable(string whereSql, string orderBySql)
		{
			int totalCount = -1;
			return this.GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalCount);
		}
		
		public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalCount = -1;
			return this.GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalCount);
		}
		
		/// <summary>
		/// Runs the same command as GetAsArray but fills a DataTable by column position instead of
		/// objects by column name; paging and totalRecordCount behave as in MapRecordsToDataTable,
		/// and the reader is disposed once the table is filled.
		/// </summary>
		public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
			{
				return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
			}
		}
		#endregion

		#region Insert methods
		public virtual clsEmployeeRow Insert(clsEmployeeRow value)
		{
			return null;
		}
		#endregion

		#region Update methods
		/// <summary>
		/// Writes the row's fields to the Employee row whose id equals value.id, then reads that
		/// row back by its employee id and returns it, or null if none matches. A null value throws
		/// NullReferenceException at the first AddParameter call.
		/// </summary>
		public virtual clsEmployeeRow Update(clsEmployeeRow value)
		{
			try
			{
				// Each placeholder comes from CreateSqlParameterName and its name must equal a
				// case label in AddParameter, since the DbType is chosen there; the same id
				// placeholder appears in both SET and WHERE.
				string cmdText = "UPDATE [Employee] SET " 
					+ " [id]=" + _db.CreateSqlParameterName(IdColumnName) 
					+ ", [EmployeeID]=" + _db.CreateSqlParameterName("Empid") 
					+ ", [Surname]=" + _db.CreateSqlParameterName(SurnameColumnName) 
					+ ", [Forename]=" + _db.CreateSqlParameterName("Firstname") 
					+ ", [OtherNames]=" + _db.CreateSqlParameterName("OtherNames") 
					+ ", [KnownAs]=" + _db.CreateSqlParameterName(KnownAsColumnName) 
					+ ", [TitleID]=" + _db.CreateSqlParameterName("TitleID") 
					+ ", [Gender]=" + _db.CreateSqlParameterName("Sex") 
					+ ", [NationalInsuranceNumber]=" + _db.CreateSqlParameterName("NIno") 
					+ ", [DateOfBirth]=" + _db.CreateSqlParameterName("Dob") 
					+ ", [MaritalStatusID]=" + _db.CreateSqlParameterName("Status") 
					+ ", [NationalityID]=" + _db.CreateSqlParameterName("Nationality") 
					+ ", [EthnicOriginID]=" + _db.CreateSqlParameterName("Ethnic") 
					+ ", [ReligionID]=" + _db.CreateSqlParameterName("Religion") 
					+ ", [StartDate]=" + _db.CreateSqlParameterName("Dateemploy") 
					+ " WHERE [id]=" + _db.CreateSqlParameterName(IdColumnName);
				// Parameters are added in the same order as the placeholders in the SET list; a
				// name AddParameter does not know throws ArgumentException before the command
				// runs.
				IDbCommand cmd = _db.CreateCommand(cmdText);
				AddParameter(cmd, IdColumnName, value.id);
				AddParameter(cmd, "Empid", value.empid);
				AddParameter(cmd, SurnameColumnName, value.surname);
				AddParameter(cmd, "Firstname", value.firstname);
				AddParameter(cmd, "OtherNames", value.otherNames);
				AddParameter(cmd, KnownAsColumnName, value.knownAs);
				AddParameter(cmd, "TitleID", value.title);
				AddParameter(cmd, "Sex", value.sex);
				AddParameter(cmd, "NIno", value.nIno);
				// AddParameter sends Dob and Dateemploy with their millisecond part removed.
				AddParameter(cmd, "Dob", value.Dob);
				AddParameter(cmd, "Status", value.status);
				AddParameter(cmd, "Nationality", value.nationality);
				AddParameter(cmd, "Ethnic", value.ethnic);
				AddParameter(cmd, "Religion", value.religion);
				AddParameter(cmd, "Dateemploy", value.Dateemploy);			
				// The affected-row count is not read, so an id that matches no row still goes on
				// to the read-back below.
				cmd.ExecuteNonQuery();
				// Single quotes in the employee id are doubled to fit inside the quoted literal
				// below, e.g. AB'1 becomes AB''1; a null empid gives the clause EmployeeID=''.
				string empidValue = value.empid == null ? null : value.empid.Replace("'", "''");
				// The row is fetched by EmployeeID rather than id, so the result is the first row
				// carrying that employee id.
				return GetRow(clsEmployeeDB_Base.EmpidColumnName + "='" + empidValue + "'");
			}
			catch (ApplicationException E)
			{
				// Only ApplicationException reaches this handler, which throws it on; other
				// exceptions leave the method directly.
				throw E;						
			}
		}

		#endregion

		#region Delete methods
		/// <summary>
		/// Delete records from the database.
		/// </summary>
		/// <param name="whereSql"></param>
		/// <returns>If the deletion was successful then return true else if deletion fails because of a constraint return false. </returns>
		public bool Delete(string whereSql)
		{
			// Any exception, whether from building the command, a constraint or the connection,
			// makes the method return false; true means ExecuteNonQuery completed, even if no row
			// matched.
			try
			{
				// whereSql is passed unchanged to CreateDeleteCommand along with the table name.
				IDbCommand cmd = _db.CreateDeleteCommand(whereSql, _TableName);		
				cmd.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}		
		}

		#endregion
		
		#region Raw Mapping methods
		/// <summary>
		/// Map data in the data reader to an array of clsEmployeeRow.
		/// </summary>
		/// <param name="command">The IDataReader that contains the records to map.</param>
		protected clsEmployeeRow[] MapRecords(IDbCommand command)
		{
			// The reader opened here is disposed once mapping is done; the returned array is fully
			// built before that.
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecords(reader);
			}
		}

		protected clsEmployeeRow[] MapRecords(IDataReader reader)
		{
			// -1 with length int.MaxValue maps every row and leaves counting off.
			int totalCount = -1;
			return MapRecords(reader, 0, int.MaxValue, ref totalCount);
		}
		
		/// <summary>
		/// Map data in the data reader to an array of clsEmployeeRow.
		/// </summary>
		/// <param name="reader">The IDataReader that contains the records to map.</param>
		/// <param name="startIndex">The index of the record in the data reader to start from.</param>
		/// <param name="length">The number of records to map.</param>
		/// <param name="totalRecordCount">
		/// If the totalRecordCount passed in is zero the total number of records the data reader contains is stored in here.
		/// If the totalRecordCount passed in is not zero then the totalRecordCount is left unchanged.
		/// </param>
		protected virtual clsEmployeeRow[] MapRecords(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
		{
			// Rows are numbered by currentIndex, which starts at -startIndex and rises by one per
			// read, and a row is kept when 1 <= currentIndex <= length. Example: startIndex 2,
			// length 3 reads rows 1 and 2 as -1 and 0 (skipped), maps rows 3 to 5 as 1, 2, 3 and
			// stops. Negative arguments throw before the reader is touched.
			if (0 > startIndex)
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");

			if (0 > length)
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

			// All ordinals are looked up once, before the loop, and GetOrdinal throws
			// IndexOutOfRangeException for an absent name, so the query must return every column
			// named here. Lookup is by name, so the column order in the result does not matter for
			// this method.
			int idColumnIndex = reader.GetOrdinal(IdColumnName);
			int Empid = reader.GetOrdinal("employeeid");
			int SurnameColumnIndex = reader.GetOrdinal(SurnameColumnName);
			int FirstnameColumnIndex = reader.GetOrdinal(FirstnameColumnName);
			int OtherNamesColumnIndex = reader.GetOrdinal("otherNames");
			int InitialsColumnIndex = reader.GetOrdinal(InitialsColumnName);
			int KnownAsColumnIndex = reader.GetOrdinal(KnownAsColumnName);
			int TitleColumnIndex = reader.GetOrdinal("titleID");
			int SexColumnIndex = reader.GetOrdinal(SexColumnName);
			int NInoColumnIndex = reader.GetOrdinal(NInoColumnName);
			int DobColumnIndex = reader.GetOrdinal("dateOfBirth");
			int NationalityColumnIndex = reader.GetOrdinal(NationalityColumnName);
			int EthnicColumnIndex = reader.GetOrdinal(EthnicColumnName);
			int ReligionColumnIndex = reader.GetOrdinal(ReligionColumnName);
			int DateemploydColumnIndex = reader.GetOrdinal(DateemployColumnName);
			int MaritialStatusColumnIndex = reader.GetOrdinal("maritalStatusID");
			int DisabledColumnIndex = reader.GetOrdinal(DisabledColumnName);
			int PassportNumberColumnIndex = reader.GetOrdinal(PassportColumnName);
			int VisaNumberColumnIndex = reader.GetOrdinal(VisaColumnName);
			int NPColumnIndex = reader.GetOrdinal("noticePeriodId");
			int SecLevelColumnIndex = reader.GetOrdinal("securitylevel");
			int payrollColumnIndex = reader.GetOrdinal(PayrollIDColumnName);
			int payrollCompanyIndex = reader.GetOrdinal("PayrollCompany");
			int ehsRPColumnIndex = reader.GetOrdinal(ehsRPColumnName);
			int validContractColumnIndex = reader.GetOrdinal("ValidContract");
			int requestGroupId = reader.GetOrdinal("requestGroupId");
			// ArrayList collects an unknown number of rows; it is turned into a typed
			// clsEmployeeRow[] at the end.
			ArrayList recordList = new ArrayList();
			// The first row read brings this to 1 - startIndex, so it reaches 1 exactly at the
			// first row to keep.
			int currentIndex = - startIndex;
			while (reader.Read())
			{
				++currentIndex;
				// Rows before the window are read and discarded; rows after it are read only when
				// totalRecordCount is 0, to count them.
				if (currentIndex > 0 && (currentIndex <= length))
				{
					// Each kept row gets a new object, so no values carry over from the previous
					// row.
					clsEmployeeRow record = new clsEmployeeRow();
					recordList.Add(record);

					// id, disabled and validContract are converted without a DBNull check, and
					// Convert throws InvalidCastException on DBNull, so these columns must not be
					// null; other fields keep their defaults when their column is null.
					record.id = Convert.ToInt32(reader.GetValue(idColumnIndex));
					if (!reader.IsDBNull(Empid) )
						record.empid = Convert.ToString(reader.GetValue(Empid));
					if (!reader.IsDBNull(SurnameColumnIndex)) 
						record.surname = Convert.ToString(reader.GetValue(SurnameColumnIndex));
					if (!reader.IsDBNull(FirstnameColumnIndex))
						record.firstname = Convert.ToString(reader.GetValue(FirstnameColumnIndex));
					if (!reader.IsDBNull(OtherNamesColumnIndex))
						record.otherNames = Convert.ToString(reader.GetValue(OtherNamesColumnIndex));
					if (!reader.IsDBNull(InitialsColumnIndex))
						record.initials = Convert.ToString(reader.GetValue(InitialsColumnIndex));
					if (!reader.IsDBNull(KnownAsColumnIndex))
						record.knownAs = Convert.ToString(reader.GetValue(KnownAsColumnIndex));
					if (!reader.IsDBNull(TitleColumnIndex))
						record.title = Convert.ToInt32(reader.GetValue(TitleColumnIndex));
					// Convert.ToBoolean maps a numeric gender of 0 to false and any other number
					// to true; a string value must read True or False.
					if (!reader.IsDBNull(SexColumnIndex))
						record.sex = Convert.ToBoolean(reader.GetValue(SexColumnIndex));
					if (!reader.IsDBNull(NInoColumnIndex))
						record.nIno = Convert.ToString(reader.GetValue(NInoColumnIndex));
					// Assigning through the Dob property clears the row's null flag, so IsDobNull
					// stays true only when the column was null; Dateemploy below works the same
					// way.
					if (!reader.IsDBNull(DobColumnIndex))
						record.Dob = Convert.ToDateTime(reader.GetValue(DobColumnIndex));
					if (!reader.IsDBNull(MaritialStatusColumnIndex))
						record.status = Convert.ToInt32(reader.GetValue(MaritialStatusColumnIndex));
					if (!reader.IsDBNull(NationalityColumnIndex))
						record.nationality = Convert.ToInt32(reader.GetValue(NationalityColumnIndex));
					if (!reader.IsDBNull(EthnicColumnIndex))
						record.ethnic = Convert.ToInt32(reader.GetValue(EthnicColumnIndex));
					if (!reader.IsDBNull(ReligionColumnIndex))
						record.religion = Convert.ToInt32(reader.GetValue(ReligionColumnIndex));
					if (!reader.IsDBNull(DateemploydColumnIndex))
						record.Dateemploy = Convert.ToDateTime(reader.GetValue(DateemploydColumnIndex));
					record.disabled = Convert.ToBoolean(reader.GetValue(DisabledColumnIndex));
					if (!reader.IsDBNull(PassportNumberColumnIndex))
						record.Passport = Convert.ToString(reader.GetValue(PassportNumberColumnIndex));
					if (!reader.IsDBNull(VisaNumberColumnIndex))
						record.WorkPermit = Convert.ToString(reader.GetValue(VisaNumberColumnIndex));
					// The notice period id is stored as text, so a numeric 3 becomes "3" in
					// EmployeeNoticePeriod.
					if (!reader.IsDBNull(NPColumnIndex))
						record.EmployeeNoticePeriod = Convert.ToString(reader.GetValue(NPColumnIndex));
					if (!reader.IsDBNull(payrollColumnIndex))
						record.payrollID = Convert.ToString(reader.GetValue(payrollColumnIndex));
					if (!reader.IsDBNull(payrollCompanyIndex))
						record.payrollCompany = Convert.ToString(reader.GetValue(payrollCompanyIndex));
					record.validContract = Convert.ToBoolean(reader.GetValue(validContractColumnIndex));
					// Convert.ToInt32 throws OverflowException for a value above int.MaxValue,
					// even though the field is a long; the id column above has the same limit.
					if (!reader.IsDBNull(requestGroupId))
						record.requestGroupId = Convert.ToInt32(reader.GetValue(requestGroupId));

					// Stops at the last row of the window unless totalRecordCount is 0, in which
					// case reading continues to count every row. With length 0 no row is kept,
					// this check never fires and the whole result is read.
					if ((currentIndex == length) && (totalRecordCount != 0))
						break;
				}
			}
			// After a full read currentIndex equals rowCount - startIndex, so adding startIndex
			// back gives the row count, e.g. 25 rows with startIndex 20 end at 5 and store 25. Any
			// nonzero input comes back as -1.
			totalRecordCount = (totalRecordCount == 0 ? currentIndex + startIndex : -1);
			return (clsEmployeeRow[])recordList.ToArray(typeof(clsEmployeeRow));
		}
		#endregion
		
		#region Raw Mapping DataTable methods
		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			// The reader is disposed after the table is filled; the DataTable holds the values on
			// its own.
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				return MapRecordsToDataTable(reader);
			}
		}

		protected DataTable MapRecordsToDataTable(IDataReader reader)
		{
			// 0 asks for a full count, which is computed and then dropped; with length
			// int.MaxValue the loop reads every row in any case.
			int totalCount = 0;
			return MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalCount);
		}

		/// <summary>
		/// Map data in the data reader to a populated DataTable.
		/// </summary>
		/// <param name="reader">The IDataReader that contains the records to map.</param>
		/// <param name="startIndex">The index of the record in the data reader to start from.</param>
		/// <param name="length">The number of records to map.</param>
		/// <param name="totalRecordCount">
		/// If the totalRecordCount passed in is zero the total number of records the data reader contains is stored in here.
		/// If the totalRecordCount passed in is not zero then the totalRecordCount is left unchanged.
		/// </param>
		protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
		{	
			// Same window rule as MapRecords: currentIndex starts at -startIndex, rises by one per
			// read, and rows with currentIndex 1 to length are loaded.
			if (0 > startIndex)
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");

			if (0 > length)
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

			// FieldCount is read once and, with the table's column count, sizes the buffer below.
			int fieldCountr = reader.FieldCount;
			int currentIndex = -startIndex;
			// The schema comes from CreateDataTable, which derived classes can override; reader
			// values are matched to it by position, not by name.
			DataTable table = CreateDataTable();
			// BeginLoadData suspends notifications, index maintenance and constraints while rows
			// are added; EndLoadData below turns them back on.
			table.BeginLoadData();
			// One buffer is reused for every row; LoadDataRow copies the values into the table, so
			// overwriting it on the next read is harmless. It holds as many values as the table has
			// columns: GetValues fills the first ones and leaves out the employee table's later
			// columns (empid, coemail).
			object[] values = new object[Math.Min(fieldCountr, table.Columns.Count)];
			while (reader.Read())
			{
				++currentIndex;
				if (currentIndex > 0 && (currentIndex <= length))
				{
					// GetValues copies the current row into the shared buffer, up to the buffer's
					// length.
					reader.GetValues(values);
					// With true, LoadDataRow adds the row as already accepted (Unchanged); the
					// table has no primary key, so each call appends a new row.
					table.LoadDataRow(values, true);

					if ((currentIndex == length) && (totalRecordCount != 0))
						break;
				}
			}
			// Runs only when the loop ends normally; if reading or loading throws, the exception
			// leaves the method and the local table goes with it.
			table.EndLoadData();	
			// Same count rule as MapRecords: a full read with 25 rows and startIndex 20 ends at 5
			// and stores 25; any nonzero input becomes -1.
			totalRecordCount = (totalRecordCount == 0 ? currentIndex + startIndex : -1);
			return table;
		}
		#endregion

		/// <summary>
		/// Map an DataRow to a clsEmployeeRow.
		/// </summary>
		protected virtual clsEmployeeRow MapRow(DataRow row)
		{
			return null;
		}

		/// <summary>
		/// Creates a Typed DataTable for Employee.
		/// </summary>
		protected virtual DataTable CreateDataTable()
		{
			// Builds the schema that MapRecordsToDataTable fills by position, so the column order
			// here must follow the column order of the query result; names and captions only label
			// the columns. LoadDataRow converts each value to its column's type and throws if it
			// cannot.
			DataTable table = new DataTable();
			table.TableName = "Employee";
			DataColumn column;

			// Column id : System.Int32
			column = table.Columns.Add(clsEmployeeDB_Base.IdColumnName, typeof(Int32));
			column.Caption = "id";
			// With AllowDBNull false, a null arriving in this position is rejected; the same holds
			// for the other columns marked this way.
			column.AllowDBNull = false;

			// Column employeeid : System.String
			column = table.Columns.Add("employeeid", typeof(String));
			column.Caption = "employeeid";
			column.AllowDBNull = false;

			// Column Surname : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.SurnameColumnName, typeof(String));
			// MaxLength makes the table reject a longer string rather than cut it.
			column.MaxLength = 30;

			// Column forename : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.FirstnameColumnName, typeof(String));
			column.MaxLength = 30;

			// Column MiddleNames : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.MiddleNamesColumnName, typeof(String));
			column.Caption = "Middle Names";
			column.MaxLength = 50;

			// Column Initials : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.InitialsColumnName, typeof(String));
			column.Caption = "Initials";
			column.MaxLength = 50;

			// Column KnowAs : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.KnownAsColumnName, typeof(String));
			column.MaxLength = 50;

			// Column title : System.Int64
			column = table.Columns.Add("Titleid", typeof(Int64));
			column.Caption = "title";

			// Column gender : System.Boolean
			column = table.Columns.Add(clsEmployeeDB_Base.SexColumnName, typeof(Boolean));
			column.Caption = clsEmployeeDB_Base.SexColumnName;

			// Column NationalInsuranceNumber : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.NInoColumnName, typeof(String));
			column.MaxLength = 20;

			// Column dob : System.DateTime
			column = table.Columns.Add("dateOfBirth", typeof(DateTime));
			column.Caption = "dob";	

			// Column maritalStatusID : System.Int64
			column = table.Columns.Add("maritalStatusID", typeof(Int64));
			column.Caption = "status";
			column.AllowDBNull = false;

			// Column nationality : System.Int64
			column = table.Columns.Add(clsEmployeeDB_Base.NationalityColumnName, typeof(Int64));
			column.Caption = "nationality";

			// Column ethnic : System.Int64
			column = table.Columns.Add(clsEmployeeDB_Base.EthnicColumnName, typeof(Int64));
			column.Caption = "ethnic";

			// Column religion : System.Int64
			column = table.Columns.Add(clsEmployeeDB_Base.ReligionColumnName, typeof(Int64));
			column.Caption = "religion";

			// Column startdate : System.DateTime
			column = table.Columns.Add("startdate", typeof(DateTime));
			column.Caption = "Start Date";	

			// Column Disabled : System.Boolean
			column = table.Columns.Add("Disabled", typeof(Boolean));
			column.Caption = clsEmployeeDB_Base.DisabledColumnName;
			column.AllowDBNull = false;

			// Column PassportNumber : System.String
			column = table.Columns.Add("passportnumber", typeof(String));
			column.Caption = "Passport";
			
			// Column visanumber : System.String
			column = table.Columns.Add("visanumber", typeof(String));
			column.Caption = "Visa";
			
			// Column noticeperiodid : System.Int32
			column = table.Columns.Add("noticeperiodid", typeof(Int32));
			column.Caption = "Notice Period";

			// Column securitylevel : System.Int32
			column = table.Columns.Add("securitylevel", typeof(Int32));
			column.Caption = "Security";

			// Column PayrollReference : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.PayrollIDColumnName, typeof(String));
			column.MaxLength = 20;

			// Column Payroll Company : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.PayrollCompanyColumnName, typeof(String));
			column.MaxLength = 20;

			// Column EHS Reports to : System.String
			column = table.Columns.Add(clsEmployeeDB_Base.ehsRPColumnName, typeof(String));
			column.MaxLength = 20;

			// Column ValidContract : System.Boolean
			column = table.Columns.Add("ValidContract", typeof(Boolean));
			column.AllowDBNull = false;

			// Column calrinixAgreedContract : System.Boolean
			column = table.Columns.Add("calrinixAgreedContract", typeof(Boolean));
			column.AllowDBNull = false;

			// Column excludeFromSageTransfer : System.Boolean
			column = table.Columns.Add("excludeFromSageTransfer", typeof(bool));
			
			// Column requestGroupId : System.Int64
			column = table.Columns.Add("requestGroupId", typeof(long));
			column.Caption = "Request group";

			// Column crbRequired : System.Int64
			column = table.Columns.Add("crbRequired", typeof(long));
			column.Caption = "CRB Required";

			// Column crbReceived : System.Int64
			column = table.Columns.Add("crbReceived", typeof(long));
			column.Caption = "CRB Received";

			// Column crbAcceptable : System.Int64
			column = table.Columns.Add("crbAcceptable", typeof(long));
			column.Caption = "CRB Acceptable";

			// Column crbReference : System.String
			column = table.Columns.Add("crbReference", typeof(string));
			column.Caption = "CRB Reference";
			column.MaxLength = 50;

			return table;
		}							
		
		#region Parameter helper methods
		/// <summary>
		/// Add a new parameter to a command.
		/// </summary>
		/// <param name="cmd">The command to add the parameter to.</param>
		/// <param name="paramName">The name of the parameter to map.</param>
		/// <param name="value">The value of the paramter</param>
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			// Maps a parameter name to its DbType and passes the add to clsBaseDB. The switch is
			// case-sensitive, so the name must match a label exactly: Dob adds a DateTime
			// parameter, while dob throws ArgumentException.
			switch(paramName)
			{
				case IdColumnName: return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case "Empid": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case SurnameColumnName: return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Firstname": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "OtherNames": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "TitleID": return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case "Dob": 
					// A non-null value that is not a DateTime throws InvalidCastException at the
					// cast.
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dateValue = (DateTime)value;
						// The millisecond part is removed, so 12:00:00.250 is sent as 12:00:00. A
						// null or DBNull value is passed on without change.
						value = dateValue.AddMilliseconds(-dateValue.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);

				case "Status": return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case "Sex": return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case "NIno": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Nochild": return _db.AddParameter(cmd, paramName, DbType.Int16, value);
				case "Disabled": return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case "Nationality": return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case "Ethnic": return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case "Religion": return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case "Hometype": return _db.AddParameter(cmd, paramName, DbType.String, value);
				// Same millisecond trimming as Dob, and the same for the other date cases below
				// that check for null first.
				case "Dateemploy":
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dateValue = (DateTime)value;
						value = dateValue.AddMilliseconds(-dateValue.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);

				case "Left": return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case "Dateleft":
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dateValue = (DateTime)value;
						value = dateValue.AddMilliseconds(-dateValue.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);

				case "Leavereas": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Leavenotes": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Reemploy": return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case "Employtype": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Holdays": return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case "Howrecruit": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Recruitcost": return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case "Intextno": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Coemail": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "PicFileName": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "SecLevel": return _db.AddParameter(cmd, paramName, DbType.Int16, value);
				case "FixedTermEndDate":
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dateValue = (DateTime)value;
						value = dateValue.AddMilliseconds(-dateValue.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);

				case "WDSunday": return _db.AddParameter(cmd, paramName, DbType.Single, value);
				case "WDMonday": return _db.AddParameter(cmd, paramName, DbType.Single, value);
				case "WDTuesday": return _db.AddParameter(cmd, paramName, DbType.Single, value);
				case "WDWednesday": return _db.AddParameter(cmd, paramName, DbType.Single, value);
				case "WDThursday": return _db.AddParameter(cmd, paramName, DbType.Single, value);
				case "WDFriday": return _db.AddParameter(cmd, paramName, DbType.Single, value);
				case "WDSaturday": return _db.AddParameter(cmd, paramName, DbType.Single, value);
				case KnownAsColumnName: return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "PayrollID": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "IncludeInPayroll": return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case "HolProfile": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "DrivingLicence": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "LicenceIssued":
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dateValue = (DateTime)value;
						value = dateValue.AddMilliseconds(-dateValue.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);

				case "PayrollCompany": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "ValidContract": return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case "ContinuousServiceDate":
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dateValue = (DateTime)value;
						value = dateValue.AddMilliseconds(-dateValue.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);

				case "LastDay":
					if (value != null && !Convert.IsDBNull(value))
					{
						DateTime dateValue = (DateTime)value;
						value = dateValue.AddMilliseconds(-dateValue.Millisecond);
					}
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);

				case "EmployeeNoticePeriod": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "EmployerNoticePeriod": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "Passport": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "PassportIssued": return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case "PassportExpires": return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case "WorkPermit": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "WorkPermitExpires": return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case "PreviousSurname": return _db.AddParameter(cmd, paramName, DbType.String, value);
				case "LicenceExpires": return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case "Hours": return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case "LinkedEmployeeID": return _db.AddParameter(cmd, paramName, DbType.Int32, value);

				default: throw new ArgumentException("Unknown parameter name (" + paramName + ").");
			}
	}
		#endregion
		
		#region Private instance fields
		/// <summary>
		/// Set only in the constructor and shared by every command and reader in this class.
		/// </summary>
		private clsBaseDB _db;
		#endregion

	}
}
