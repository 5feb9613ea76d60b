/*
 * Reads and writes rows of the [sageAllowedMachines] table over ODBC, where each row holds an id
 * and a machine name. Every method takes a command from getCommand and binds values to the
 * positional ? placeholders in the order the SQL text lists them. It then either maps rows through
 * the reader overload of mapData or runs a non-query inside a transaction. Readers open with
 * CloseConnection, so closing the reader in finally also closes the connection, while save and
 * update close the connection themselves. Read and lookup methods log failures with Trace and
 * return a default value, but save and update log, close and then rethrow.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Data.Odbc;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	public class SageAllowedMachinesManagerAdoOdbc : AdoOdbc, ISageAllowedMachinesManagerAdo
	{
		public SageAllowedMachinesManagerAdoOdbc()
		{			
		}

		/**
		 * Simple macros for SQL syntax
		 */
		protected string SELECT_SAGE_ALLOWED_MACHINE_SQL ="SELECT * FROM [sageAllowedMachines] WHERE [id] = ?";
        protected string SELECT_SAGE_ALLOWED_MACHINE_LIST_SQL ="SELECT * FROM [sageAllowedMachines]";
        /// <summary>
        /// ODBC binds ? by position, not by parameter name, so the INSERT needs the id added first
        /// and the name second, while the UPDATE needs the name first and the id last.
        /// </summary>
        protected string INSERT_SAGE_ALLOWED_MACHINE_SQL ="INSERT INTO [SageAllowedMachines] ([id], [machineName]) VALUES (?, ?)";
        protected string UPDATE_SAGE_ALLOWED_MACHINE_SQL ="UPDATE [SageAllowedMachines] SET [machineName] = ? WHERE [id] = ?";
        /// <summary>
        /// Used by isUniqueMachineName, which treats any count above zero as a clash.
        /// </summary>
        protected string UNIQUE_MACHINE_NAME_SQL ="SELECT COUNT(*) FROM [SageAllowedMachines] WHERE [machineName] = ?";
        /// <summary>
        /// Used by isSageLinkAllowedForMachine, where any row matching the name counts as
        /// permission.
        /// </summary>
        protected string MACHINE_ALLOWED_FOR_LINK_SQL ="SELECT * FROM [sageAllowedMachines] WHERE [machineName] = ?";

		/// <summary>
		/// Maps an ADO record to a data object
		/// </summary>
		/// <param name="reader">Reader with values mapped to object</param>
		/// <returns>Mapped data object</returns>
		protected SageAllowedMachinesData mapData( OdbcDataReader reader)
		{
			SageAllowedMachinesData data = new SageAllowedMachinesData();
			try
			{
				// SELECT * is read by position, with 0 as the id and 1 as machineName. If the id
				// cannot be read, the exception is logged and the object is still returned with
				// its default values.
				data.setID(reader.GetInt64(0));
				// A database null name becomes an empty string, so callers never receive a null
				// name from this mapping.
				data.setMachineName(reader.IsDBNull(1)?"" : reader.GetString(1));
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}

			return data;
		}

		/// <summary>
		/// Maps from a data object to parameters in an OdbcCommand
		/// </summary>
		/// <param name="cmd">OdbcCommand with object values mapped to parameters</param>
		/// <param name="data">SageAllowedMachinesData to transfer to cmd</param>
		protected void mapData( ref OdbcCommand cmd, SageAllowedMachinesData data )
		{
			// Adds only the name parameter. Callers add the id before this call for an insert and
			// after it for an update, to match the placeholder order.
			cmd.Parameters.Add("machineName", OdbcType.VarChar).Value = data.getMachineName();			
		}

		/// <summary>
		/// Retrieves SageAllowedMachinesData for a specified id
		/// </summary>
		/// <param name="id">ID of SageAllowedMachinesData to retrieve</param>
		/// <returns>SageAllowedMachinesData</returns>
		public SageAllowedMachinesData getSageAllowedMachine( long id )
		{
			SageAllowedMachinesData data = null;
			OdbcCommand cmd = null;
			OdbcDataReader reader = null;

			try
			{
				cmd = getCommand();
				cmd.CommandText = SELECT_SAGE_ALLOWED_MACHINE_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				// Only the first matching row is mapped. If no row matches or the query fails, the
				// method returns null.
				if( reader.Read())
					data = mapData(reader);
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}
			finally
			{
				if( reader != null )
					reader.Close();
			}

			return data;
		}

		/// <summary>
		/// Retrieves a list of SageAllowedMachinesData
		/// </summary>
		/// <returns>List of SageAllowedMachinesData</returns>
		public ArrayList getSageAllowedMachinesList()
		{
			ArrayList list = new ArrayList();
			OdbcCommand cmd = null;
			OdbcDataReader reader = null;

			try
			{
				cmd = getCommand();
				cmd.CommandText = SELECT_SAGE_ALLOWED_MACHINE_LIST_SQL;

				// No ORDER BY is applied, so rows come back in whatever order the database returns
				// them. A failure partway through returns the rows already read.
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				while( reader.Read())
					list.Add(mapData(reader));
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}
			finally
			{
				if( reader != null )
					reader.Close();
			}

			return list;
		}

		/// <summary>
		/// Saves SageAllowedMachinesData
		/// </summary>
		/// <param name="data">SageAllowedMachinesData to save</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool save(ref SageAllowedMachinesData data)
		{		
			bool success = false;
			OdbcCommand cmd = null;
			Exception delayedException = null;

			try
			{
				// The new id is the current maximum plus one, so a table whose highest id is 7
				// gives 8. A null data skips the insert and returns false.
				long id = this.getMaxID("[sageAllowedMachines]") +1;

				cmd = getCommand();
				if( data != null )
				{
					cmd.CommandText = INSERT_SAGE_ALLOWED_MACHINE_SQL;
					// The id is written into data before executing, so through ref the caller sees
					// the assigned id.
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData( ref cmd, data );				
					
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
				delayedException = ex;
			}
			finally
			{
				cmd.Connection.Close();
			}

			// The exception is rethrown only after the connection is closed, so callers see the
			// error rather than a false result.
			if( delayedException != null )
				throw delayedException;

			return success;
		}

		/// <summary>
		/// Updates SageAllowedMachinesData
		/// </summary>
		/// <param name="data">SageAllowedMachinesData to update</param>
		/// <returns>True if successful</returns>
		public bool update(SageAllowedMachinesData data)
		{
			bool success = false;
			OdbcCommand cmd = null;
			Exception delayedException = null;

			try
			{
				cmd = getCommand();
				if( data != null )
				{
					cmd.CommandText = UPDATE_SAGE_ALLOWED_MACHINE_SQL;
					// The name is added before the id, because the UPDATE text puts [id] in the
					// final WHERE placeholder.
					mapData( ref cmd, data );
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
				delayedException = ex;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			if( delayedException != null )
				throw delayedException;

			return success;
		}

		/// <summary>
		/// Deletes SageAllowedMachinesData
		/// </summary>
		/// <param name="id">ID of SageAllowedMachinesData to delete</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			return delete( id, "DELETE FROM [sageAllowedMachines] WHERE [id] = ?");			
		}

		public bool isUniqueMachineName(string machineName)
		{
			// Starts as true, so a null name or a failed query both report the name as unique.
			bool Unique = true;
			OdbcCommand cmd = null;
			OdbcDataReader reader = null;

			try
			{
				cmd = getCommand();
				if( machineName != null )
				{
					cmd.CommandText = UNIQUE_MACHINE_NAME_SQL;
					cmd.Parameters.Add("machineName", OdbcType.VarChar).Value = machineName;

					reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
					while( reader.Read())
						if (int.Parse(reader[0].ToString())>0)
						{
							Unique = false;
							break;
						}
				}
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}
			finally
			{
				if( reader != null )
					reader.Close();
			}

			return Unique;
        }

        /// <summary>
        /// Determines if Sage Transfers will work to a given machine
        /// </summary>
        /// <param name="machineName">The Windows Machine Name for the Sage Computer</param>
        public bool isSageLinkAllowedForMachine(string machineName)
        {
            bool bAllowed = false;
            OdbcCommand cmd = null;
            OdbcDataReader reader = null;

            try
            {
                cmd = getCommand();
                // A null or empty name skips the query and leaves the result false.
                if (!String.IsNullOrEmpty(machineName))
                {
                    cmd.CommandText = MACHINE_ALLOWED_FOR_LINK_SQL;
                    cmd.Parameters.Add("machineName", OdbcType.VarChar).Value = machineName;

                    reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    while (reader.Read())
                        if (reader[0].ToString() != "")
                        {
                            bAllowed = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bAllowed;
        }
    }
}
