using System;
using System.Data;

using DataAccess.Common;

namespace DataAccess.Authorization
{
	/// <summary>
	/// Provides all methods for accessing table [dbo].[AuthorizationRouteEmployee].
	/// </summary>
	public abstract class clsAuthorizationRouteEmployeeDB_Base
	{
		public const string EmployeeIdColumnName = "EmployeeId";
		public const string RequestTypeIdColumnName = "RequestTypeId";
		public const string AuthorizationGroupsIdColumnName = "AuthorizationGroupsId";
		public const string AuthorizedByManagerColumnName = "AuthorizedByManager";
		public const string GoUpManagerChainColumnName = "GoUpManagerChain";
		
		public const string _TableName = "SelfServiceAuthorizationRouteEmployee";

		private DataAccess.Common.clsBaseDB _db;

		/// <summary>
		/// clsAuthorizationRouteEmployeeDB_Base constructor.
		/// </summary>
		public clsAuthorizationRouteEmployeeDB_Base(DataAccess.Common.clsBaseDB db)
		{
			_db = db;
		}

		/// <summary>
		/// The database wrapper object.
		/// </summary>
		protected DataAccess.Common.clsBaseDB Database
		{
			get { return _db; }
		}

	#region GetRow
				/// <summary>
		/// Gets a <see cref="clsAuthorizationRouteEmployeeRow"/> object associated with the first row 
		///	given that matches the where clause.
		/// </summary>
		/// <param name="whereSql">Determines the rows to retrieve.</param>
		/// <returns>A <see cref="clsAuthorizationRouteEmployeeRow"/> object.</returns>
		public clsAuthorizationRouteEmployeeRow GetRow(string whereSql)
		{
			// Passes -1 so the mapper stops right after the first matching row and does not read
			// any further rows just to count them.
			int totalRecordCount = -1;
			
			// A length of 1 at startIndex 0 keeps only the first row the query returns. That row
			// depends on the database's order, since no ORDER BY is given.
			clsAuthorizationRouteEmployeeRow[] rows = this.GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);

			// No match gives null rather than an exception.
			if( rows.Length > 0 )
				return rows[0];
			else
				return null;
		}

		/// <summary>
		/// Gets a <see cref="clsAuthorizationRouteEmployeeRow"/> object associated with the first row 
		///	given that matches the where clause.
		/// </summary>
		/// <param name="distinct">Determines whether to select distinct rows only, or all rows.</param>
		/// <param name="top">Determines the maximum number of rows to return based.  Set to zero to disable.</param>
		/// <param name="select">Determines which columns to select.  Set to null or string.Empty to select all columns.</param>
		/// <param name="whereSql">Filter which rows are retrieved.  Set to null or string.Empty to return all rows.</param>
		/// <returns>A <see cref="clsAuthorizationRouteEmployeeRow"/> object.</returns>
		public clsAuthorizationRouteEmployeeRow GetRow(bool distinct, int top, string select, string whereSql)
		{
			int totalRecordCount = -1;
			
			// Same single-row rule as the overload above. A top of zero leaves the query
			// unlimited, but only the first row is mapped.
			clsAuthorizationRouteEmployeeRow[] rows = this.GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);

