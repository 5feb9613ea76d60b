using System;
using System.Data;
using System.Collections;
using DataAccess.Common;

namespace DataAccess.Authorization
{
	/// <summary>
	/// Abstract base class for reading and writing the authorisation groups that holiday requests are routed to.
	/// </summary>
	public abstract class clsAuthorizationGroupsDB_Base
	{
		#region Public Constants

		/// <summary>Database column name constant.</summary>
		public const string IdColumnName = "Id";
		/// <summary>Database column name constant.</summary>
		public const string NameColumnName = "Name";
		/// <summary>Database column name constant.</summary>
		public const string EmployeeIdColumnName = "EmployeeId";
		/// <summary>Database column name constant.</summary>
		public const string EmailColumnName = "Email";

		/// <summary>Database table name constant.</summary>
		public const string _TableName = "SelfServiceAuthorizationGroups"; 

		#endregion

		private clsBaseDB _db;

		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		public clsAuthorizationGroupsDB_Base(clsBaseDB db)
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
		public clsAuthorizationGroupsRow GetRow(string whereSql)
		{
			return GetRow(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, null));
		} // End of GetRow()

		/// <summary>Runs a ready-made select command (all columns of the table) and returns its first record.</summary>
		/// <param name="command">The select command, made on this database's connection.</param>
		/// <returns>Row, or null when nothing matches</returns>
		public clsAuthorizationGroupsRow GetRow(IDbCommand command)
		{
			clsAuthorizationGroupsRow[] ret = MapRecords(command);
			if (ret.Length > 0)
				return ret[0];
			return null;
		} // End of GetRow()

		/// <summary>Standard select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>Row[]</returns>
		public clsAuthorizationGroupsRow[] GetAsArray(string whereSql, string orderBySql)
		{
			return MapRecords(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, orderBySql));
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
		public virtual clsAuthorizationGroupsRow Insert(clsAuthorizationGroupsRow value)
		{
			try
			{
				string sql = "INSERT INTO [SelfServiceAuthorizationGroups] ([Id], [Name], [EmployeeId], [Email]) VALUES (?, ?, ?, ?)";

				// Parameters are positional, so they follow the column list exactly.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, IdColumnName, value.Id);
				AddParameter(cmd, NameColumnName, value.Name);
				AddParameter(cmd, EmployeeIdColumnName, value.EmployeeId);
				AddParameter(cmd, EmailColumnName, value.Email);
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
		public virtual clsAuthorizationGroupsRow Update(clsAuthorizationGroupsRow value)
		{
			try
			{
				string sql = "UPDATE [SelfServiceAuthorizationGroups] SET [Name]=?, [EmployeeId]=?, [Email]=? WHERE [Id]=?";

				// The SET values come first and the key last, to match the WHERE clause.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, NameColumnName, value.Name);
				AddParameter(cmd, EmployeeIdColumnName, value.EmployeeId);
				AddParameter(cmd, EmailColumnName, value.Email);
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
		protected virtual clsAuthorizationGroupsRow[] MapRecords(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				int IdColumn = reader.GetOrdinal(IdColumnName);
				int NameColumn = reader.GetOrdinal(NameColumnName);
				int EmployeeIdColumn = reader.GetOrdinal(EmployeeIdColumnName);
				int EmailColumn = reader.GetOrdinal(EmailColumnName);

				ArrayList recordList = new ArrayList();
				while (reader.Read())
				{
					clsAuthorizationGroupsRow record = new clsAuthorizationGroupsRow();
					recordList.Add(record);

					if (!reader.IsDBNull(IdColumn))
						record.Id = Convert.ToInt64(reader.GetValue(IdColumn));
					if (!reader.IsDBNull(NameColumn))
						record.Name = Convert.ToString(reader.GetValue(NameColumn));
					if (!reader.IsDBNull(EmployeeIdColumn))
						record.EmployeeId = Convert.ToInt64(reader.GetValue(EmployeeIdColumn));
					if (!reader.IsDBNull(EmailColumn))
						record.Email = Convert.ToString(reader.GetValue(EmailColumn));
				}

				return (clsAuthorizationGroupsRow[])recordList.ToArray(typeof(clsAuthorizationGroupsRow));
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
					return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case NameColumnName:
				case EmailColumnName:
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
