using System;
using System.Data;
using System.Collections;
using DataAccess.Common;

namespace DataAccess.Authorization
{
	/// <summary>
	/// Abstract base class for reading and writing holiday requests and their authorisation state.
	/// </summary>
	public abstract class clsEmployeeHolidaysRequestDB_Base
	{
		#region Public Constants

		/// <summary>Database column name constant.</summary>
		public const string IdColumnName = "Id";
		/// <summary>Database column name constant.</summary>
		public const string EmployeeIdColumnName = "EmployeeId";
		/// <summary>Database column name constant.</summary>
		public const string StartDateColumnName = "StartDate";
		/// <summary>Database column name constant.</summary>
		public const string EndDateColumnName = "EndDate";
		/// <summary>Database column name constant.</summary>
		public const string DurationDaysColumnName = "DurationDays";
		/// <summary>Database column name constant.</summary>
		public const string RequestStatusTypeIdColumnName = "RequestStatusTypeId";
		/// <summary>Database column name constant.</summary>
		public const string AuthorizationGroupsIdColumnName = "AuthorizationGroupsId";
		/// <summary>Database column name constant.</summary>
		public const string ManagerIdColumnName = "ManagerId";
		/// <summary>Database column name constant.</summary>
		public const string NoteColumnName = "Note";

		/// <summary>Database table name constant.</summary>
		public const string _TableName = "SelfServiceEmployeeHolidaysRequest"; 

		#endregion

		private clsBaseDB _db;

		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		public clsEmployeeHolidaysRequestDB_Base(clsBaseDB db)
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
		public clsEmployeeHolidaysRequestRow GetRow(string whereSql)
		{
			return GetRow(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, null));
		} // End of GetRow()

		/// <summary>Runs a ready-made select command (all columns of the table) and returns its first record.</summary>
		/// <param name="command">The select command, made on this database's connection.</param>
		/// <returns>Row, or null when nothing matches</returns>
		public clsEmployeeHolidaysRequestRow GetRow(IDbCommand command)
		{
			clsEmployeeHolidaysRequestRow[] ret = MapRecords(command);
			if (ret.Length > 0)
				return ret[0];
			return null;
		} // End of GetRow()