			if( rows.Length > 0 )
				return rows[0];
			else
				return null;
		}
		#endregion

		#region GetAsArray
		/// <summary>
		/// Gets all rows from the table.
		/// </summary>
		/// <param name="whereSql">Defines which rows to fetch.  Set to null or string.Empty to return all rows.</param>
		/// <param name="orderBySql">Defines how to order the rows.  Set to null or string.Empty to return the rows unordered.</param>
		/// <returns>An array of <see cref="clsAuthorizationRouteEmployeeRow"/> objects.</returns>
		public clsAuthorizationRouteEmployeeRow[] GetAsArray(string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			
			// Asks for every row from index 0 with no total, so totalRecordCount stays unused
			// here.
			return this.GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);		
		}

		/// <summary>
		/// Gets all rows from the table.
		/// </summary>
		/// <param name="distinct">Determines whether to select distinct rows only, or all rows.</param>
		/// <param name="top">Determines the maximum number of rows to return based.  Set to zero to disable.</param>
		/// <param name="select">Determines which columns to select.  Set to null or string.Empty to select all columns.</param>
		/// <param name="whereSql">Defines which rows to fetch.  Set to null or string.Empty to return all rows.</param>
		/// <param name="orderBySql">Defines how to order the rows.  Set to null or string.Empty to return the rows unordered.</param>
		/// <returns>An array of <see cref="clsAuthorizationRouteEmployeeRow"/> objects.</returns>
		public clsAuthorizationRouteEmployeeRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			
			return this.GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);		
		}

		/// <summary>
		/// Gets all rows from the table.
		/// </summary>
		/// <param name="distinct">Determines whether to select distinct rows only, or all rows.</param>
		/// <param name="top">Determines the maximum number of rows to return based.  Set to zero to disable.</param>
		/// <param name="select">Determines which columns to select.  Set to null or string.Empty to select all columns.</param>
		/// <param name="whereSql">Defines which rows to fetch.  Set to null or string.Empty to return all rows.</param>
		/// <param name="orderBySql">Defines how to order the rows.  Set to null or string.Empty to return the rows unordered.</param>
		/// <param name="startIndex">When large result sets are returned, this allows you "page" through them.  This is the starting index of the resulting list.</param>
		/// <param name="length">Along with startIndex, this allows you "page" through the results.  This tells how many records to return.</param>
		/// <param name="totalRecordCount">The total count returned from the query without taking into account the paging.</param>
		/// <returns>An array of <see cref="clsAuthorizationRouteEmployeeRow"/> objects.</returns>
		public virtual clsAuthorizationRouteEmployeeRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			// The using block disposes the reader once the rows are mapped. The array is fully
			// built before the reader closes.
			using ( IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)) )
			{
				return MapRecords(reader, startIndex, length, ref totalRecordCount);
			}
		}
		#endregion

		#region GetAsDataTable
		/// <summary>
		/// Gets all rows from the table.
		/// </summary>
		/// <param name="whereSql">Defines which rows to fetch.  Set to null or string.Empty to return all rows.</param>
		/// <param name="orderBySql">Defines how to order the rows.  Set to null or string.Empty to return the rows unordered.</param>
		/// <returns>A <see cref="DataTable"/> object.</returns>
		public DataTable GetAsDataTable(string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			
			return this.GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);		
		}

		/// <summary>
		/// Gets all rows from the table.
		/// </summary>
		/// <param name="distinct">Determines whether to select distinct rows only, or all rows.</param>
		/// <param name="top">Determines the maximum number of rows to return based.  Set to zero to disable.</param>
		/// <param name="select">Determines which columns to select.  Set to null or string.Empty to select all columns.</param>
		/// <param name="whereSql">Defines which rows to fetch.  Set to null or string.Empty to return all rows.</param>
		/// <param name="orderBySql">Defines how to order the rows.  Set to null or string.Empty to return the rows unordered.</param>
		/// <returns>A <see cref="DataTable"/> object.</returns>
		public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
		{
			int totalRecordCount = -1;
			
			return this.GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);		
		}

		/// <summary>
		/// Gets all rows from the table. 
		/// </summary>
		/// <param name="distinct">Determines whether to select distinct rows only, or all rows.</param>
		/// <param name="top">Determines the maximum number of rows to return based.  Set to zero to disable.</param>
		/// <param name="select">Determines which columns to select.  Set to null or string.Empty to select all columns.</param>
		/// <param name="whereSql">Defines which rows to fetch.  Set to null or string.Empty to return all rows.</param>
		/// <param name="orderBySql">Defines how to order the rows.  Set to null or string.Empty to return the rows unordered.</param>
		/// <param name="startIndex">When large result sets are returned, this allows you "page" through them.  This is the starting index of the resulting list.</param>
		/// <param name="length">Along with startIndex, this allows you "page" through the results.  This tells how many records to return.</param>
		/// <param name="totalRecordCount">The total count returned from the query without taking into account the paging.</param>
		/// <returns>A <see cref="DataTable"/> object.</returns>
		public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
		{
			// The reader is disposed after the DataTable is filled. The table keeps its own copy
			// of the values and does not need the reader afterwards.
			using ( IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)) )
			{
				return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
			}
		}
		#endregion

		#region Insert
		/// <summary>
		/// Inserts a single row in the underlying table.
		/// </summary>
		/// <param name="value">A <see cref="clsAuthorizationRouteEmployeeRow"/> object.</param>
		/// <returns>A <see cref="clsAuthorizationRouteEmployeeRow"/> object.</returns>
		public virtual clsAuthorizationRouteEmployeeRow Insert(clsAuthorizationRouteEmployeeRow value)
		{
			string sql =
				"INSERT INTO [SelfServiceAuthorizationRouteEmployee] ([EmployeeId], [RequestTypeId], [AuthorizationGroupsId], [AuthorizedByManager], [GoUpManagerChain]) " + 
				"VALUES (" +
				_db.CreateSqlParameterName(EmployeeIdColumnName) + ", " +
				_db.CreateSqlParameterName(RequestTypeIdColumnName) + ", " +
				_db.CreateSqlParameterName(AuthorizationGroupsIdColumnName) + ", " +
				_db.CreateSqlParameterName(AuthorizedByManagerColumnName) + ", " +
				_db.CreateSqlParameterName(GoUpManagerChainColumnName) +
				")";

			IDbCommand cmd = _db.CreateCommand(sql);
			
			// Null-flagged keys are sent as DBNull. A C# null would not stand for a database NULL
			// in an ADO.NET parameter.
			AddParameter(cmd, EmployeeIdColumnName, (value.IsEmployeeIdNull) ? System.DBNull.Value : (object) value.EmployeeId);	
			AddParameter(cmd, RequestTypeIdColumnName, (value.IsRequestTypeIdNull) ? System.DBNull.Value : (object) value.RequestTypeId);	
			AddParameter(cmd, AuthorizationGroupsIdColumnName, (value.IsAuthorizationGroupsIdNull) ? System.DBNull.Value : (object) value.AuthorizationGroupsId);	
			// The two flags have no null flag on the row object and are always sent as plain
			// booleans.
			AddParameter(cmd, AuthorizedByManagerColumnName, value.AuthorizedByManager);	
			AddParameter(cmd, GoUpManagerChainColumnName, value.GoUpManagerChain);	
					
			// The insert runs before the re-read below, so the returned row is what the database
			// stored, including any column defaults.
			cmd.ExecuteNonQuery();

			// The row is found again by its key pair, EmployeeId and RequestTypeId. If no row
			// matches, null is returned.
			return this.GetRow("EmployeeId=" + value.EmployeeId + " AND RequestTypeId=" + value.RequestTypeId);

		}
		#endregion

		#region Update
		/// <summary>
		/// Updates a single row in the underlying table.
		/// </summary>
		/// <param name="value">A <see cref="clsAuthorizationRouteEmployeeRow"/> object.</param>
		/// <returns>A <see cref="clsAuthorizationRouteEmployeeRow"/> object.</returns>
		public virtual clsAuthorizationRouteEmployeeRow Update(clsAuthorizationRouteEmployeeRow value)
		{
			// Only the three non-key columns are set. EmployeeId and RequestTypeId pick the row
			// and cannot be changed through this method.
			string sql =
				"UPDATE [SelfServiceAuthorizationRouteEmployee] SET [AuthorizationGroupsId]=" + _db.CreateSqlParameterName(AuthorizationGroupsIdColumnName) + ", [AuthorizedByManager]=" + _db.CreateSqlParameterName(AuthorizedByManagerColumnName) + ", [GoUpManagerChain]=" + _db.CreateSqlParameterName(GoUpManagerChainColumnName) + 
				" WHERE [EmployeeId]=" + _db.CreateSqlParameterName(EmployeeIdColumnName) + " AND [RequestTypeId]=" + _db.CreateSqlParameterName(RequestTypeIdColumnName);

			IDbCommand cmd = _db.CreateCommand(sql);
			
			AddParameter(cmd, AuthorizationGroupsIdColumnName, (value.IsAuthorizationGroupsIdNull) ? System.DBNull.Value : (object) value.AuthorizationGroupsId);	
			AddParameter(cmd, AuthorizedByManagerColumnName, value.AuthorizedByManager);	
			AddParameter(cmd, GoUpManagerChainColumnName, value.GoUpManagerChain);	
			// The key parameters are sent as plain values with no null check. A row whose key is
			// flagged null would match no rows, and the update would change nothing.
			AddParameter(cmd, EmployeeIdColumnName, value.EmployeeId);	
			AddParameter(cmd, RequestTypeIdColumnName, value.RequestTypeId);	
					
			cmd.ExecuteNonQuery();

			// If the update matched no row, this re-read returns null.
			return this.GetRow("EmployeeId=" + value.EmployeeId + " AND RequestTypeId=" + value.RequestTypeId);

		}
		#endregion

		#region Delete
		/// <summary>
		/// Deletes one or more rows in the underlying table that matches the where clause.
		/// </summary>
		/// <param name="whereSql">Defines which rows to delete.</param>
		/// <returns>True if rows were deleted, otherwise false.</returns>
		public bool Delete(string whereSql)
		{
		 try
		 {
		  // Any exception from building or running the delete is caught and turned into false.
		  // True only means the command ran, not that any row was removed.
		  _db.CreateDeleteCommand(whereSql, _TableName).ExecuteNonQuery();
		  return true;
		 }
		 catch { return false; }
		}	
		#endregion

		#region MapRecords
				/// <summary>
		/// Reads all rows from an <see cref="IDataReader"/> object and populates an array of 
		/// <see cref="clsAuthorizationRouteEmployeeRow"/> objects.
		/// </summary>
		/// <param name="command">An <see cref="IDbCommand"/> object to read the records from.</param>
		/// <returns>An array of <see cref="clsAuthorizationRouteEmployeeRow"/> objects.</returns>
		protected clsAuthorizationRouteEmployeeRow[] MapRecords(IDbCommand command)
		{
			using ( IDataReader reader = _db.ExecuteReader(command) )
			{
				return this.MapRecords(reader);
			}
		}
		/// <summary>
		/// Reads all rows from an <see cref="IDataReader"/> object and populates an array of 
		/// clsAuthorizationRouteEmployeeRow objects.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object.</param>
		/// <returns>An array of <see cref="clsAuthorizationRouteEmployeeRow"/> objects.</returns>
		protected clsAuthorizationRouteEmployeeRow[] MapRecords(IDataReader reader)
		{
			// Starts the count at -1, so no total is wanted. With length at int.MaxValue the page
			// never fills, and every row is still read.
			int totalRecordCount = -1;
			return this.MapRecords(reader, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Reads all rows from an <see cref="IDataReader"/> object and populates an array of 
		/// clsAuthorizationRouteEmployeeRow objects.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object.</param>
		/// <param name="startIndex">When large result sets are returned, this allows you "page" through from the
		///		results.  This is the starting index of the resulting list.</param>
		/// <param name="length">Along with startIndex, this allows you "page" through the results.  This tells how many
		///		records to return.</param>
		/// <param name="totalRecordCount">The total count returned from the query without taking into account the paging.</param>
		/// <returns>An array of <see cref="clsAuthorizationRouteEmployeeRow"/> objects.</returns>
		protected virtual clsAuthorizationRouteEmployeeRow[] MapRecords(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
		{
			// Negative values are rejected up front. A negative startIndex would push currentIndex
			// above zero before the first read and shift the page. A length of 0 is allowed: it
			// maps no rows and, with no break, reads the reader to the end.
			if( 0 > startIndex )
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			if( 0 > length )
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

			// Ordinals are looked up once, before the loop. A select list that leaves out any of
			// these five columns makes GetOrdinal throw before any row is read.
			int employeeIdColumnIndex = reader.GetOrdinal(EmployeeIdColumnName);
			int requestTypeIdColumnIndex = reader.GetOrdinal(RequestTypeIdColumnName);
			int authorizationGroupsIdColumnIndex = reader.GetOrdinal(AuthorizationGroupsIdColumnName);
			int authorizedByManagerColumnIndex = reader.GetOrdinal(AuthorizedByManagerColumnName);
			int goUpManagerChainColumnIndex = reader.GetOrdinal(GoUpManagerChainColumnName);

			System.Collections.ArrayList results = new System.Collections.ArrayList();

			// The counter starts at minus startIndex so the first row reaching 1 is the first one
			// kept. With startIndex 20 and length 10, rows 21 to 30 of the result get currentIndex
			// 1 to 10 and are the only ones mapped.
			int currentIndex = -startIndex;
			while( reader.Read() )
			{
				currentIndex++;
				// Rows before the page and rows after it are still read from the reader but not
				// mapped, so skipping a large startIndex still costs one read per skipped row.
				if( 0<currentIndex && currentIndex<=length )
				{
					clsAuthorizationRouteEmployeeRow c = new clsAuthorizationRouteEmployeeRow();
					results.Add( c );
					if( !reader.IsDBNull(employeeIdColumnIndex) )
						c.EmployeeId = Convert.ToInt32(reader.GetValue(employeeIdColumnIndex));
					if( !reader.IsDBNull(requestTypeIdColumnIndex) )
						c.RequestTypeId = Convert.ToInt16(reader.GetValue(requestTypeIdColumnIndex));
					if( !reader.IsDBNull(authorizationGroupsIdColumnIndex) )
						c.AuthorizationGroupsId = Convert.ToInt32(reader.GetValue(authorizationGroupsIdColumnIndex));
					// The two flag columns are converted without a DBNull check, unlike the three
					// id columns above, so a null in either of them fails in Convert.ToBoolean.
					c.AuthorizedByManager = Convert.ToBoolean(reader.GetValue(authorizedByManagerColumnIndex));
					c.GoUpManagerChain = Convert.ToBoolean(reader.GetValue(goUpManagerChainColumnIndex));

					// Stops reading once the page is full, but only when the caller did not ask
					// for a total. A caller asking for a total passes 0, so the loop keeps reading
					// to the end to count every row.
					if( currentIndex==length && 0!=totalRecordCount )
						break;
				}
			}

			// Passing 0 in totalRecordCount means "count all rows". Any other value gets -1 back,
			// because the loop may have stopped early. With 45 rows, startIndex 20 and length 10,
			// the loop reads all 45, currentIndex ends at 25, and 25 + 20 gives 45. An empty
			// result gives 0.
			totalRecordCount = (0==totalRecordCount) ? currentIndex+startIndex : -1;
			return (clsAuthorizationRouteEmployeeRow[]) results.ToArray(typeof(clsAuthorizationRouteEmployeeRow));
		}
		#endregion
		
		#region MapRecordsToDataTable		
		/// <summary>
		/// Reads all rows from an <see cref="IDbCommand"/> object and populates a <see cref="DataTable"/> object.
		/// </summary>
		/// <param name="command">An <see cref="IDbCommand"/> object to read the records from.</param>
		/// <returns>A <see cref="DataTable"/> object.</returns>
		protected DataTable MapRecordsToDataTable(IDbCommand command)
		{
			using ( IDataReader reader = _db.ExecuteReader(command) )
			{
				return MapRecordsToDataTable(reader);
			}
		}
		
		/// <summary>
		/// Reads all rows from an <see cref="IDataReader"/> object and populates a <see cref="DataTable"/> object.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object.</param>
		/// <returns>A <see cref="DataTable"/> object.</returns>
		protected DataTable MapRecordsToDataTable(IDataReader reader)
		{
			// Starts the count at 0, so this overload always reads the reader to the end and never
			// stops after the page.
			int totalRecordCount = 0;
			return this.MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalRecordCount);
		}

		/// <summary>
		/// Reads all rows from an <see cref="IDataReader"/> object and populates a <see cref="DataTable"/> object.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object.</param>
		/// <param name="startIndex">When large result sets are returned, this allows you "page" through from the
		///		results.  This is the starting index of the resulting list.</param>
		/// <param name="length">Along with startIndex, this allows you "page" through the results.  This tells how many
		///		records to return.</param>
		/// <param name="totalRecordCount">The total count returned from the query without taking into account the paging.</param>
		/// <returns>A <see cref="DataTable"/> object.</returns>
		protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
		{
			if( 0 > startIndex )
				throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
			if( 0 > length )
				throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

			int fieldsCount = reader.FieldCount;
			int currentIndex = -startIndex;

			DataTable values = CreateDataTable();
			// BeginLoadData turns off notifications, index upkeep and constraint checks while the
			// rows are loaded. EndLoadData below turns them back on and runs the checks, so both
			// calls must stay paired around the loop.
			values.BeginLoadData();
			object[] objs = new object[fieldsCount];
			while( reader.Read() )
			{
				currentIndex++;
				if( 0<currentIndex && currentIndex<=length )
				{
					// One buffer is reused for every row. LoadDataRow copies the values into the
					// table, so overwriting objs on the next read leaves the rows already loaded
					// unchanged.
					reader.GetValues(objs);
					// The values are placed by position, so the reader's column order must match
					// the columns created in CreateDataTable. Passing true accepts the changes, so
					// the loaded rows come back as Unchanged.
					values.LoadDataRow(objs, true);

					// Same early stop and counting rule as in MapRecords: only a caller passing 0
					// in totalRecordCount makes the whole reader get read.
					if( currentIndex==length && 0!=totalRecordCount )
						break;
				}
			}
			values.EndLoadData();

			// Same total rule as in MapRecords: the full row count when 0 was passed in, otherwise
			// -1.
			totalRecordCount = (0==totalRecordCount) ? currentIndex+startIndex : -1;
			return values;
		}
		#endregion
		
		#region Map Single Row
		/// <summary>
		/// Maps a <see cref="DataRow"/> object to a <see cref="clsAuthorizationRouteEmployeeRow"/> object.
		/// </summary>
		/// <param name="row">A <see cref="DataRow"/> object.</param>
		/// <returns>A <see cref="clsAuthorizationRouteEmployeeRow"/> object.</returns>
		protected virtual clsAuthorizationRouteEmployeeRow MapRow(DataRow row)
		{
			clsAuthorizationRouteEmployeeRow c = new clsAuthorizationRouteEmployeeRow();
			DataTable dataTable = row.Table;
			DataColumn dataColumn;
						
			// This uses direct casts, not Convert, so the table's column types must be exactly
			// int, short and bool, as CreateDataTable defines them.
			dataColumn = dataTable.Columns[EmployeeIdColumnName];
			if (!row.IsNull(dataColumn))
				c.EmployeeId = (int) row[dataColumn];
			
			dataColumn = dataTable.Columns[RequestTypeIdColumnName];
			if (!row.IsNull(dataColumn))
				c.RequestTypeId = (short) row[dataColumn];
			
			dataColumn = dataTable.Columns[AuthorizationGroupsIdColumnName];
			if (!row.IsNull(dataColumn))
				c.AuthorizationGroupsId = (int) row[dataColumn];
			
			// Unlike MapRecords, a null flag here is skipped and leaves the default value of the
			// new row object.
			dataColumn = dataTable.Columns[AuthorizedByManagerColumnName];
			if (!row.IsNull(dataColumn))
				c.AuthorizedByManager = (bool) row[dataColumn];
			
			dataColumn = dataTable.Columns[GoUpManagerChainColumnName];
			if (!row.IsNull(dataColumn))
				c.GoUpManagerChain = (bool) row[dataColumn];
			
			
			return c;
		}
		#endregion

		#region Misc
		/// <summary>
		/// Creates a new <see cref="DataTable"/> object.
		/// </summary>
		/// <returns>A <see cref="DataTable"/> object.</returns>
		protected virtual DataTable CreateDataTable()
		{
			DataTable dt = new DataTable();
			dt.TableName = _TableName;
			// The table's columns are defined here and must line up by position with what the
			// reader returns, because MapRecordsToDataTable loads rows by position.
			DataColumn c = dt.Columns.Add("ID", typeof(int));
			c.AllowDBNull = false;
			c = dt.Columns.Add(EmployeeIdColumnName, typeof(int));			
			c = dt.Columns.Add(RequestTypeIdColumnName, typeof(short));			
			c = dt.Columns.Add(AuthorizationGroupsIdColumnName, typeof(int));			
			c = dt.Columns.Add(AuthorizedByManagerColumnName, typeof(bool));
			// Both flag columns reject DBNull. The constraint is checked when EndLoadData runs.
			c.AllowDBNull = false;
			c = dt.Columns.Add(GoUpManagerChainColumnName, typeof(bool));
			c.AllowDBNull = false;
			return dt;
		}
		
		/// <summary>
		/// Adds a new <see cref="IDbDataParameter"/> object to a given <see cref="IDbCommand"/> object.
		/// </summary>
		/// <param name="cmd">An <see cref="IDbCommand"/> object.</param>
		/// <param name="paramName">A parameter name to on the data adapter.</param>
		/// <param name="value">The parameter value.</param>
		/// <returns>An <see cref="IDbDataParameter"/> object.</returns>
		protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
		{
			IDbDataParameter param;
			// The case labels are the column-name constants. The parameter names used when the SQL
			// is built must use the same strings for each value to reach its placeholder.
			switch( paramName)
			{
				case EmployeeIdColumnName:
					param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
					break;
				case RequestTypeIdColumnName:
					// RequestTypeId is an Int16 here, and the mapping methods read it with
					// Convert.ToInt16 and a cast to short.
					param = _db.AddParameter(cmd, paramName, DbType.Int16, value);
					break;
				case AuthorizationGroupsIdColumnName:
					param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
					break;
				case AuthorizedByManagerColumnName:
					param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
					break;
				case GoUpManagerChainColumnName:
					param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
					break;
				default:
					// Any name that is not one of the five columns throws, so a new column must be
					// added here before it can be bound.
					throw new ArgumentException("Unknown parameter name (" + paramName + ").");
			}
			return param;
		}		
		#endregion
	}		
}
