/*
 * Stores and loads self-service email settings in the [SelfServiceEmailSettings] table over ODBC:
 * SMTP server, port and credentials, plus the subject and body texts for request and authoriser
 * messages. mapData reads a row by column name into a SelfServiceEmailSettingsData, and its
 * command overload fills the eight non-key parameters for both insert and update. None of these
 * methods catch exceptions; try/finally only closes readers and connections, so database errors
 * reach the caller.
 */
namespace Calrinix.Ado.SelfService
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;

    using Calrinix.Data;
    using Calrinix.Data.SelfService;
	using Calrinix.Data.Interfaces.SelfService;
    
    public class SelfServiceEmailSettingsManagerAdoOdbc : AdoOdbc, ISelfServiceEmailSettingsManagerAdo
	{
		protected string SELECT_SELFSERVICEEMAILSETTINGS_SQL = "SELECT * FROM [SelfServiceEmailSettings] WHERE [id] = ?";
		protected string SELECT_SELFSERVICEEMAILSETTINGS_LIST_SQL = "SELECT * FROM [SelfServiceEmailSettings]";
        /// <summary>
        /// Starts with a space because it is appended to the list SELECT.
        /// </summary>
        protected string DEFAULT_ORDER_SQL = " ORDER BY [id]";
		/// <summary>
		/// The eight setting markers come first and [id] comes last; update adds its parameters in
		/// this order.
		/// </summary>
		protected string UPDATE_SELFSERVICEEMAILSETTINGS_SQL = "UPDATE [SelfServiceEmailSettings] SET [smtpServer]=?, [smtpPort]=?, [subjectRequest]=?, [bodyHolidayRequest]=?, [subjectAuthoriser]=?, [bodyAuthoriser]=?, [SMTPUsername]=?, [SMTPPassword]=? WHERE [id] = ?";
		/// <summary>
		/// [id] is the first column, so save adds the id parameter before mapData adds the rest.
		/// </summary>
		protected string INSERT_SELFSERVICEEMAILSETTINGS_SQL = "INSERT INTO [SelfServiceEmailSettings] ([id], [smtpServer], [smtpPort], [subjectRequest], [bodyHolidayRequest], [subjectAuthoriser], [bodyAuthoriser], [SMTPUsername], [SMTPPassword]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";

        /// <summary>
        /// Columns are looked up by name, so their position in the table does not matter. A NULL id
        /// becomes 0 and every NULL text column becomes String.Empty; smtpPort is kept as text.
        /// </summary>
        protected SelfServiceEmailSettingsData mapData(OdbcDataReader reader)
        {
         		return new SelfServiceEmailSettingsData()
            {
				ID = (reader["id"] == DBNull.Value) ? 0 : Convert.ToInt32(reader["id"]),
				SmtpServer = (reader["smtpServer"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["smtpServer"]),
				SmtpPort = (reader["smtpPort"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["smtpPort"]),
				SubjectRequest = (reader["subjectRequest"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["subjectRequest"]),
				BodyHolidayRequest = (reader["bodyHolidayRequest"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["bodyHolidayRequest"]),
				SubjectAuthoriser = (reader["subjectAuthoriser"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["subjectAuthoriser"]),
				BodyAuthoriser = (reader["bodyAuthoriser"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["bodyAuthoriser"]),
				SMTPUsername = (reader["SMTPUsername"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["SMTPUsername"]),
				SMTPPassword = (reader["SMTPPassword"] == DBNull.Value) ? String.Empty : Convert.ToString(reader["SMTPPassword"])
            };
        }

        /// <summary>
        /// Adds the eight values in the order shared by the SET list and by the INSERT columns
        /// after [id]. ODBC binds them by position, not by the names given here.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, SelfServiceEmailSettingsData data)
        {
            cmd.Parameters.Add("smtpServer", OdbcType.VarChar).Value = data.SmtpServer;
			cmd.Parameters.Add("smtpPort", OdbcType.VarChar).Value = data.SmtpPort;
			cmd.Parameters.Add("subjectRequest", OdbcType.VarChar).Value = data.SubjectRequest;
			cmd.Parameters.Add("bodyHolidayRequest", OdbcType.VarChar).Value = data.BodyHolidayRequest;
			cmd.Parameters.Add("subjectAuthoriser", OdbcType.VarChar).Value = data.SubjectAuthoriser;
			cmd.Parameters.Add("bodyAuthoriser", OdbcType.VarChar).Value = data.BodyAuthoriser;
			cmd.Parameters.Add("SMTPUsername", OdbcType.VarChar).Value = data.SMTPUsername;
			cmd.Parameters.Add("SMTPPassword", OdbcType.VarChar).Value = data.SMTPPassword;
        }

        #region ISelfServiceEmailSettingsAdo Members

		public SelfServiceEmailSettingsData getSelfServiceEmailSettingsDetails(long id)
		{
			SelfServiceEmailSettingsData result = null;
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = SELECT_SELFSERVICEEMAILSETTINGS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				// CloseConnection means closing the reader in finally also closes the connection.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				// Only the first row is used. With no match the result stays null.
				if (reader.Read())
				{
					result = this.mapData(reader);
				}
			}
			finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return result;
		}
		
		/// <summary>
		/// Maps every row the command returns. An empty table gives an empty list.
		/// </summary>
		private List<SelfServiceEmailSettingsData> getList(OdbcCommand cmd)
        {
            List<SelfServiceEmailSettingsData> result = new List<SelfServiceEmailSettingsData>();
            OdbcDataReader reader = null;

            try
            {
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    result.Add(this.mapData(reader));
                }
            }
			finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return result;
        }
		
		public List<SelfServiceEmailSettingsData> getSelfServiceEmailSettingsList()
		{
			List<SelfServiceEmailSettingsData> result = new List<SelfServiceEmailSettingsData>();
			OdbcCommand cmd = this.getCommand();
			// Rows are ordered by [id].
			cmd.CommandText = SELECT_SELFSERVICEEMAILSETTINGS_LIST_SQL + DEFAULT_ORDER_SQL;
			result = this.getList(cmd);
			return result;
		}

        public bool save(ref SelfServiceEmailSettingsData data)
        {
            bool result = false;
            
            OdbcCommand cmd = null;
			
            try
            {
                // The new ID is one past getMaxID's result, so 7 becomes 8. It is set on data
                // before the insert runs.
                long maxId = this.getMaxID("[SelfServiceEmailSettings]") + 1;
                cmd = this.getCommand();

                if (data != null)
                {
                    cmd.CommandText = INSERT_SELFSERVICEEMAILSETTINGS_SQL;
					data.setID(maxId);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = maxId;
                    this.mapData(ref cmd, data);

                    // The insert is committed only if ExecuteNonQuery returns without throwing.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    result = true;
                }
            }
			finally
            {
                // Runs whether or not the insert succeeded and closes the connection the command
                // was given.
                cmd.Connection.Close();
            }

            return result;
        }

        public bool update(SelfServiceEmailSettingsData data)
        {
            bool result = false;
            
            OdbcCommand cmd = null;
			
            try
            {
                cmd = this.getCommand();

                if (data != null)
                {
                    cmd.CommandText = UPDATE_SELFSERVICEEMAILSETTINGS_SQL;
                    this.mapData(ref cmd, data);
                    // Added last to match the final WHERE [id] = ? marker.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    result = true;
                }
            }
			finally
            {
                cmd.Connection.Close();
            }

            return result;
        }

        public bool delete(long id)
        {
		    // Hands this table's delete statement to the base class.
		    return base.delete(id, "DELETE FROM [SelfServiceEmailSettings] WHERE [id] = ?");
        }

        #endregion
    }
}
