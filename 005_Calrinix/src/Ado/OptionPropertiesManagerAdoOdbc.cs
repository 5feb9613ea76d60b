/*
 * Stores and loads the property flags attached to a data option, one [dataOptionProperties] row
 * per OptionPropertiesData, over ODBC. Rows are read by column position in the reader form of
 * mapData. Writes fill positional ? placeholders through the command form of mapData, with the id
 * parameter first for inserts and last for updates. Each method opens its own command. Readers
 * close the connection by closing the reader, while save and update close it in finally and then
 * rethrow any error.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;

using Calrinix.Data;

namespace Calrinix.Ado
{
	/// <summary>
	/// Summary description for OptionPropertiesManager.
	/// </summary>
	public class OptionPropertiesManagerAdoOdbc: AdoOdbc, Calrinix.Data.Interfaces.IOptionPropertiesManagerAdo
	{
		protected string SELECT_OPTION_PROPERTIES_SQL = "SELECT * FROM [dataOptionProperties] WHERE [id] = ?";
		protected string SELECT_PROPERTIES_FOR_OPTION_SQL = "SELECT * FROM [dataOptionProperties] WHERE [dataOptionID] = ?";
		protected string SELECT_OPTION_PROPERTIES_LIST_SQL = "SELECT * FROM [dataOptionProperties]";
		/// <summary>
		/// Sorts only by option id, so rows with the same option id come back in no set order.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [dataOptionID]";
		protected string UPDATE_OPTION_PROPERTIES_SQL = "UPDATE [dataOptionProperties] SET [dataOptionID] = ?, [bradfordFactor] = ?, [plannerColour] = ?, [SSPApplicable] = ?, [SMPApplicable] = ?, [holiday] = ?, [wageDeductable] = ? WHERE [id] = ?";
		protected string INSERT_OPTION_PROPERTIES_SQL = "INSERT INTO [dataOptionProperties] ([id], [dataOptionID], [bradfordFactor], [plannerColour], [SSPApplicable], [SMPApplicable], [holiday], [wageDeductable]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";

		public OptionPropertiesManagerAdoOdbc()
		{
		}


		/// <summary>
		/// Reads columns 0 to 7 by position. Planner colour is read as a 32-bit integer, and the
		/// other fields after the two ids are read as booleans. On a read error, the partly filled
		/// object is returned after tracing.
		/// </summary>
		protected OptionPropertiesData mapData(OdbcDataReader reader)
		{
			OptionPropertiesData data = new OptionPropertiesData();
			try
			{
				// ID
				data.setID(reader.GetInt64(0));
				// dataOptionID
				data.setDataOptionID(reader.GetInt64(1));
				// bradfordFactor
				data.setBradfordFactor(reader.GetBoolean(2));
				// plannerColour
				data.setPlannerColour(reader.GetInt32(3));
				// SSPApplicable
				data.setSSPApplicable(reader.GetBoolean(4));
				// SMPApplicable
				data.setSMPApplicable(reader.GetBoolean(5));
				// holiday
				data.setHoliday(reader.GetBoolean(6));
                // wageDeductable
                data.setWageDeductable(reader.GetBoolean(7));
				// Return data
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return data;
		}


		/// <summary>
		/// Parameter order matches the update's SET list and the INSERT columns after id. With ODBC
		/// ? placeholders only this order matters for binding, not the parameter names.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, OptionPropertiesData data)
		{
			// dataOptionID
			cmd.Parameters.Add("datOptionID", OdbcType.Int).Value = data.getDataOptionID();
			// bradfordFactor
			cmd.Parameters.Add("bradfordFactor", OdbcType.Bit).Value = data.getBradfordFactor();
			// plannerColour
			cmd.Parameters.Add("plannerColour", OdbcType.Int).Value = data.getPlannerColour();
			// SSPApplicable
			cmd.Parameters.Add("SSPApplicable", OdbcType.Bit).Value = data.getSSPApplicable();
			// SMPApplicable
			cmd.Parameters.Add("SMPApplicable", OdbcType.Bit).Value = data.getSMPApplicable();
			// holiday
			cmd.Parameters.Add("holiday", OdbcType.Bit).Value = data.getHoliday();
            // wageDeductable
            cmd.Parameters.Add("wageDeductable", OdbcType.Bit).Value = data.getWageDeductable();
		}


		// Get Option Properties for ID
		public OptionPropertiesData getOptionProperties(long id)
		{
            OptionPropertiesData data = null;
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = this.SELECT_OPTION_PROPERTIES_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                    data = mapData(reader);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {   // close in finally block
                if (reader != null) reader.Close();
            }
			return data;
		}

		// Get Option Properties for option ID
		public OptionPropertiesData getPropertiesForOption(long optionID)
		{
            // Returns only the first matching row, or null when the option has no properties or
            // the query fails.
            OptionPropertiesData data = null;
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = this.SELECT_PROPERTIES_FOR_OPTION_SQL;
                cmd.Parameters.Add("optionID", OdbcType.Int).Value = optionID;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                    data = mapData(reader);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {   // close in finally block
                if (reader != null) reader.Close();
            }
			return data;
		}




		// Get Option Properties List
		public ArrayList getOptionPropertiesList()
		{
			// Reads the rows itself rather than through a shared list helper. A failure partway
			// returns the rows already read.
			ArrayList list = new ArrayList();
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = this.SELECT_OPTION_PROPERTIES_LIST_SQL + this.DEFAULT_ORDER_SQL;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    list.Add(mapData(reader));
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {   // close in finally block
                if (reader != null) reader.Close();
            }
			return list;
		}

		// Save
		public bool save(ref OptionPropertiesData data)
		{
			bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
			    // Takes the next id after the highest one in the table and writes it back to data
			    // through the ref parameter.
			    long id = getMaxID("[dataOptionProperties]") + 1;
			    cmd = getCommand();
			    if (null != data)
			    {
					// Build command text
					cmd.CommandText = this.INSERT_OPTION_PROPERTIES_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					// Update
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					result = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
                ex = e;
			}
            finally
            {
                cmd.Connection.Close();
            }
            // Errors are traced and the connection closed, and then the same exception is rethrown
            // to the caller.
            if (ex != null) throw ex;

			return result;
		}

		// Update
		public bool update(OptionPropertiesData data)
		{
			// Overwrites all columns of the row with data's id. The id parameter is added after
			// mapData because it fills the WHERE placeholder.
			bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {  cmd = getCommand();
			    if (data != null)
			    {
					// Build command text
					cmd.CommandText = this.UPDATE_OPTION_PROPERTIES_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					// Update
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					result = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
                ex = e;
			}
            finally
            {
                cmd.Connection.Close();
            }
            if (ex != null) throw ex;

			return result;
		}

		// Delete
		public bool delete(long id)
		{
			// Delegates to the inherited two-argument delete with this table's statement.
			return delete(id,"DELETE FROM [dataOptionProperties] WHERE [id] = ?");
		}
	}
}
