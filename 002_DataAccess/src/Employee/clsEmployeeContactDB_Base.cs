using System;
using System.Data;
using System.Collections;
using DataAccess.Common;

namespace DataAccess.Employee
{
	/// <summary>
	/// Abstract base class for reading and writing an employee's contact details.
	/// </summary>
	public abstract class clsEmployeeContactDB_Base
	{
		#region Public Constants

		/// <summary>Database column name constant.</summary>
		public const string IdColumnName = "id";
		/// <summary>Database column name constant.</summary>
		public const string EmpidColumnName = "calrinixID";
		/// <summary>Database column name constant.</summary>
		public const string ContactTypeColumnName = "contactTypeID";
		/// <summary>Database column name constant.</summary>
		public const string Address1ColumnName = "address1";
		/// <summary>Database column name constant.</summary>
		public const string Address2ColumnName = "address2";
		/// <summary>Database column name constant.</summary>
		public const string Address3ColumnName = "address3";
		/// <summary>Database column name constant.</summary>
		public const string Address4ColumnName = "address4";
		/// <summary>Database column name constant.</summary>
		public const string PostcodeColumnName = "postcode";
		/// <summary>Database column name constant.</summary>
		public const string TelephoneColumnName = "telephone";
		/// <summary>Database column name constant.</summary>
		public const string MobilePhoneColumnName = "mobilePhone";
		/// <summary>Database column name constant.</summary>
		public const string EmailColumnName = "email";
		/// <summary>Database column name constant.</summary>
		public const string MainContactColumnName = "active";
		/// <summary>Database column name constant.</summary>
		public const string ElasidColumnName = "elasid";

		/// <summary>Database table name constant.</summary>
		public const string _TableName = "employeeContactDetails"; 

		#endregion

		private clsBaseDB _db;

		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		public clsEmployeeContactDB_Base(clsBaseDB db)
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
		public clsEmployeeContactRow GetRow(string whereSql)
		{
			return GetRow(_db.CreateGetCommand(_TableName, false, 0, string.Empty, whereSql, null));
		} // End of GetRow()

		/// <summary>Runs a ready-made select command (all columns of the table) and returns its first record.</summary>
		/// <param name="command">The select command, made on this database's connection.</param>
		/// <returns>Row, or null when nothing matches</returns>
		public clsEmployeeContactRow GetRow(IDbCommand command)
		{
			clsEmployeeContactRow[] ret = MapRecords(command);
			if (ret.Length > 0)
				return ret[0];
			return null;
		} // End of GetRow()

		/// <summary>Standard select functionality, returns all records, ordered by supplied SQL statement.</summary>
		/// <param name="whereSql">SQL conditional statement.</param>
		/// <param name="orderBySql">SQL order by statement.</param>
		/// <returns>Row[]</returns>
		public clsEmployeeContactRow[] GetAsArray(string whereSql, string orderBySql)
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
		public virtual clsEmployeeContactRow Insert(clsEmployeeContactRow value)
		{
			try
			{
				// The new id is one above the highest stored (MAX(ID)+1).
				value.Id = _db.GetNextId("EmployeeContactDetails");

				string sql = "INSERT INTO [employeeContactDetails] ([id], [calrinixID], [contactTypeID], [address1], [address2], [address3], [address4], [postcode], [telephone], [mobilePhone], [email], [active], [elasid]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

				// Parameters are positional, so they follow the column list exactly.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, IdColumnName, value.Id);
				AddParameter(cmd, EmpidColumnName, value.Empid);
				AddParameter(cmd, ContactTypeColumnName, value.ContactType);
				AddParameter(cmd, Address1ColumnName, value.Address1);
				AddParameter(cmd, Address2ColumnName, value.Address2);
				AddParameter(cmd, Address3ColumnName, value.Address3);
				AddParameter(cmd, Address4ColumnName, value.Address4);
				AddParameter(cmd, PostcodeColumnName, value.Postcode);
				AddParameter(cmd, TelephoneColumnName, value.Telephone);
				AddParameter(cmd, MobilePhoneColumnName, value.MobilePhone);
				AddParameter(cmd, EmailColumnName, value.Email);
				AddParameter(cmd, MainContactColumnName, value.MainContact);
				AddParameter(cmd, ElasidColumnName, value.Empid);
				cmd.ExecuteNonQuery();

				// Return the new values
				return GetRow("id=" + value.Id);
			}
			catch(System.ApplicationException errorException)
			{
				throw errorException;
			}
		} // End of Insert()

