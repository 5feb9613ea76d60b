/*
 * Reads rows of the employeeattendance table into clsEmployeeAbsenceRow objects or DataTables, and
 * writes rows back through a clsBaseDB helper given to the constructor. Every read overload ends
 * in the full-parameter virtual GetAsArray or GetAsDataTable, which build a query with
 * CreateGetCommand and pass the reader to MapRecords or MapRecordsToDataTable for paging and
 * counting. Insert and Update build SQL with positional parameters, type each value through
 * AddParameter, then re-read the affected row with GetRow. The column-name constants link these
 * parts: they resolve reader ordinals, name the DataTable columns and select the AddParameter
 * cases.
 */
using System;
using System.Collections;
using System.Data;

namespace DataAccess.Employee
{
		/// <summary>
		/// This class represents the database rows in the employeeattendance table.
		/// Table contains the absence records of employees.
		/// </summary>
		public  abstract class clsEmployeeAbsenceDB_Base
		{
				#region Constructor

				/// <summary>
				/// Stores the helper that every command in this class runs through; nothing here
				/// checks it for null, so a null helper only fails at the first query.
				/// </summary>
				public clsEmployeeAbsenceDB_Base(DataAccess.Common.clsBaseDB db)
				{
						_db = db;
				}

				#endregion

				#region Database property

				/// <summary>
				/// Exposes the stored helper to subclasses so they can build their own commands
				/// against the same database.
				/// </summary>
				protected DataAccess.Common.clsBaseDB Database
				{
						get { return (_db); }
				}

				#endregion
				#region Constants

				/// <summary>
				/// Column names as they appear in result sets. MapRecords looks up ordinals by
				/// these names and AddParameter switches on them, so they must stay const for the
				/// case labels to compile.
				/// </summary>
				public const string AbsenceIDColumnName = "id";
				public const string EmpidColumnName = "elasid";
				public const string DatefromColumnName = "startdate";
				public const string DatetoColumnName = "enddate";
				public const string NoofdaysColumnName = "durationdays";
          public const string CategoryColumnName = "categoryid";
					public const string AbsreasonColumnName = "reasonid";
				public const string CommentsColumnName = "notes";

				public const string _TableName = "employeeattendance";

				#endregion

				#region Public methods

				/// <summary>
				/// Runs the query with length 1 and a count of -1, so MapRecords stops after the
				/// first matching row; returns null when nothing matches.
				/// </summary>
				public clsEmployeeAbsenceRow GetRow(string whereSql)
				{

						int tmp = -1;
						clsEmployeeAbsenceRow[] tmpArray = GetAsArray(false, 0, String.Empty, whereSql, null, 0, 1, ref tmp);

						if (tmpArray.Length > 0)
								return tmpArray[0];
						else
								return null;
				}

				/// <summary>
				/// Same as the plain GetRow, but lets the caller shape the SELECT; any custom
				/// select list must still include all eight mapped columns, or MapRecords fails at
				/// GetOrdinal.
				/// </summary>
				public clsEmployeeAbsenceRow GetRow(bool distinct, int top, string select, string whereSql)
				{
						int tmp = -1;
						clsEmployeeAbsenceRow[] tmpArray = GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref tmp);

						if (tmpArray.Length > 0)
								return tmpArray[0];
						else
								return null;
				}

				/// <summary>
				/// Returns every matching row: start 0, length Int32.MaxValue, and the total count
				/// is not requested.
				/// </summary>
				public clsEmployeeAbsenceRow[] GetAsArray(string whereSql, string orderBySql)
				{
						int tmp = -1;

						return GetAsArray(false, 0, String.Empty, whereSql, orderBySql, 0, Int32.MaxValue, ref tmp);
				}

				public clsEmployeeAbsenceRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql)
				{
						int tmp = -1;

						return GetAsArray(distinct, top, select, whereSql, orderBySql, 0, Int32.MaxValue, ref tmp);
				}

				/// <summary>
				/// Returns an array of absence records from the database.
				/// </summary>
				/// <param name="startIndex">The startIndex is used when you need to get
				/// records not starting from the beginning.</param>
				/// <param name="length">The length is used to limit the records which you
				/// need returned.</param>
				/// <param name="whereSql">Sql that defines what records should be returned.</param>
				/// <param name="orderBySql">Sql that says how to order the returned records.</param>
				/// <param name="distinct">Boolean that defines if the rows should be distinct (SELECT DISTINCT)</param>
				/// <param name="top">Top parameter if only the first n number of rows should be returned (SELECT TOP n)</param>
				/// <param name="select">Database select statement</param>
				public virtual clsEmployeeAbsenceRow[] GetAsArray(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
				{
						// The reader is disposed when mapping finishes, so the returned rows are
						// already detached from it.
						using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
						{
								return MapRecords(reader, startIndex, length, ref totalRecordCount);
						}
				}
				/// <summary>
				/// Returns the reference data as DataTable
				/// </summary>
				/// <param name="whereSql">Sql that defines what records should be returned.</param>
				/// <param name="orderBySql">Sql that says how to order the returned records.</param>
				public DataTable GetAsDataTable(string whereSql, string orderBySql)
				{
						int tmp = -1;
						// The select list follows the column order of CreateDataTable, including
						// requestid. MapRecordsToDataTable loads values by position, so the two
						// orders must stay aligned.
						return GetAsDataTable(false, 0, AbsenceIDColumnName + ", " + EmpidColumnName + ", " + DatefromColumnName + ", " + DatetoColumnName + ", " + NoofdaysColumnName + ", " + CategoryColumnName + ", " + AbsreasonColumnName + ", " + CommentsColumnName + ", requestid", whereSql, orderBySql, 0, Int32.MaxValue, ref tmp);
				}

				public DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql)
				{
						int tmp = -1;
						return GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, Int32.MaxValue, ref tmp);
				}

				/// <summary>
				/// Returns the reference data as DataTable
				/// </summary>
				/// <param name="startIndex">The startIndex is used when you need to get
				/// records not starting from the beginning.</param>
				/// <param name="length">The length is used to limit the records which you
				/// need returned.</param>
				/// <param name="whereSql">Sql that defines what records should be returned.</param>
				/// <param name="orderBySql">Sql that says how to order the returned records.</param>
				/// <param name="distinct">Boolean that defines if the rows should be distinct (SELECT DISTINCT)</param>
				/// <param name="top">Top parameter if only the first n number of rows should be returned (SELECT TOP n)</param>
				/// <param name="select">Database select statement</param>
				public virtual DataTable GetAsDataTable(bool distinct, int top, string select, string whereSql, string orderBySql, int startIndex, int length, ref int totalRecordCount)
				{
						// Unlike the array path, the DataTable path copies whatever columns the
						// query returns, by position, so the select list decides what lands in
						// which table column.
						using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(_TableName, distinct, top, select, whereSql, orderBySql)))
						{
								return MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
						}
				}

				/// <summary>
				/// Inserts a record into the database. 
				/// </summary>
				/// <param name="value"></param>
				public virtual clsEmployeeAbsenceRow Insert(clsEmployeeAbsenceRow value)
				{

						// The new id is one more than the highest existing id, or 1 when the table
						// is empty. For example, if the top row has id 41, the insert uses 42.
						try
						{
								//get the highest field ID
								long intNewID;
								clsEmployeeAbsenceRow Item = new clsEmployeeAbsenceRow();
								// With top 1 and ordering "id DESC", the query returns at most the
								// single highest-id row.
								if ( GetAsArray(false, 1, String.Empty, String.Empty, "id DESC").Length == 0 )
								{
										intNewID = 1;
								}
								else
								{
										Item = GetAsArray(false, 1, String.Empty, String.Empty, "id DESC")[0];

										intNewID = Item.AbsenceID + 1;
								}
								// The values use "?" placeholders, which are matched by position,
								// so the AddParameter calls below must follow this column list
								// exactly. The names passed to AddParameter only choose the
								// DbType.
								string sql = "INSERT INTO [employeeAttendance] " +
										"(id, " +
										"calrinixID, " +
										"startDate, " +
										"endDate, " +
                                        "duration, "+
										"durationDays, " +
										"categoryID, " +
										"reasonID, " +
										"notes, " +
										"followUp, " +
										"wageDeductable, " +
										"requestID" +
										")" +
										 "VALUES " +
										 "(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

						IDbCommand cmd = _db.CreateCommand(sql);
								AddParameter(cmd, AbsenceIDColumnName, intNewID);
								AddParameter(cmd, EmpidColumnName, value.Empid);
								AddParameter(cmd, DatefromColumnName, value.IsDatefromNull ? (object) DBNull.Value : value.Datefrom);
								AddParameter(cmd, DatetoColumnName, value.IsDatetoNull ? (object) DBNull.Value : value.Dateto);
								// duration and followUp are always written as 0; the caller's row
								// does not supply them.
								AddParameter(cmd, "duration" , 0);
								AddParameter(cmd, NoofdaysColumnName, value.IsNoofdaysNull ? (object) DBNull.Value : value.Noofdays);
								AddParameter(cmd, CategoryColumnName, value.CategoryID);
								AddParameter(cmd, AbsreasonColumnName, value.AbsReason);
								AddParameter(cmd, CommentsColumnName, value.Comments);
								AddParameter(cmd, "followUp", 0);
								AddParameter(cmd, "wageDeductable", value.WageDeductable);
						  AddParameter(cmd, "requestID", value.RequestID);
						cmd.ExecuteNonQuery();
								// Re-reads the row so the caller gets the stored values, including
								// the generated id and dates with milliseconds removed.
								return GetRow("id=" + intNewID);
						}
						catch (ApplicationException ex)
						{
								// Only ApplicationException is caught here, and it is thrown
								// again; any other exception passes to the caller untouched.
								throw ex;
						}
				}

				/// <summary>
				/// Updates a record in the database.
				/// </summary>
				/// <param name="value"></param>
				public virtual clsEmployeeAbsenceRow Update(clsEmployeeAbsenceRow value)
				{
						try
						{
								// Only these six columns change; the employee id, wageDeductable
								// and requestID keep their stored values.
								string sql = "UPDATE [employeeAttendance] " +
										 "SET [startDate]=?,[endDate]=?,[durationDays]=?,[categoryID]=?,[reasonID]=?,[notes]=? " +
										 "WHERE [id]=? ";

						// The parameter order must match the placeholders: the five SET values,
						// then notes, then the id for the WHERE clause last.
						IDbCommand cmd = _db.CreateCommand(sql);
								AddParameter(cmd, DatefromColumnName, value.IsDatefromNull ? (object) DBNull.Value : value.Datefrom);
								AddParameter(cmd, DatetoColumnName, value.IsDatetoNull ? (object) DBNull.Value : value.Dateto);
								AddParameter(cmd, NoofdaysColumnName, value.IsNoofdaysNull ? (object) DBNull.Value : value.Noofdays);
								AddParameter(cmd, CategoryColumnName, value.CategoryID);
					
								AddParameter(cmd, AbsreasonColumnName, value.AbsReason);
								AddParameter(cmd, CommentsColumnName, value.Comments);
								AddParameter(cmd, AbsenceIDColumnName, value.AbsenceID);
								cmd.ExecuteNonQuery();
								// Returns null if no row has the given id, since GetRow finds
								// nothing to re-read.
								return GetRow("id=" + value.AbsenceID);
						}
						catch (ApplicationException ex)
						{
								throw ex;
						}
				}

				/// <summary>
				/// Deletes a record from the database.
				/// </summary>
				/// <param name="whereSql"></param>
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
				}
				#endregion

				#region Internal methods

				/// <summary>
				/// Runs a caller-built command and maps every row it returns.
				/// </summary>
				protected clsEmployeeAbsenceRow[] MapRecords(IDbCommand command)
				{
						using (IDataReader reader = _db.ExecuteReader(command))
						{
								return MapRecords(reader);
						}
				}

				protected clsEmployeeAbsenceRow[] MapRecords(IDataReader reader)
				{
						int tmp = -1;
						// Passing -1 as the count makes MapRecords report -1 and stop reading once
						// the length is reached.
						return MapRecords(reader, 0, Int32.MaxValue, ref tmp);
				}

				/// <summary>
				/// Pages through the reader: rows before startIndex are skipped, and at most length
				/// rows are mapped. The count is returned only when the caller passes 0 in
				/// totalRecordCount; any other value makes the loop stop early and the count come
				/// back as -1.
				/// </summary>
				protected virtual clsEmployeeAbsenceRow[] MapRecords(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
				{
						if (startIndex < 0)
								throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
						if (length < 0)
								throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

						// GetOrdinal throws if a column is missing from the result, so every query
						// mapped here must return all eight columns; requestid is not read.
						int AbsenceIDColumn = reader.GetOrdinal(AbsenceIDColumnName);
						int EmpidColumn = reader.GetOrdinal(EmpidColumnName);
						int DatefromColumn = reader.GetOrdinal(DatefromColumnName);
						int DatetoColumn = reader.GetOrdinal(DatetoColumnName);
						int NoofdaysColumn = reader.GetOrdinal(NoofdaysColumnName);
						int categoryIDColumn = reader.GetOrdinal(CategoryColumnName);
						int AbsreasonColumn = reader.GetOrdinal(AbsreasonColumnName);
						int CommentsColumn = reader.GetOrdinal(CommentsColumnName);

						ArrayList recordList = new ArrayList();
						// i starts at -startIndex, so a row is kept once i reaches 1. For example,
						// with startIndex 2 and length 3, rows 1 and 2 give i = -1 and 0 and are
						// skipped, and rows 3 to 5 give i = 1 to 3 and are kept.
						int i = -startIndex;
						while (reader.Read())
						{
								i++;
								if ((i > 0) && (i <= length))
								{
										clsEmployeeAbsenceRow newItem = new clsEmployeeAbsenceRow();
										recordList.Add(newItem);

										// The id and employee id are converted without a null
										// check, so a NULL in either column throws; the other
										// fields keep their defaults when NULL.
										newItem.AbsenceID = Convert.ToInt32(reader.GetValue(AbsenceIDColumn));
										newItem.Empid = Convert.ToInt32(reader.GetValue(EmpidColumn));
										if (!reader.IsDBNull(DatefromColumn))
												newItem.Datefrom = Convert.ToDateTime(reader.GetValue(DatefromColumn));
										if (!reader.IsDBNull(DatetoColumn))
												newItem.Dateto = Convert.ToDateTime(reader.GetValue(DatetoColumn));
										if (!reader.IsDBNull(NoofdaysColumn))
												newItem.Noofdays = Convert.ToDouble(reader.GetValue(NoofdaysColumn));
										if (!reader.IsDBNull(categoryIDColumn))
												newItem.CategoryID = Convert.ToInt32(reader.GetValue(categoryIDColumn));
										if (!reader.IsDBNull(AbsreasonColumn))
												newItem.AbsReason = Convert.ToInt32(reader.GetValue(AbsreasonColumn));
										if (!reader.IsDBNull(CommentsColumn))
												newItem.Comments = Convert.ToString(reader.GetValue(CommentsColumn));

										// The early exit only happens when no total was requested;
										// otherwise the loop reads to the end so that i counts
										// every row.
										if (i == length && totalRecordCount != 0)
												break; // maximum records read so break out of loop
								}
						}
						// When reading ran to the end, i equals the row count minus startIndex, so
						// adding startIndex back gives the total. For example, 10 rows with
						// startIndex 2 leave i = 8, and the total is 10.
						totalRecordCount = (totalRecordCount == 0) ? i + startIndex : -1; // if total count was not requested (not 0) then return -1
						return (clsEmployeeAbsenceRow[]) recordList.ToArray(typeof(clsEmployeeAbsenceRow));
				}

				protected DataTable MapRecordsToDataTable(IDbCommand command)
				{
						using (IDataReader reader = _db.ExecuteReader(command))
						{
								return MapRecordsToDataTable(reader);
						}
				}

				protected DataTable MapRecordsToDataTable(IDataReader reader)
				{
						// Starting the count at 0 requests the total, so this overload always
						// reads the whole result set.
						int tmp = 0;
						return MapRecordsToDataTable(reader, 0, Int32.MaxValue, ref tmp);
				}

				/// <summary>
				/// Uses the same paging and counting rules as MapRecords, but copies raw values
				/// into a table built by CreateDataTable instead of mapping named fields.
				/// </summary>
				protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex, int length, ref int totalRecordCount)
				{
						if (startIndex < 0)
								throw new ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
						if (length < 0)
								throw new ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");

						int fieldCount = reader.FieldCount;

						int i = -startIndex;
						DataTable table = CreateDataTable();
						// BeginLoadData suspends notifications and constraint checks while rows
						// load; EndLoadData turns them back on.
						table.BeginLoadData();
						// The buffer is sized by the reader's column count, not the table's;
						// LoadDataRow places the values by position.
						object[] values = new object[fieldCount];
						while (reader.Read())
						{
								i++;
								if ((i > 0) && (i <= length))
								{
										reader.GetValues(values);
										table.LoadDataRow(values, true);

										if (i == length && totalRecordCount != 0)
												break; // maximum records read so break out of loop
								}
						}
						table.EndLoadData();
						totalRecordCount = (totalRecordCount == 0) ? i + startIndex : -1; // if total count was not requested (not 0) then return -1
						return table;
				}

				/// <summary>
				/// Reads from a row of the table that CreateDataTable builds. The direct casts
				/// expect its column types: int ids, DateTime dates, double days and long category.
				/// Each field is set only when its value is not null.
				/// </summary>
				protected virtual clsEmployeeAbsenceRow MapRow(DataRow row)
				{
						clsEmployeeAbsenceRow mappedObject = new clsEmployeeAbsenceRow();
						DataTable dataTable = row.Table;

						DataColumn AbsenceIDColumn = dataTable.Columns[AbsenceIDColumnName];
						if (!row.IsNull(AbsenceIDColumn))
								mappedObject.AbsenceID = (int) row[AbsenceIDColumn];

						DataColumn EmpidColumn = dataTable.Columns[EmpidColumnName];
						if (!row.IsNull(EmpidColumn))
								mappedObject.Empid = (int) row[EmpidColumn];

						DataColumn DatefromColumn = dataTable.Columns[DatefromColumnName];
						if (!row.IsNull(DatefromColumn))
								mappedObject.Datefrom = (DateTime) row[DatefromColumn];
						DataColumn DatetoColumn = dataTable.Columns[DatetoColumnName];
						if (!row.IsNull(DatetoColumn))
								mappedObject.Dateto = (DateTime) row[DatetoColumn];
						DataColumn NoofdaysColumn = dataTable.Columns[NoofdaysColumnName];
						if (!row.IsNull(NoofdaysColumn))
								mappedObject.Noofdays = (double) row[NoofdaysColumn];
						DataColumn CategoryColumn = dataTable.Columns[CategoryColumnName];
						if (!row.IsNull(CategoryColumn))
								mappedObject.CategoryID = (long) row[CategoryColumn];
						DataColumn AbsreasonColumn = dataTable.Columns[AbsreasonColumnName];
						if (!row.IsNull(AbsreasonColumn))
								mappedObject.AbsReason = Convert.ToInt64(row[AbsreasonColumn]);
						DataColumn CommentsColumn = dataTable.Columns[CommentsColumnName];
						if (!row.IsNull(CommentsColumn))
								mappedObject.Comments = (string) row[CommentsColumn];

						return mappedObject;
				}

				/// <summary>
				/// Defines the nine-column layout, whose order matches the select list in
				/// GetAsDataTable(whereSql, orderBySql). The id and employee id columns reject
				/// nulls.
				/// </summary>
				protected virtual DataTable CreateDataTable()
				{
						DataTable dataTable = new DataTable();
						dataTable.TableName = _TableName;

						DataColumn AbsenceIDColumn = dataTable.Columns.Add(AbsenceIDColumnName, typeof (int));
						AbsenceIDColumn.AllowDBNull = false;
						DataColumn EmpidColumn = dataTable.Columns.Add(EmpidColumnName, typeof (int));
						EmpidColumn.Caption = "empid";
						EmpidColumn.AllowDBNull = false;
						DataColumn DatefromColumn = dataTable.Columns.Add(DatefromColumnName, typeof (DateTime));
						DatefromColumn.Caption = "datefrom";
						DataColumn DatetoColumn = dataTable.Columns.Add(DatetoColumnName, typeof (DateTime));
						DatetoColumn.Caption = "dateto";
						DataColumn NoofdaysColumn = dataTable.Columns.Add(NoofdaysColumnName, typeof (double));
						NoofdaysColumn.Caption = "noofdays";
						DataColumn CategoryColumn = dataTable.Columns.Add(CategoryColumnName, typeof(long));
						CategoryColumn.Caption = CategoryColumnName;
						DataColumn AbsreasonColumn = dataTable.Columns.Add(AbsreasonColumnName, typeof (string));
						AbsreasonColumn.Caption = "absreason";
						AbsreasonColumn.MaxLength = 50;
						DataColumn CommentsColumn = dataTable.Columns.Add(CommentsColumnName, typeof (string));
						CommentsColumn.Caption = "comments";
						DataColumn RequestIDColumn = dataTable.Columns.Add("requestid", typeof(string));
						RequestIDColumn.Caption = "requestid";

						return dataTable;
				}

				/// <summary>
				/// Maps each known parameter name to its DbType before adding it through the
				/// helper; any other name throws ArgumentException, so a new column must be added
				/// here before Insert or Update can use it.
				/// </summary>
				protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
				{
						IDbDataParameter param;

						switch (paramName)
						{
								case AbsenceIDColumnName:
										param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
										break;
								case EmpidColumnName:
										param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
										break;
								case DatefromColumnName:
										// Strips milliseconds from non-null dates; for example
										// 10:15:30.750 becomes 10:15:30.000. Null and DBNull
										// values pass through unchanged.
										if (value != null && !Convert.IsDBNull(value))
										{
												DateTime date = (DateTime) value;
												value = date.AddMilliseconds(-date.Millisecond);
										}
										param = _db.AddParameter(cmd, paramName, DbType.DateTime, value);
										break;
								case DatetoColumnName:
										if (value != null && !Convert.IsDBNull(value))
										{
												DateTime date = (DateTime) value;
												value = date.AddMilliseconds(-date.Millisecond);
										}
										param = _db.AddParameter(cmd, paramName, DbType.DateTime, value);
										break;
								case "duration":
										param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
										break;
								case NoofdaysColumnName:
										param = _db.AddParameter(cmd, paramName, DbType.Double, value);
										break;
								case CategoryColumnName:
										param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
										break;  
								case AbsreasonColumnName:
										param = _db.AddParameter(cmd, paramName, DbType.String, value);
										break;
								case CommentsColumnName:
										param = _db.AddParameter(cmd, paramName, DbType.String, value);
										break;
								case "followUp":
										param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
										break;
								case "wageDeductable":
										param = _db.AddParameter(cmd, paramName, DbType.Boolean, value);
										break;
								case "requestID":
										param = _db.AddParameter(cmd, paramName, DbType.Int32, value);
										break;
								default:
										throw new ArgumentException("Unknown parameter name (" + paramName + ").");
						}
						return param;
				}

				#endregion

				#region Instance variables

				/// <summary>
				/// The only state this class holds; it is set once by the constructor and used by
				/// every query and command.
				/// </summary>
				private DataAccess.Common.clsBaseDB _db;

				#endregion
		}
}
