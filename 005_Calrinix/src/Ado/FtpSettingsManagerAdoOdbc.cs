using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;
		
namespace Calrinix.Ado
{	
	/// <summary>
	/// Handles the database functions for the FtpSettings object.
	/// </summary>
	public class FtpSettingsManagerAdoOdbc : AdoOdbc, IFtpSettingsManagerAdo
	{
		// SQL constants
		protected string SELECT_FTP_SETTINGS_SQL = "SELECT * FROM [ftpSettings] WHERE [id] = ?";
		/// <summary>
		/// Used when getFtpSettings is called with id 0, so callers can read the settings without
		/// knowing the row id.
		/// </summary>
		protected string SELECT_SINGLE_FTP_SETTINGS_SQL = "SELECT TOP 1 * FROM [ftpSettings]";
		/// <summary>
		/// The placeholders are filled by position. mapData supplies the four data columns in this
		/// order, then update adds id last for the WHERE clause.
		/// </summary>
		protected string UPDATE_FTP_SETTINGS_SQL = "UPDATE [ftpSettings] SET [clientID] = ? ,[lastUpload] = ?, [allowUpload] = ?, [password] = ? WHERE [id] = ?";
		/// <summary>
		/// Here id is the first placeholder, so save adds the id parameter before calling mapData.
		/// </summary>
		protected string INSERT_FTP_SETTINGS_SQL = "INSERT INTO [ftpSettings] ([id], [clientID], [lastUpload], [allowUpload], [password]) VALUES (?, ?, ?, ?, ?)";

		public FtpSettingsManagerAdoOdbc() : base() {}

		/// <summary>
		/// Maps the FtpSettings object.
		/// </summary>
		/// <param name="reader"></param>
		protected FtpSettingsData mapData(OdbcDataReader reader)
		{
			// Columns are looked up by name, so their order in the table does not matter. NULL
			// text becomes an empty string and a NULL lastUpload becomes
			// DateTimeExtensions.MSAccessMinValue. id and allowUpload are read without a NULL
			// check.
			FtpSettingsData data = new FtpSettingsData();
			int idIndex = reader.GetOrdinal("id");
			int clientIDIndex = reader.GetOrdinal("clientID");
			int lastUploadIndex = reader.GetOrdinal("lastUpload");
			int allowUploadIndex = reader.GetOrdinal("allowUpload");
			int passwordIndex = reader.GetOrdinal("password");

			// Set the data
			data.setID(reader.GetInt64(idIndex));
			data.setClientID(reader.IsDBNull(clientIDIndex) ? string.Empty : reader.GetString(clientIDIndex));
			data.setLastUpload(reader.IsDBNull(lastUploadIndex) ? DateTimeExtensions.MSAccessMinValue(default(DateTime)) : reader.GetDateTime(lastUploadIndex));
			data.setAllowUpload(reader.GetBoolean(allowUploadIndex));
			data.setPassword(reader.IsDBNull(passwordIndex) ? string.Empty : reader.GetString(passwordIndex));
			return data;
		}

		/// <summary>
		/// Maps the ftpSettings data value to command parameters.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, FtpSettingsData data)
		{
			// Add the parameters
			cmd.Parameters.Add("clientID", OdbcType.VarChar).Value = data.getClientID();
			// ODBC binds these by the order they are added, not by name, so this order must match
			// the SQL placeholders.
			cmd.Parameters.Add("lastUpload", OdbcType.DateTime).Value = data.getLastUpload();
			cmd.Parameters.Add("allowUpload", OdbcType.Bit).Value = data.getAllowUpload();
			cmd.Parameters.Add("password", OdbcType.VarChar).Value = data.getPassword();
		}

		/// <summary>
		/// Return the populated FtpSettings object.
		/// </summary>
		/// <returns>Populated FtpSettings object</returns>
		public FtpSettingsData getFtpSettings(long id)
		{
			FtpSettingsData data = null;
			OdbcDataReader reader = null;
			try
			{
				// Set the command
				OdbcCommand cmd = getCommand();
				if(id == 0)
				{
					cmd.CommandText = SELECT_SINGLE_FTP_SETTINGS_SQL;
				}
				else
				{
					cmd.CommandText = SELECT_FTP_SETTINGS_SQL;
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				}
				
				// Get the data
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// Only the first row is mapped. Null is returned when no row matches or the query
				// throws, because errors are only traced.
				if(reader.Read()) data = mapData(reader);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			finally
			{
				// With CommandBehavior.CloseConnection, closing the reader also closes the
				// command's connection.
				if(reader != null)
					reader.Close();
			}
			return data;
		}

		/// <summary>
		/// Saves the given FtpSettingsData in the [ftpSettings] table.
		/// </summary>
		/// <param name="data">FtpSettingsData object</param>
		/// <returns>True if successful</returns>
		public bool save(ref FtpSettingsData data)
		{
			// Return Value
			bool bReturn = false;
			Exception exc = null;
			// Declare the command
			OdbcCommand cmd = null;
			try
			{
				// New ID
				long lNewID = getMaxID("[ftpSettings]") + 1;

				// Set the command
				cmd = getCommand();

				if(data != null)
				{
					// Setup the insert
					cmd.CommandText = INSERT_FTP_SETTINGS_SQL;
					// The new id is the current maximum plus one, e.g. a maximum of 7 gives 8. It
					// is written back into the caller's object through ref.
					data.setID(lNewID); // Set the ID
					cmd.Parameters.Add("id", OdbcType.Int).Value = lNewID;

					// Add the data to the command
					mapData(ref cmd, data);

					// Execute the command
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();

					// Commit the changes
					cmd.Transaction.Commit();
					bReturn = true;
				}
			}
			catch (Exception x)
			{
				Trace.WriteLine(x.Message);
				exc = x;
			}
			finally
			{
				// Done with the cmd
				cmd.Connection.Close();
			}
			// Errors are rethrown only after the connection is closed. A false result without an
			// exception means data was null.
			if(exc != null) throw exc;
			return bReturn;
		}

		/// <summary>
		/// Update the FtpSettings.
		/// </summary>
		/// <returns>True if successful</returns>
		public bool update(FtpSettingsData data)
		{
			// Return Value
			bool bReturn = false;
			Exception exc = null;
			// Declare the command
			OdbcCommand cmd = null;
			try
			{
				// Set the command
				cmd = getCommand();

				if(data != null)
				{
					// Setup the update
					cmd.CommandText = UPDATE_FTP_SETTINGS_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

					// Execute the command
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();

					// Commit the changes
					cmd.Transaction.Commit();

					bReturn = true;
				}
			}
			catch (Exception x)
			{
				Trace.WriteLine(x.Message);
				exc = x;
			}
			finally
			{
				// Done with the cmd
				cmd.Connection.Close();
			}
			if(exc != null) throw exc;
			return bReturn;
		}

		/// <summary>
		/// Deletes an FtpSettingsData object.
		/// </summary>
		/// <param name="id">Database id of FtpSettingsData object</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [ftpSettings] WHERE [id] = ?");
		}
	}
}