		/// <summary>Standard select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>Row[]</returns>
		public clsEmployeeHolidaysRequestRow[] GetAsArray(string whereSql, string orderBySql)
		{
			return MapRecords(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, orderBySql));
		} // End of GetAsArray()

		/// <summary>Runs a ready-made select command (all columns of the table) and maps its rows.</summary>
		/// <param name="command">The select command, made on this database's connection.</param>
		/// <returns>Row[]</returns>
		public clsEmployeeHolidaysRequestRow[] GetAsArray(IDbCommand command)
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

		/// <summary>Standard insert functionality, inserts a record using a generated insert SQL statement.</summary>
		/// <param name="value">A Row object containing the values to insert.</param>
		/// <returns>The stored Row object.</returns>
		public virtual clsEmployeeHolidaysRequestRow Insert(clsEmployeeHolidaysRequestRow value)
		{
			try
			{
				string sql = "INSERT INTO [SelfServiceEmployeeHolidaysRequest] ([Id], [EmployeeId], [StartDate], [EndDate], [DurationDays], [RequestStatusTypeId], [AuthorizationGroupsId], [ManagerId], [Note]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";

				// Parameters are positional, so they follow the column list exactly.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, IdColumnName, value.Id);
				AddParameter(cmd, EmployeeIdColumnName, (value.IsEmployeeIdNull ? DBNull.Value : (object)value.EmployeeId));
				AddParameter(cmd, StartDateColumnName, (value.IsStartDateNull ? DBNull.Value : (object)value.StartDate));
				AddParameter(cmd, EndDateColumnName, (value.IsEndDateNull ? DBNull.Value : (object)value.EndDate));
				AddParameter(cmd, DurationDaysColumnName, value.DurationDays);
				AddParameter(cmd, RequestStatusTypeIdColumnName, (value.IsRequestStatusTypeIdNull ? DBNull.Value : (object)value.RequestStatusTypeId));
				AddParameter(cmd, AuthorizationGroupsIdColumnName, (value.IsAuthorizationGroupsIdNull ? DBNull.Value : (object)value.AuthorizationGroupsId));
				AddParameter(cmd, ManagerIdColumnName, (value.IsManagerIdNull ? DBNull.Value : (object)value.ManagerId));
				AddParameter(cmd, NoteColumnName, value.Note);
				cmd.ExecuteNonQuery();

				// Return the new values
				return GetRow("Id=" + value.Id);
			}
			catch(System.ApplicationException errorException)
			{
				throw errorException;
			}
		} // End of Insert()

		/// <summary>Standard update functionality, updates the record with the row's key.</summary>
		/// <param name="value">A Row object containing the values to update.</param>
		/// <returns>An updated Row object, or null when no record has that key.</returns>
		public virtual clsEmployeeHolidaysRequestRow Update(clsEmployeeHolidaysRequestRow value)
		{
			try
			{
				string sql = "UPDATE [SelfServiceEmployeeHolidaysRequest] SET [EmployeeId]=?, [StartDate]=?, [EndDate]=?, [DurationDays]=?, [RequestStatusTypeId]=?, [AuthorizationGroupsId]=?, [ManagerId]=?, [Note]=? WHERE [Id]=?";

				// The SET values come first and the key last, to match the WHERE clause.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, EmployeeIdColumnName, (value.IsEmployeeIdNull ? DBNull.Value : (object)value.EmployeeId));
				AddParameter(cmd, StartDateColumnName, (value.IsStartDateNull ? DBNull.Value : (object)value.StartDate));
				AddParameter(cmd, EndDateColumnName, (value.IsEndDateNull ? DBNull.Value : (object)value.EndDate));
				AddParameter(cmd, DurationDaysColumnName, value.DurationDays);
				AddParameter(cmd, RequestStatusTypeIdColumnName, (value.IsRequestStatusTypeIdNull ? DBNull.Value : (object)value.RequestStatusTypeId));
				AddParameter(cmd, AuthorizationGroupsIdColumnName, (value.IsAuthorizationGroupsIdNull ? DBNull.Value : (object)value.AuthorizationGroupsId));
				AddParameter(cmd, ManagerIdColumnName, (value.IsManagerIdNull ? DBNull.Value : (object)value.ManagerId));
				AddParameter(cmd, NoteColumnName, value.Note);
				AddParameter(cmd, IdColumnName, value.Id);
				cmd.ExecuteNonQuery();

				// Return the new values
				return GetRow("Id=" + value.Id);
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
		protected virtual clsEmployeeHolidaysRequestRow[] MapRecords(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				int IdColumn = reader.GetOrdinal(IdColumnName);
				int EmployeeIdColumn = reader.GetOrdinal(EmployeeIdColumnName);
				int StartDateColumn = reader.GetOrdinal(StartDateColumnName);
				int EndDateColumn = reader.GetOrdinal(EndDateColumnName);
				int DurationDaysColumn = reader.GetOrdinal(DurationDaysColumnName);
				int RequestStatusTypeIdColumn = reader.GetOrdinal(RequestStatusTypeIdColumnName);
				int AuthorizationGroupsIdColumn = reader.GetOrdinal(AuthorizationGroupsIdColumnName);
				int ManagerIdColumn = reader.GetOrdinal(ManagerIdColumnName);
				int NoteColumn = reader.GetOrdinal(NoteColumnName);

				ArrayList recordList = new ArrayList();
				while (reader.Read())
				{
					clsEmployeeHolidaysRequestRow record = new clsEmployeeHolidaysRequestRow();
					recordList.Add(record);

					if (!reader.IsDBNull(IdColumn))
						record.Id = Convert.ToInt64(reader.GetValue(IdColumn));
					if (!reader.IsDBNull(EmployeeIdColumn))
						record.EmployeeId = Convert.ToInt64(reader.GetValue(EmployeeIdColumn));
					if (!reader.IsDBNull(StartDateColumn))
						record.StartDate = Convert.ToDateTime(reader.GetValue(StartDateColumn));
					if (!reader.IsDBNull(EndDateColumn))
						record.EndDate = Convert.ToDateTime(reader.GetValue(EndDateColumn));
					if (!reader.IsDBNull(DurationDaysColumn))
						record.DurationDays = Convert.ToDouble(reader.GetValue(DurationDaysColumn));
					if (!reader.IsDBNull(RequestStatusTypeIdColumn))
						record.RequestStatusTypeId = Convert.ToInt32(reader.GetValue(RequestStatusTypeIdColumn));
					if (!reader.IsDBNull(AuthorizationGroupsIdColumn))
						record.AuthorizationGroupsId = Convert.ToInt64(reader.GetValue(AuthorizationGroupsIdColumn));
					if (!reader.IsDBNull(ManagerIdColumn))
						record.ManagerId = Convert.ToInt64(reader.GetValue(ManagerIdColumn));
					if (!reader.IsDBNull(NoteColumn))
						record.Note = Convert.ToString(reader.GetValue(NoteColumn));
				}

				return (clsEmployeeHolidaysRequestRow[])recordList.ToArray(typeof(clsEmployeeHolidaysRequestRow));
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
				case EmployeeIdColumnName:
				case RequestStatusTypeIdColumnName:
				case AuthorizationGroupsIdColumnName:
				case ManagerIdColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case StartDateColumnName:
				case EndDateColumnName:
					return _db.AddParameter(cmd, paramName, DbType.DateTime, value);
				case DurationDaysColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Double, value);
				case NoteColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				default:
					throw(new ArgumentException("Unknown parameter name (" + paramName + ")."));
			}
		} // End of AddParameter()

		#region "Utility Functions"

		///<summary>Escapes a value for use inside a quoted SQL string literal.</summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		} // End of EscapeSqlValue()

		#endregion
	}
}
