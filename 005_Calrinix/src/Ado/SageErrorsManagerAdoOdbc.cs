/*
 * Reads and writes rows of the sageErrors table over ODBC, turning each row into a SageErrorsData
 * through the reader overload of mapData and filling command parameters through the command
 * overload. Queries take a command from the base class and read with CloseConnection, so closing
 * the reader in finally also releases the connection. Saving inserts under a new id one past
 * getMaxID; if the insert raises an OdbcException, only the timestamp of rows with the same
 * information text is refreshed. Read failures are traced and yield null or a partial list, not an
 * exception.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// Summary description for SageErrorsManagerAdoOdbc.
	/// </summary>
	public class SageErrorsManagerAdoOdbc : AdoOdbc, ISageErrorsManagerAdo
	{
		/// <summary>
		/// ODBC placeholders are positional, so parameters must be added in the order the question
		/// marks appear, whatever names they are given.
		/// </summary>
		protected String SELECT_SAGE_ERRORS_SQL = 
			"SELECT * FROM [sageErrors] WHERE [id] = ?";

		protected String SELECT_SAGE_ERRORS_LIST_SQL = 
			"SELECT * FROM [sageErrors]";

		protected String UPDATE_SAGE_ERRORS_SQL = 
			"UPDATE [sageErrors] SET [calrinixUsername] = ?, [timeStamp] = ?, " +
			"[information] = ? WHERE [id] = ?";

		protected String INSERT_SAGE_ERRORS_SQL = 
			"INSERT INTO [sageErrors] ([id], [calrinixUsername], [timeStamp], [information]) " +
			"VALUES (?, ?, ?, ?)";

		/// <summary>
		/// Matches rows by their full information text, not by id, so every row with identical text
		/// is touched.
		/// </summary>
		protected String UPDATE_DUPLICATE_ERROR_TIMESTAMP_SQL =
			"UPDATE [sageErrors] SET [timestamp] = ? WHERE [information] = ?";

		public SageErrorsManagerAdoOdbc() {}

		/// <summary>
		/// Reads by column position 0 to 3, so with SELECT * it relies on the table's columns being
		/// in the order id, username, timestamp, information. A null username or information
		/// becomes an empty string and a null timestamp becomes DateTime.MinValue. If a read fails,
		/// the error is traced and the object is returned with whatever fields were set before the
		/// failure.
		/// </summary>
		protected SageErrorsData mapData(OdbcDataReader reader)
		{
			SageErrorsData data = new SageErrorsData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixUsername(reader.IsDBNull(1) ? "" : reader.GetString(1));
				data.setTimeStamp(reader.IsDBNull(2) ? DateTime.MinValue : reader.GetDateTime(2));
				data.setInformation(reader.IsDBNull(3) ? "" : reader.GetString(3));
			} 
			catch(Exception e) 
			{
				Trace.WriteLine(e.Message);
			}
		
			return data;
		}

		/// <summary>
		/// Adds username, timestamp and information in that order; with positional placeholders
		/// these fill the slots after any id already added, which matches the INSERT column list
		/// used in save.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, SageErrorsData data)
		{
			cmd.Parameters.Add("calrinixUsername", OdbcType.VarChar).Value = data.getCalrinixUsername();
			cmd.Parameters.Add("timeStamp", OdbcType.DateTime).Value = data.getTimeStamp();
			cmd.Parameters.Add("information", OdbcType.VarChar).Value = data.getInformation();
		}

		/// <summary>
		/// Gets the sage error with the specified id
		/// </summary>
		/// <param name="id">The id of the sage error to retrieve</param>
		/// <returns>The sage error</returns>
		public SageErrorsData getSageError(long id)
		{
			SageErrorsData data = null;
			OdbcDataReader reader = null;
			
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_SAGE_ERRORS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				
				// Only the first matching row is mapped; no row, or any error, leaves the result
				// null.
				if (reader.Read())
				{
					data = mapData(reader);
				}
			} 
			catch(Exception e) 
			{
				Trace.WriteLine(e.Message);
			}
			finally 
			{
				if (reader != null)
					reader.Close();
			}

			return data;
		}

		/// <summary>
		/// Gets an sage error list with all of the sage errors
		/// </summary>
		/// <returns>The sage error list</returns>
		public ArrayList getSageErrorList()
		{
			// On an error part way through, the rows already read stay in the list and are
			// returned.
			ArrayList list = new ArrayList();
            OdbcDataReader reader = null;
			
			try
			{
				OdbcCommand cmd =	getCommand();
				cmd.CommandText = SELECT_SAGE_ERRORS_LIST_SQL;
			
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				while (reader.Read())
				{
                    list.Add(mapData(reader));
				}
			} 
			catch(Exception e) 
			{
				Trace.WriteLine(e.Message);
			}
			finally 
			{
				if (reader != null)
					reader.Close();
			}

			return list;
		}
	
		/// <summary>
		/// Saves an sage error object to the database
		/// </summary>
		/// <param name="data">The data to save</param>
		/// <returns>The success</returns>
		public bool save(ref SageErrorsData data) 
		{
			bool ret = false;
			OdbcCommand cmd = null;
            Exception err = null;

			try
			{
				// The new id is one more than what getMaxID reports for the table, taken before
				// the insert; a reported 41 gives id 42.
				long maxid = getMaxID("[sageErrors]") + 1;
				cmd = this.getCommand();
				// A null argument skips the insert, and the method returns false.
				if (data != null)
				{
					cmd.CommandText = this.INSERT_SAGE_ERRORS_SQL;
				
					// The id is written back into the caller's object as well as into the command.
					data.setID(maxid);
					cmd.Parameters.Add("id", OdbcType.Int).Value = maxid;
					
					this.mapData(ref cmd, data);
				
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					ret = true;
				}
			} 
			catch(OdbcException)
			{
				// Rolls back the failed insert and closes its connection before a fresh command
				// runs the timestamp update, which sets the current time on every row whose
				// information text equals this one.
				if (data != null)
				{
					// Probably already exists, so update the timestamp

					cmd.Transaction.Rollback();
					cmd.Connection.Close();

					// create new command
					cmd = getCommand();

					cmd.CommandText = this.UPDATE_DUPLICATE_ERROR_TIMESTAMP_SQL;
			
					cmd.Parameters.Add("timestamp", OdbcType.DateTime).Value = DateTime.Now;
					cmd.Parameters.Add("information", OdbcType.VarChar).Value = data.getInformation();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					int updated = cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					// Reports success only when at least one existing row was updated, so a failed
					// insert with no matching text returns false. An exception thrown inside this
					// catch block is not handled by the catch below and leaves the method after
					// finally runs.
					ret = updated > 0;
				}
			}
			catch(Exception e) 
			{
				// Any non-ODBC error is traced and kept, then rethrown only after finally has
				// closed the connection.
				Trace.WriteLine(e.Message);

                err = e;
			}
			finally 
			{
				cmd.Connection.Close();
			}

            if (err != null)
                throw err;

			return ret;
		}

		/// <summary>
		/// Deletes the sage error with the specified id
		/// </summary>
		/// <param name="id">The id of the sage error to delete</param>
		/// <returns>The success</returns>
		public bool delete(long id) 
		{
			// Removal is handed to the base class delete together with the id-based statement for
			// this table.
			return delete(id, "DELETE FROM [sageErrors] WHERE [id] = ?");
		}
	}
}