		/// <summary>Standard update functionality, updates the record with the row's key.</summary>
		/// <param name="value">A Row object containing the values to update.</param>
		/// <returns>An updated Row object, or null when no record has that key.</returns>
		public virtual clsEmployeeContactRow Update(clsEmployeeContactRow value)
		{
			try
			{
				string sql = "UPDATE [employeeContactDetails] SET [calrinixID]=?, [contactTypeID]=?, [address1]=?, [address2]=?, [address3]=?, [address4]=?, [postcode]=?, [telephone]=?, [mobilePhone]=?, [email]=?, [active]=? WHERE [id]=?";

				// The SET values come first and the key last, to match the WHERE clause.
				IDbCommand cmd = _db.CreateCommand(sql);
				AddParameter(cmd, EmpidColumnName, value.Empid);
				AddParameter(cmd, ContactTypeColumnName, value.ContactType);
				AddParameter(cmd, Address1ColumnName, value.Address1);
				AddParameter(cmd, Address2ColumnName, value.Address2);
				AddParameter(cmd, Address3ColumnName, value.Address3);
				AddParameter(cmd, Address4ColumnName, value.Address4);
				AddParameter(cmd, PostcodeColumnName, value.Postcode);
				AddParameter(cmd, TelephoneColumnName, value.Telephone);
				AddParameter(cmd, MobilePhoneColumnName, value.MobilePhone);
				AddParameter(cmd, EmailColumnName, value.Email);
				AddParameter(cmd, MainContactColumnName, value.MainContact);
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
		protected virtual clsEmployeeContactRow[] MapRecords(IDbCommand command)
		{
			using (IDataReader reader = _db.ExecuteReader(command))
			{
				int IdColumn = reader.GetOrdinal(IdColumnName);
				int EmpidColumn = reader.GetOrdinal(EmpidColumnName);
				int ContactTypeColumn = reader.GetOrdinal(ContactTypeColumnName);
				int Address1Column = reader.GetOrdinal(Address1ColumnName);
				int Address2Column = reader.GetOrdinal(Address2ColumnName);
				int Address3Column = reader.GetOrdinal(Address3ColumnName);
				int Address4Column = reader.GetOrdinal(Address4ColumnName);
				int PostcodeColumn = reader.GetOrdinal(PostcodeColumnName);
				int TelephoneColumn = reader.GetOrdinal(TelephoneColumnName);
				int MobilePhoneColumn = reader.GetOrdinal(MobilePhoneColumnName);
				int EmailColumn = reader.GetOrdinal(EmailColumnName);
				int MainContactColumn = reader.GetOrdinal(MainContactColumnName);

				ArrayList recordList = new ArrayList();
				while (reader.Read())
				{
					clsEmployeeContactRow record = new clsEmployeeContactRow();
					recordList.Add(record);

					if (!reader.IsDBNull(IdColumn))
						record.Id = Convert.ToInt64(reader.GetValue(IdColumn));
					if (!reader.IsDBNull(EmpidColumn))
						record.Empid = Convert.ToInt64(reader.GetValue(EmpidColumn));
					if (!reader.IsDBNull(ContactTypeColumn))
						record.ContactType = Convert.ToString(reader.GetValue(ContactTypeColumn));
					if (!reader.IsDBNull(Address1Column))
						record.Address1 = Convert.ToString(reader.GetValue(Address1Column));
					if (!reader.IsDBNull(Address2Column))
						record.Address2 = Convert.ToString(reader.GetValue(Address2Column));
					if (!reader.IsDBNull(Address3Column))
						record.Address3 = Convert.ToString(reader.GetValue(Address3Column));
					if (!reader.IsDBNull(Address4Column))
						record.Address4 = Convert.ToString(reader.GetValue(Address4Column));
					if (!reader.IsDBNull(PostcodeColumn))
						record.Postcode = Convert.ToString(reader.GetValue(PostcodeColumn));
					if (!reader.IsDBNull(TelephoneColumn))
						record.Telephone = Convert.ToString(reader.GetValue(TelephoneColumn));
					if (!reader.IsDBNull(MobilePhoneColumn))
						record.MobilePhone = Convert.ToString(reader.GetValue(MobilePhoneColumn));
					if (!reader.IsDBNull(EmailColumn))
						record.Email = Convert.ToString(reader.GetValue(EmailColumn));
					if (!reader.IsDBNull(MainContactColumn))
						record.MainContact = Convert.ToBoolean(reader.GetValue(MainContactColumn));
				}

				return (clsEmployeeContactRow[])recordList.ToArray(typeof(clsEmployeeContactRow));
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
					return _db.AddParameter(cmd, paramName, DbType.Int32, value);
				case ContactTypeColumnName:
				case Address1ColumnName:
				case Address2ColumnName:
				case Address3ColumnName:
				case Address4ColumnName:
				case PostcodeColumnName:
				case TelephoneColumnName:
				case MobilePhoneColumnName:
				case EmailColumnName:
					return _db.AddParameter(cmd, paramName, DbType.String, value);
				case MainContactColumnName:
					return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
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
