/*
 * Reads and writes rows of the employeeBank table over ODBC and converts them to and from
 * EmployeeBankData objects. Each public method takes a fresh command from the inherited getCommand
 * and fills in the SQL and parameters. Reads map rows with the reader overload of mapData, and
 * writes bind values with the command overload. Reads trace any error and return null or the rows
 * gathered so far. Writes run inside a transaction, close the connection in finally, and trace and
 * then rethrow any error. Only the bank's own id is assigned here, taken from the inherited
 * getMaxID plus one.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// Manager to interface with the employee bank data.
	/// </summary>
	public class EmployeeBankManagerAdoOdbc : AdoOdbc, IEmployeeBankManagerAdo
	{
		#region Routines

		// Map the datasource fields to the data object
		protected EmployeeBankData mapData(OdbcDataReader reader)
		{
			// Columns are read by ordinal from SELECT *, so the table's column order must stay:
			// id, calrinixID, mainDetails, bankName, address1-4, postcode, telephone, sortCode,
			// accountName, accountNumber, rollNumber. Only the text columns are checked for null.
			// A read error is traced, and the partly filled object is returned.
			EmployeeBankData data = new EmployeeBankData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setMainDetails(reader.GetBoolean(2));
				data.setBankName(reader.IsDBNull(3) ? "" : reader.GetString(3));
				data.setAddress1(reader.IsDBNull(4) ? "" : reader.GetString(4));
				data.setAddress2(reader.IsDBNull(5) ? "" : reader.GetString(5));
				data.setAddress3(reader.IsDBNull(6) ? "" : reader.GetString(6));
				data.setAddress4(reader.IsDBNull(7) ? "" : reader.GetString(7));
				data.setPostcode(reader.IsDBNull(8) ? "" : reader.GetString(8));
				data.setTelephone(reader.IsDBNull(9) ? "" : reader.GetString(9));
				data.setSortCode(reader.IsDBNull(10) ? "" : reader.GetString(10));
				data.setAccountName(reader.IsDBNull(11) ? "" : reader.GetString(11));
				data.setAccountNumber(reader.IsDBNull(12) ? "" : reader.GetString(12));
				data.setRollNumber(reader.IsDBNull(13) ? "" : reader.GetString(13));
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return (data);
		}

		// Map the data fields to the data command
		protected void mapData(ref OdbcCommand cmd, EmployeeBankData data)
		{
			// ODBC '?' placeholders bind by the order in which parameters are added, not by their
			// names. These thirteen must therefore follow the column order of INSERT_BANK_SQL
			// after [id] and of the SET list in UPDATE_BANK_SQL. Callers add the id parameter
			// before this call for an insert and after it for an update.
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("mainDetails", OdbcType.Bit).Value = data.getMainDetails();
			cmd.Parameters.Add("bankName", OdbcType.VarChar).Value = data.getBankName();
			cmd.Parameters.Add("address1", OdbcType.VarChar).Value = data.getAddress1();
			cmd.Parameters.Add("address2", OdbcType.VarChar).Value = data.getAddress2();
			cmd.Parameters.Add("address3", OdbcType.VarChar).Value = data.getAddress3();
			cmd.Parameters.Add("address4", OdbcType.VarChar).Value = data.getAddress4();
			cmd.Parameters.Add("postcode", OdbcType.VarChar).Value = data.getPostcode();
			cmd.Parameters.Add("telephone", OdbcType.VarChar).Value = data.getTelephone();
			cmd.Parameters.Add("sortCode", OdbcType.VarChar).Value = data.getSortCode();
			cmd.Parameters.Add("accountName", OdbcType.VarChar).Value = data.getAccountName();
			cmd.Parameters.Add("accountNumber", OdbcType.VarChar).Value = data.getAccountNumber();
			cmd.Parameters.Add("rollNumber", OdbcType.VarChar).Value = data.getRollNumber();
		}

		protected string SELECT_BANK_DETAILS_SQL = "SELECT * FROM [employeeBank] WHERE [id] = ?";
		protected string SELECT_BANK_DETAILS_LIST_SQL = "SELECT * FROM [employeeBank]";
		protected string SELECT_EMPLOYEE_BANK_DETAILS_SQL = "SELECT * FROM [employeeBank] WHERE [calrinixID] = ?";
		/// <summary>
		/// Rows are grouped by employee. Inside each group, mainDetails DESC puts the true (1) row
		/// ahead of false (0) rows, and ties are broken by id. The leading space lets this be
		/// appended directly to either SELECT.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [mainDetails] DESC, [id]";
		protected string UPDATE_BANK_SQL = "UPDATE [employeeBank] SET [calrinixID] = ?, [mainDetails] = ?, [bankName] = ?, [address1] = ?, [address2] = ?, [address3] = ?, [address4] = ?, [postcode] = ?, [telephone] = ?, [sortCode] = ?, [accountName] = ?, [accountNumber] = ?, [rollNumber] = ? WHERE [id] = ?";
		protected string INSERT_BANK_SQL = "INSERT INTO [employeeBank] ([id], [calrinixID], [mainDetails], [bankName], [address1], [address2], [address3], [address4], [postcode], [telephone], [sortCode], [accountName], [accountNumber], [rollNumber]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
		#endregion Routines

		#region Interface implementation
		
		public EmployeeBankData getBankDetails(long id)
		{
			EmployeeBankData data = null;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_BANK_DETAILS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				// CloseConnection ties the connection to the reader, so the reader.Close in
				// finally also closes the connection.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// Only the first matching row is mapped. With no row, or on any error, the method
				// returns null.
				if (reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return (data);
		}
		
		/// <summary>
		/// Shared by both list methods, which set the command text and parameters before calling.
		/// An error during the read stops the loop and the objects already added are still
		/// returned, so a short list does not prove the table holds no more rows.
		/// </summary>
		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				while (reader.Read())
				{
					list.Add(mapData(reader));
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return (list);
		}

		public ArrayList getBankDetailsList()
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				// With no filter this returns every bank row in the table, ordered by
				// DEFAULT_ORDER_SQL.
				cmd.CommandText = SELECT_BANK_DETAILS_LIST_SQL + DEFAULT_ORDER_SQL;
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return (list);
		}
		
		public ArrayList getEmployeeBankDetailsList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_BANK_DETAILS_SQL + DEFAULT_ORDER_SQL;
				// Binds the single '?' in the WHERE clause. The ORDER BY adds no placeholders, so
				// this one parameter is enough.
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return (list);
		}
		
		/// <summary>
		/// The new id is computed before the null check, so getMaxID is queried even when data is
		/// null. For a null object the method returns false and inserts nothing. If getMaxID
		/// returns 41, the row is inserted with id 42 and data.setID(42) writes that id back to the
		/// caller's object.
		/// </summary>
		public bool save(ref EmployeeBankData data)
		{
			bool rc = false;
			OdbcCommand cmd = null;
			Exception error = null;
			try 
			{
				long id = getMaxID("[employeeBank]") + 1;
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = INSERT_BANK_SQL;
					data.setID(id);
					// Added before mapData because [id] is the first column in INSERT_BANK_SQL.
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					// The transaction starts only after every parameter is bound. It is committed
					// right after the single statement runs, and rc becomes true only if both
					// steps succeed.
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					rc = true;
				}
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex.Message);
				error = ex;
			}
			finally 
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			// The connection has already been closed in finally when the traced exception is
			// rethrown to the caller.
			if (error != null)
				throw error;
			return (rc);
		}

		public bool update(EmployeeBankData data)
		{
			bool rc = false;
			OdbcCommand cmd = null;
			Exception error = null;
			try 
			{
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = UPDATE_BANK_SQL;
					mapData(ref cmd, data);
					// Added after mapData because WHERE [id] = ? is the last placeholder in
					// UPDATE_BANK_SQL. The row to change is chosen by data.getID().
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					rc = true;
				}
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex.Message);
				error = ex;
			}
			finally 
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (error != null)
				throw error;
			return (rc);
		}

		public bool delete(long id) 
		{
			// Passes the table-specific statement to the inherited delete(id, sql), which supplies
			// the id.
			return (delete(id, "DELETE FROM [employeeBank] WHERE [id] = ?"));
		}
		#endregion Interface implementation
	}
}
