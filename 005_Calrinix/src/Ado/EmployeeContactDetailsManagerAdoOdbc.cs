/*
 * Reads and writes rows of the employeeContactDetails table over ODBC, turning each row into an
 * EmployeeContactDetailsData and back. Read methods take a command from getCommand, bind the
 * positional ? markers and hand it to getList or getDataRecord, which both map rows through
 * mapData(reader). Writes bind fields through mapData(ref cmd, data), run inside a transaction,
 * close the connection in finally and rethrow any failure after that. Read failures are only
 * traced, giving an empty list or null instead of an exception.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Text;

using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;
using Calrinix.Utils.String;

namespace Calrinix.Ado
{
	public class EmployeeContactDetailsManagerAdoOdbc : AdoOdbc, IEmployeeContactDetailsManagerAdo
	{
		/// <summary>
		/// ODBC binds ? markers by position, so every command built from these strings must add its
		/// parameters in the order the markers appear.
		/// </summary>
		protected string SELECT_CONTACT_DETAILS_SQL =
			"SELECT * FROM [employeeContactDetails] WHERE [id] = ?";

		protected string SELECT_CONTACT_DETAILS_LIST_SQL =
			"SELECT * FROM [employeeContactDetails]";

		protected string SELECT_EMPLOYEE_CONTACT_DETAILS_SQL =
			"SELECT * FROM [employeeContactDetails] WHERE [calrinixID] = ?";

		protected string SELECT_MAIN_EMPLOYEE_CONTACT_DETAILS_SQL =
			"SELECT TOP 1 * FROM [employeeContactDetails] WHERE [calrinixID] = ?";

		/// <summary>
		/// Appended to both list queries, sorting by employee, then the active flag, then id.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [active], [id]";

		/// <summary>
		/// mapData(ref cmd, data) supplies the first eleven markers in this column order, and
		/// update adds id last to match the WHERE marker.
		/// </summary>
		protected string UPDATE_CONTACT_SQL =
			"UPDATE [employeeContactDetails] SET [calrinixID] = ?, [contactTypeID] = ?, " +
			"[address1] = ?, [address2] = ?, [address3] = ?, [address4] = ?, " +
			"[postcode] = ?, [telephone] = ?, [mobilePhone] = ?, [email] = ?, " +
			"[active] = ? WHERE [id] = ?";

		/// <summary>
		/// The id marker comes first here, so save adds the id parameter before calling mapData.
		/// </summary>
		protected string INSERT_CONTACT_SQL =
			"INSERT INTO [employeeContactDetails] (" +
			"[id], [calrinixID], [contactTypeID], " +
			"[address1], [address2], [address3], [address4], " +
			"[postcode], [telephone], [mobilePhone], [email], [active]" +
			") VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

		public EmployeeContactDetailsManagerAdoOdbc() : base() {}

		/// <summary>
		/// Map the database row record to the application object.
		/// </summary>
		/// <param name="reader">OdbcDataReader</param>
		/// <returns>EmployeeContactDetailsData</returns>
		protected EmployeeContactDetailsData mapData(OdbcDataReader reader)
		{
			// Columns are read by ordinal from SELECT *, so the table's column order must match
			// these indexes. Null text columns become empty strings, while the three ids and
			// active are read without null checks. A failing read is traced and the partly filled
			// item is still returned.
			EmployeeContactDetailsData item = new EmployeeContactDetailsData();
			try
			{
				item.setID(reader.GetInt64(0));
				item.setCalrinixID(reader.GetInt64(1));
				item.setContactTypeID(reader.GetInt64(2));
				item.setAddress1((reader.IsDBNull(3)) ? "" : reader.GetString(3));
				item.setAddress2((reader.IsDBNull(4)) ? "" : reader.GetString(4));
				item.setAddress3((reader.IsDBNull(5)) ? "" : reader.GetString(5));
				item.setAddress4((reader.IsDBNull(6)) ? "" : reader.GetString(6));
				item.setPostcode((reader.IsDBNull(7)) ? "" : reader.GetString(7));
				item.setTelephone((reader.IsDBNull(8)) ? "" : reader.GetString(8));
				item.setMobilePhone((reader.IsDBNull(9)) ? "" : reader.GetString(9));
				item.setEmail((reader.IsDBNull(10)) ? "" : reader.GetString(10));
				item.setActive(reader.GetBoolean(11));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return item;
		}

		/// <summary>
		/// Map the application object to the database row record.
		/// </summary>
		/// <param name="cmd">OdbcCommand</param>
		/// <param name="data">EmployeeContactDetailsData</param>
		protected void mapData(ref OdbcCommand cmd, EmployeeContactDetailsData data)
		{
			// The names only label the parameters; binding is by the order they are added, which
			// must follow the column order of both the update and insert statements.
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("contactTypeID", OdbcType.Int).Value = data.getContactTypeID();
			cmd.Parameters.Add("address1", OdbcType.VarChar).Value = data.getAddress1();
			cmd.Parameters.Add("address2", OdbcType.VarChar).Value = data.getAddress2();
			cmd.Parameters.Add("address3", OdbcType.VarChar).Value = data.getAddress3();
			cmd.Parameters.Add("address4", OdbcType.VarChar).Value = data.getAddress4();
			cmd.Parameters.Add("postcode", OdbcType.VarChar).Value = data.getPostcode();
			cmd.Parameters.Add("telephone", OdbcType.VarChar).Value = data.getTelephone();
			cmd.Parameters.Add("mobilePhone", OdbcType.VarChar).Value = data.getMobilePhone();
			cmd.Parameters.Add("email", OdbcType.VarChar).Value = data.getEmail();
			cmd.Parameters.Add("active", OdbcType.Bit).Value = data.getActive();
		}

		/// <summary>
		/// Gets the employee contact details record.
		/// </summary>
		/// <param name="id">long</param>
		/// <returns>EmployeeContactDetailsData</returns>
		public EmployeeContactDetailsData getContactDetails(long id)
		{
			// getDataRecord binds the id to the single [id] marker.
			return this.getDataRecord(id, this.SELECT_CONTACT_DETAILS_SQL);
		}

		/// <summary>
		/// Gets the list of employee contact details records.
		/// </summary>
		/// <returns>ArrayList</returns>
		public ArrayList getContactDetailsList()
		{
			// Stays empty if building or running the command fails.
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText =
                    this.SELECT_CONTACT_DETAILS_LIST_SQL + this.DEFAULT_ORDER_SQL;
				list = this.getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		/// <summary>
		/// Gets the list of employee contact details records for the specified
		/// employee id.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <returns>ArrayList</returns>
		public ArrayList getEmployeeContactDetailsList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = this.getCommand();
                cmd.CommandText =
                    this.SELECT_EMPLOYEE_CONTACT_DETAILS_SQL + this.DEFAULT_ORDER_SQL;
				cmd.Parameters.Add(
					"calrinixID", OdbcType.Int).Value = calrinixID;
				list = getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		/// <summary>
		/// Gets the list of employee contact detail records for a given command.
		/// </summary>
		/// <param name="cmd">OdbcCommand</param>
		/// <returns>ArrayList</returns>
		private ArrayList getList(OdbcCommand cmd)
		{
			// Rows mapped before a failure stay in the list, so an error partway through returns a
			// partial list.
			ArrayList list = new ArrayList();

			OdbcDataReader reader = null;
			try
			{
				// CloseConnection makes the reader close in finally also close the connection the
				// command was opened on.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				while (reader.Read() == true)
				{
					list.Add(this.mapData(reader));
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return list;
		}

		public EmployeeContactDetailsData getMainContactDetails(long id)
		{
			// The argument fills the [calrinixID] marker of the TOP 1 query, so the result is at
			// most one contact row for that employee.
			return this.getDataRecord(id, this.SELECT_MAIN_EMPLOYEE_CONTACT_DETAILS_SQL);
		}

		public EmployeeContactDetailsData getDataRecord(long id, string sql)
		{
			// Remains null when no row matches or the query fails, so callers must check for null.
			EmployeeContactDetailsData employeeContactDetails = null;

			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = sql;

				cmd.Parameters.Add(
					"id", OdbcType.Int).Value = id;

				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				// Only the first row is mapped; any further rows are ignored.
				if (reader.Read() == true)
				{
					employeeContactDetails = this.mapData(reader);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return employeeContactDetails;
		}

		/// <summary>
		/// Save the employee contact details.
		/// </summary>
		/// <param name="data">EmployeeContactDetailsData</param>
		/// <returns>bool</returns>
		public bool save(ref EmployeeContactDetailsData data)
		{
			bool save = false;

			OdbcCommand cmd = null;
			Exception saveException = null;
			try
			{
				// The new id is one more than the value getMaxID returns for the table; for
				// example, 41 gives 42.
				long maxID = this.getMaxID(
					"[employeeContactDetails]") + 1;

				cmd = getCommand();
				// A null data returns false with nothing inserted.
				if (data != null)
				{
					cmd.CommandText = this.INSERT_CONTACT_SQL;
					// The assigned id is set on the caller's object before the insert runs.
					data.setID(maxID);
					cmd.Parameters.Add(
						"id", OdbcType.Int).Value = maxID;
					this.mapData(ref cmd, data);

					// Commit is reached only if ExecuteNonQuery succeeds; on an exception the
					// finally block still closes the connection.
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					save = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				// The exception is held and rethrown after finally, so the connection is closed
				// before the caller sees it.
				saveException = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			if (saveException != null)
			{
				throw saveException;
			}
			return save;
		}

		/// <summary>
		/// Updates the employee contact details.
		/// </summary>
		/// <param name="data">EmployeeContactDetailsData</param>
		/// <returns>bool</returns>
		public bool update(EmployeeContactDetailsData data)
		{
			bool save = false;

			OdbcCommand cmd = null;
			Exception saveException = null;
			try
			{
				cmd = this.getCommand();
				if (data != null)
				{

					cmd.CommandText = this.UPDATE_CONTACT_SQL;
					this.mapData(ref cmd, data);
					// Added after mapData because the id marker is the last in the update
					// statement.
					cmd.Parameters.Add(
						"id", OdbcType.Int).Value = data.getID();

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					save = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				saveException = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (saveException != null)
			{
				throw saveException;
			}
			return save;
		}

		/// <summary>
		/// Deletes the employee contact details record matching the specified id.
		/// </summary>
		/// <param name="id">long</param>
		/// <returns>bool</returns>
		public bool delete(long id)
		{
			// The id is handed to the base delete together with this statement's single [id]
			// marker.
			return delete(id,
                "DELETE FROM [employeeContactDetails] WHERE [id] = ?");
		}


	}

}
