using System;
using System.Data;
using System.Collections;
using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	/// Abstract base class for reading and writing the holidays an employee has booked. They are
	/// attendance records (table employeeAttendance) of the holiday category.
	/// </summary>
	public abstract class clsEmployeeHolidaysDB_Base
	{
		#region Public Constants

		/// <summary>Database column name constant.</summary>
		public const string IdColumnName = "id";
		/// <summary>Database column name constant.</summary>
		public const string EmpidColumnName = "calrinixID";
		/// <summary>Database column name constant; the older name of the employee id column.</summary>
		public const string ElasidColumnName = "elasid";
		/// <summary>Database column name constant.</summary>
		public const string StartDateColumnName = "startDate";
		/// <summary>Database column name constant.</summary>
		public const string EndDateColumnName = "endDate";
		/// <summary>Database column name constant.</summary>
		public const string TakenColumnName = "durationDays";
		/// <summary>Database column name constant.</summary>
		public const string CategoryIDColumnName = "categoryID";
		/// <summary>Database column name constant.</summary>
		public const string ReasonIDColumnName = "reasonID";
		/// <summary>Database column name constant.</summary>
		public const string NarColumnName = "notes";
		/// <summary>Database column name constant.</summary>
		public const string RequestIDColumnName = "requestID";
		/// <summary>Database column name constant.</summary>
		public const string DurationColumnName = "duration";
		/// <summary>Database column name constant.</summary>
		public const string PersonNotifiedColumnName = "personNotified";
		/// <summary>Database column name constant.</summary>
		public const string WageDeductableColumnName = "wageDeductable";
		/// <summary>Database column name constant.</summary>
		public const string TransferredToSageColumnName = "transferredToSage";

		/// <summary>Database table name constant.</summary>
		public const string _TableName = "employeeAttendance"; 

		#endregion

		private clsBaseDB _db;

		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		public clsEmployeeHolidaysDB_Base(clsBaseDB db)
		{
			_db = db;
		}

		/// <summary>Returns the database object.</summary>
		protected clsBaseDB Database
		{
			get
			{
				return _db;
			}
		}

		#region Standard Select Methods

		/// <summary>Standard select functionality, returns first record only.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <returns>Row, or null when nothing matches</returns>
		public clsEmployeeHolidaysRow GetRow(string whereSql)
		{
			clsEmployeeHolidaysRow[] ret = MapRecords(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, null));
			if (ret.Length > 0)
				return ret[0];
			return null;
		} // End of GetRow()

		/// <summary>Standard select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>Row[]</returns>
		public clsEmployeeHolidaysRow[] GetAsArray(string whereSql, string orderBySql)
		{
			return MapRecords(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, orderBySql));
		} // End of GetAsArray()

		/// <summary>Runs a ready-made select command (all columns of employeeAttendance) and maps its rows.</summary>
		/// <param name="command">The select command, made on this database's connection.</param>
		/// <returns>Row[]</returns>
		public clsEmployeeHolidaysRow[] GetAsArray(IDbCommand command)
		{
			return MapRecords(command);
		} // End of GetAsArray()

		/// <summary>Standard select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>DataTable with the database column names</returns>
		public DataTable GetAsDataTable(string whereSql, string orderBySql)
		{
			return MapRecordsToDataTable(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, orderBySql));
		} // End of GetAsDataTable()

		#endregion

		/// <summary>Standard insert functionality; the new id is one above the highest stored.</summary>
		/// <param name="value">A Row object containing the values to insert.</param>
		/// <returns>The stored Row object, with its new id.</returns>
		public virtual clsEmployeeHolidaysRow Insert(clsEmployeeHolidaysRow value)
		{
			try
			{
				object maxId = _db.CreateCommand("SELECT MAX([id]) FROM [employeeAttendance]").ExecuteScalar();
				long newId = (maxId == null || maxId == DBNull.Value ? 0 : Convert.ToInt64(maxId)) + 1;

				// The employee id goes to both calrinixID and elasid, the two names the callers
				// select by.
				string sql = "INSERT INTO [employeeAttendance] ([id], [calrinixID], [elasid], [startDate], [endDate], [durationDays], "
					+ "[categoryID], [reasonID], [notes], [requestID], [duration], [personNotified], [wageDeductable], [transferredToSage]) "
					+ "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

				// Parameters are positional, so they follow the column list exactly.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, IdColumnName, newId);
				AddParameter(cmd, EmpidColumnName, value.Empid);
				AddParameter(cmd, ElasidColumnName, value.Empid);
				AddParameter(cmd, StartDateColumnName, value.IsStartDateNull ? (object)DBNull.Value : value.StartDate);
				AddParameter(cmd, EndDateColumnName, value.IsEndDateNull ? (object)DBNull.Value : value.EndDate);
				AddParameter(cmd, TakenColumnName, value.Taken);
				AddParameter(cmd, CategoryIDColumnName, value.CategoryID);
				AddParameter(cmd, ReasonIDColumnName, value.ReasonID);
				AddParameter(cmd, NarColumnName, value.Nar);
				AddParameter(cmd, RequestIDColumnName, value.RequestID);
				AddParameter(cmd, DurationColumnName, value.Duration);
				AddParameter(cmd, PersonNotifiedColumnName, value.PersonNotified);
				AddParameter(cmd, WageDeductableColumnName, value.WageDeductable);
				AddParameter(cmd, TransferredToSageColumnName, value.TransferredToSage);
				cmd.ExecuteNonQuery();

				// Return the new values
				return GetRow("id=" + newId);
			}
			catch(System.ApplicationException errorException)
			{
				throw errorException;
			}
		} // End of Insert()

		/// <summary>Standard update functionality, updates the record with the row's id.</summary>
		/// <param name="value">A Row object containing the values to update.</param>
		/// <returns>An updated Row object, or null when no record has that id.</returns>
		public virtual clsEmployeeHolidaysRow Update(clsEmployeeHolidaysRow value)
		{
			try
			{
				string sql = "UPDATE [employeeAttendance] SET [startDate]=?, [endDate]=?, [durationDays]=?, [categoryID]=?, "
					+ "[reasonID]=?, [notes]=?, [requestID]=? WHERE [id]=?";

				// The SET values come first and the id last, to match the WHERE clause.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, StartDateColumnName, value.IsStartDateNull ? (object)DBNull.Value : value.StartDate);
				AddParameter(cmd, EndDateColumnName, value.IsEndDateNull ? (object)DBNull.Value : value.EndDate);
				AddParameter(cmd, TakenColumnName, value.Taken);
				AddParameter(cmd, CategoryIDColumnName, value.CategoryID);
				AddParameter(cmd, ReasonIDColumnName, value.ReasonID);
				AddParameter(cmd, NarColumnName, value.Nar);
				AddParameter(cmd, RequestIDColumnName, value.RequestID);
				AddParameter(cmd, IdColumnName, value.Id);
				cmd.ExecuteNonQuery();

				// Return the new values
				return GetRow("id=" + value.Id);
			}
			catch(System.ApplicationException errorException)
			{
				throw errorException;
			}
		} // End of Update()

		/// <summary>Standard delete functionality, deletes a record using a generated delete SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <returns>Status</returns>
		public bool Delete(string whereSql)
		{
			try
			{
				_db.CreateDeleteCommand(whereSql, _TableName).ExecuteNonQuery();
				return true;
			}
			catch 
			{
				return false;
			}
		} // End of Delete()

		///<summary>Maps the records returned by a command to Row objects.</summary>
		///<param name="command">A IDbCommand that returns records.</param>
		///<returns>A Row[]</returns>
		protected virtual clsEmployeeHolidaysRow[] MapRecords(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				int IdColumn = reader.GetOrdinal(IdColumnName);
				int EmpidColumn = reader.GetOrdinal(EmpidColumnName);
				int StartDateColumn = reader.GetOrdinal(StartDateColumnName);
				int EndDateColumn = reader.GetOrdinal(EndDateColumnName);
				int TakenColumn = reader.GetOrdinal(TakenColumnName);
				int CategoryIDColumn = reader.GetOrdinal(CategoryIDColumnName);
				int ReasonIDColumn = reader.GetOrdinal(ReasonIDColumnName);
				int NarColumn = reader.GetOrdinal(NarColumnName);
				int RequestIDColumn = reader.GetOrdinal(RequestIDColumnName);
				int DurationColumn = reader.GetOrdinal(DurationColumnName);
				int PersonNotifiedColumn = reader.GetOrdinal(PersonNotifiedColumnName);
				int WageDeductableColumn = reader.GetOrdinal(WageDeductableColumnName);
				int TransferredToSageColumn = reader.GetOrdinal(TransferredToSageColumnName);

				ArrayList recordList = new ArrayList();
				while (reader.Read())
				{
					clsEmployeeHolidaysRow record = new clsEmployeeHolidaysRow();
					recordList.Add(record);

					if (!reader.IsDBNull(IdColumn))
						record.Id = Convert.ToInt64(reader.GetValue(IdColumn));
					if (!reader.IsDBNull(EmpidColumn))
						record.Empid = Convert.ToInt64(reader.GetValue(EmpidColumn));
					if (!reader.IsDBNull(StartDateColumn))
						record.StartDate = Convert.ToDateTime(reader.GetValue(StartDateColumn));
					if (!reader.IsDBNull(EndDateColumn))
						record.EndDate = Convert.ToDateTime(reader.GetValue(EndDateColumn));
					if (!reader.IsDBNull(TakenColumn))
						record.Taken = Convert.ToDouble(reader.GetValue(TakenColumn));
					if (!reader.IsDBNull(CategoryIDColumn))
						record.CategoryID = Convert.ToInt64(reader.GetValue(CategoryIDColumn));
					if (!reader.IsDBNull(ReasonIDColumn))
						record.ReasonID = Convert.ToInt64(reader.GetValue(ReasonIDColumn));
					if (!reader.IsDBNull(NarColumn))
						record.Nar = Convert.ToString(reader.GetValue(NarColumn));
					if (!reader.IsDBNull(RequestIDColumn))
						record.RequestID = Convert.ToInt64(reader.GetValue(RequestIDColumn));
					if (!reader.IsDBNull(DurationColumn))
						record.Duration = Convert.ToDouble(reader.GetValue(DurationColumn));
					if (!reader.IsDBNull(PersonNotifiedColumn))
						record.PersonNotified = Convert.ToString(reader.GetValue(PersonNotifiedColumn));
					if (!reader.IsDBNull(WageDeductableColumn))
						record.WageDeductable = Convert.ToBoolean(reader.GetValue(WageDeductableColumn));
					if (!reader.IsDBNull(TransferredToSageColumn))
						record.TransferredToSage = Convert.ToBoolean(reader.GetValue(TransferredToSageColumn));
				}

				return (clsEmployeeHolidaysRow[])recordList.ToArray(typeof(clsEmployeeHolidaysRow));
			}
		} // End of MapRecords()

		///<summary>Maps the records returned by a command to a DataTable named after the table.</summary>
		///<param name="command">A IDbCommand that returns records.</param>
		///<returns>A DataTable</returns>
		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			// Filled through the connection's own data adapter, as clsBaseDB does for its other tables.
			DataTable table = _db.CreateDataTable(command);
			table.TableName = _TableName;
			return table;
		} // End of MapRecordsToDataTable()

		///<summary>Adds a typed parameter to a database command object.</summary>
		///<param name="cmd">The command to add the parameter to.</param>
		///<param name="paramName">The name of the parameter.</param>
		///<param name="value">An System.Object value.</param>
		///<returns>An IDbDataParameter object.</returns>
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			switch(paramName)
			{
				case IdColumnName:
				case EmpidColumnName:
				case ElasidColumnName:
				case CategoryIDColumnName:
				case ReasonIDColumnName:
				case RequestIDColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case StartDateColumnName:
				case EndDateColumnName:
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case TakenColumnName:
				case DurationColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case WageDeductableColumnName:
				case TransferredToSageColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
				case PersonNotifiedColumnName:
				case NarColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				default:
					throw(new ArgumentException("Unknown parameter name (" + paramName + ")."));
			}
		} // End of AddParameter()
	}
}
