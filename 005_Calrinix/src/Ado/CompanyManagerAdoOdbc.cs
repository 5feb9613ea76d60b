/*
 * Reads and writes company rows over ODBC, and each method takes a fresh command from the AdoOdbc
 * base through getCommand. The two mapData overloads convert between a CompanyData object and a
 * row. One copies a reader row into a new object, and the other appends command parameters in the
 * column order the INSERT and UPDATE texts expect. Retrieval and the uniqueness check trace and
 * swallow errors, returning null, a partial or empty list, or false. Save and update close the
 * connection first and then rethrow, and delete is handed to the base class with this class's
 * DELETE text.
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
	/// Summary description for CompanyManagerAdoOdbc.
	/// </summary>
	public class CompanyManagerAdoOdbc : AdoOdbc, ICompanyManagerAdo
	{
        /// <summary>
        /// Every statement uses ODBC positional "?" markers, so values bind in the order parameters
        /// are added, and the names passed to Parameters.Add play no part in matching.
        /// </summary>
        protected string SELECT_COMPANY_SQL						= "SELECT * FROM [" + CompanyManagerData.TableName + "] WHERE [id] = ?";
        /// <summary>
        /// The "[id] &lt;&gt; ?" term counts only other rows with the same name, so a record being
        /// edited does not clash with itself.
        /// </summary>
        protected string SELECT_UNIQUE_COMPANY_SQL				= "SELECT COUNT(*) FROM [" + CompanyManagerData.TableName + "] WHERE [name] = ? AND [id] <> ?";
        protected string SELECT_COMPANY_LIST_SQL                = "SELECT * FROM [" + CompanyManagerData.TableName + "]";
		/// <summary>
		/// There are twenty-six SET markers and then the WHERE marker, 27 in all, so update must
		/// add the id parameter after the mapData columns to line up with this text.
		/// </summary>
		protected string UPDATE_COMPANY_SQL						= "UPDATE [" + CompanyManagerData.TableName + "] SET [name] = ?, [address1] = ?, [address2] = ?, [address3] = ?, [address4] = ?, [postcode] = ?, [telephone] = ?, [fax] = ?, [email] = ?, [www] = ?, [sagePayrollDatabaseLocation] = ?, [sageUsername] = ?, [sagePassword] = ?, [payrollLinkEnabled] = ?, [autoGenerationOfNINumbers] = ?, [transferOnShutdown] = ?, [transferEmployees] = ?, [transferAbsences] = ?, [sagePayrollTransferInProgress] = ?, [installedSagePayrollVersion] = ?, [paysdoFileName] = ?, [paysdoUIFileName] = ?, [customMaxEmployees] = ?, [absenceEventsEnabled] = ?, [absenceEventsDownloadsEnabled] = ?, [autoupdatestate] = ? WHERE [id] = ?";
		/// <summary>
		/// There are twenty-seven markers with [id] first, so save adds the id parameter before
		/// calling mapData, which supplies the remaining 26 in column order.
		/// </summary>
		protected string INSERT_COMPANY_SQL						= "INSERT INTO [" + CompanyManagerData.TableName + "] ([id], [name], [address1], [address2], [address3], [address4], [postcode], [telephone], [fax], [email], [www], [sagePayrollDatabaseLocation], [sageUsername], [sagePassword], [payrollLinkEnabled], [autoGenerationOfNINumbers], [transferOnShutdown], [transferEmployees], [transferAbsences], [sagePayrollTransferInProgress], [installedSagePayrollVersion], [paysdoFileName], [paysdoUIFileName], [customMaxEmployees], [absenceEventsEnabled], [absenceEventsDownloadsEnabled], [autoupdatestate]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
		protected string DELETE_COMPANY_SQL						= "DELETE FROM [" + CompanyManagerData.TableName + "] WHERE [id] = ?";
        
        public CompanyManagerAdoOdbc()
		{
		}

		//##################################################
		//#
		//#			mapping functions
		//#
		//##################################################
		protected CompanyData mapData(OdbcDataReader reader)
		{
			// Builds a CompanyData from the reader's current row, so the caller must already have
			// advanced the reader with Read. NULL text columns become empty strings, NULL flags
			// become false and NULL numbers become 0.
			CompanyData tmp				= new CompanyData();

			// If a column is missing or fails its cast, the message is traced and the object is
			// still returned. Fields set before the failure keep their values, and later fields
			// stay at whatever CompanyData starts with.
			try
			{
				// The id has no NULL check, so a NULL id throws here and the object comes back
				// with no fields read.
				tmp.setID					(Convert.ToInt32(reader["id"]));
				tmp.setName					(reader["name"] == System.DBNull.Value ? "" : (string)reader["name"]);
				tmp.setAddress1				(reader["address1"] == System.DBNull.Value ? "" : (string)reader["address1"]);
				tmp.setAddress2				(reader["address2"] == System.DBNull.Value ? "" : (string)reader["address2"]);
				tmp.setAddress3				(reader["address3"] == System.DBNull.Value ? "" : (string)reader["address3"]);
				tmp.setAddress4				(reader["address4"] == System.DBNull.Value ? "" : (string)reader["address4"]);
				tmp.setPostcode				(reader["postcode"] == System.DBNull.Value ? "" : (string)reader["postcode"]);
				tmp.setTelephone			(reader["telephone"] == System.DBNull.Value ? "" : (string)reader["telephone"]);
				tmp.setFax					(reader["fax"] == System.DBNull.Value ? "" : (string)reader["fax"]);
				tmp.setEmail				(reader["email"] == System.DBNull.Value ? "" : (string)reader["email"]);
				tmp.setWWW					(reader["www"] == System.DBNull.Value ? "" : (string)reader["www"]);

                tmp.setSagePayrollDatabaseLocation(reader["sagePayrollDatabaseLocation"] == System.DBNull.Value ? "" : (string)reader["sagePayrollDatabaseLocation"]);
                tmp.setSageUsername(reader["sageUsername"] == System.DBNull.Value ? "" : (string)reader["sageUsername"]);
                tmp.setSagePassword(reader["sagePassword"] == System.DBNull.Value ? "" : (string)reader["sagePassword"]);
                // The && short-circuits, so the bool cast runs only on a non-NULL value; a NULL
                // gives false without casting.
                tmp.setPayrollLinkEnabled((reader["payrollLinkEnabled"] != DBNull.Value && (bool)reader["payrollLinkEnabled"]));
                tmp.setAutoGenerationOfNINumbers((reader["autoGenerationOfNINumbers"] != System.DBNull.Value && (bool)reader["autoGenerationOfNINumbers"]));
                tmp.setTransferOnShutdown((reader["transferOnShutdown"] != System.DBNull.Value && (bool)reader["transferOnShutdown"]));
                tmp.setTransferEmployees(reader["transferEmployees"] != System.DBNull.Value && (bool)reader["transferEmployees"]);
                tmp.setTransferAbsences((reader["transferAbsences"] != System.DBNull.Value && (bool)reader["transferAbsences"]));
                tmp.setSagePayrollTransferInProgress((reader["sagePayrollTransferInProgress"] != System.DBNull.Value && (bool)reader["sagePayrollTransferInProgress"]));
                tmp.setInstalledSagePayrollVersion(reader["installedSagePayrollVersion"] == System.DBNull.Value ? "" : (string)reader["installedSagePayrollVersion"]);
                tmp.setPaySDOFileName(reader["paysdoFileName"] == System.DBNull.Value ? "" : (string)reader["paysdoFileName"]);
                tmp.setPaySDOUIFilename(reader["paysdoUIFileName"] == System.DBNull.Value ? "" : (string)reader["paysdoUIFileName"]);
                // Convert.ToInt32 is used here instead of a direct cast, so any integer width the
                // driver returns for this column is accepted.
                tmp.setCustomMaxEmployees(reader["customMaxEmployees"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(reader["customMaxEmployees"]));
                tmp.setAbsenceEventsEnabled((reader["absenceEventsEnabled"] != System.DBNull.Value && (bool)reader["absenceEventsEnabled"]));
                tmp.setAbsenceEventsDownloadsEnabled((reader["absenceEventsDownloadsEnabled"] != System.DBNull.Value && (bool)reader["absenceEventsDownloadsEnabled"]));
                tmp.setAutoUpdateState(reader["autoupdatestate"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(reader["autoupdatestate"]));
			}
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
			}

			return tmp;
		}

		/// <summary>
		/// Appends 26 parameters, from name through autoupdatestate, in the same order as the
		/// column lists of INSERT_COMPANY_SQL and UPDATE_COMPANY_SQL. Adding, removing or
		/// reordering a line here shifts every later value into the wrong column. The id is left to
		/// the caller so each statement can place it where its text needs it.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, CompanyData data)
		{
			cmd.Parameters.Add("name", OdbcType.VarChar).Value							= data.getName();
			cmd.Parameters.Add("address1", OdbcType.VarChar).Value						= data.getAddress1();
			cmd.Parameters.Add("address2", OdbcType.VarChar).Value						= data.getAddress2();
			cmd.Parameters.Add("address3", OdbcType.VarChar).Value						= data.getAddress3();
			cmd.Parameters.Add("address4", OdbcType.VarChar).Value						= data.getAddress4();
			cmd.Parameters.Add("postcode", OdbcType.VarChar).Value						= data.getPostcode();
			cmd.Parameters.Add("telephone", OdbcType.VarChar).Value						= data.getTelephone();
			cmd.Parameters.Add("fax", OdbcType.VarChar).Value							= data.getFax();
			cmd.Parameters.Add("email", OdbcType.VarChar).Value							= data.getEmail();
			cmd.Parameters.Add("www", OdbcType.VarChar).Value							= data.getWWW();
			cmd.Parameters.Add("sagePayrollDatabaseLocation", OdbcType.VarChar).Value	= data.getSagePayrollDatabaseLocation();
            cmd.Parameters.Add("sageUsername", OdbcType.VarChar).Value                  = data.getSageUsername();
            cmd.Parameters.Add("sagePassword", OdbcType.VarChar).Value  				= data.getSagePassword();
            cmd.Parameters.Add("payrollLinkEnabled", OdbcType.Bit).Value				= data.getPayrollLinkEnabled();
            cmd.Parameters.Add("autoGenerationOfNINumbers", OdbcType.Bit).Value			= data.getAutoGenerationOfNINumbers();
            cmd.Parameters.Add("transferOnShutdown", OdbcType.Bit).Value                = data.getTransferOnShutdown();
            cmd.Parameters.Add("transferEmployees", OdbcType.Bit).Value                 = data.getTransferEmployees();
            cmd.Parameters.Add("transferAbsences", OdbcType.Bit).Value                  = data.getTransferAbsences();
            cmd.Parameters.Add("sagePayrollTransferInProgress", OdbcType.Bit).Value     = data.getSagePayrollTransferInProgress();
            cmd.Parameters.Add("installedSagePayrollVersion", OdbcType.VarChar).Value   = data.getInstalledSagePayrollVersion();
            cmd.Parameters.Add("paysdoFileName", OdbcType.VarChar).Value                = data.getPaySDOFileName();
            cmd.Parameters.Add("paysdoUIFileName", OdbcType.VarChar).Value              = data.getPaySDOUIFilename();
            cmd.Parameters.Add("customMaxEmployees", OdbcType.Int).Value                = data.getCustomMaxEmployees();
            cmd.Parameters.Add("absenceEventsEnabled", OdbcType.Bit).Value              = data.getAbsenceEventsEnabled();
            cmd.Parameters.Add("absenceEventsDownloadsEnabled", OdbcType.Bit).Value     = data.getAbsenceEventsDownloadsEnabled();
            cmd.Parameters.Add("autoupdatestate", OdbcType.Int).Value                   = data.getAutoUpdateState();
        }

		//##################################################
		//#
		//#			standard retrieval functions
		//#
		//##################################################
		public CompanyData getCompany(long id)
		{
			// Stays null when no row matches the id or the query fails, so callers must check for
			// null.
			CompanyData data				= null;
			OdbcDataReader reader			= null;

			try
			{
				OdbcCommand cmd				= getCommand();
				cmd.CommandText				= SELECT_COMPANY_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				// CloseConnection ties the connection's lifetime to the reader, so closing the
				// reader in finally also closes the connection getCommand opened.
				reader						= cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				// Only the first matching row is read.
				if (reader.Read()) { data = mapData(reader); }
			}
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
			}
			finally
			{
				// The reader is null only if the command failed before it executed.
				if (reader != null) { reader.Close(); }
			}

			return data;
		}

		public ArrayList getCompanyList()
		{
			// The list is created up front, so the method never returns null. A failure before the
			// first row gives an empty list, and a failure part way through keeps the rows mapped
			// so far. The query has no ORDER BY, so rows come back in whatever order the database
			// returns them.
			ArrayList list							= new ArrayList();
			OdbcDataReader reader					= null;

			try
			{
				OdbcCommand cmd						= getCommand();
				cmd.CommandText						= SELECT_COMPANY_LIST_SQL;
				reader								= cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				while (reader.Read())
				{
					list.Add(mapData(reader));
				}
			}
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
			}
			finally
			{
				if (reader != null) { reader.Close(); }
			}

			return list;
		}

		//##################################################
		//#
		//#			validation functions
		//#
		//##################################################
		public bool isCompanyUnique(string name, long id)
		{
			// True only when no other company (its own id excluded) has this name. Any error gives
			// false. The name is bound as given.
			bool isUnique									= false;
			OdbcDataReader reader							= null;

			try
			{
				OdbcCommand cmd								= getCommand();
				cmd.CommandText								= SELECT_UNIQUE_COMPANY_SQL;
				cmd.Parameters.Add("name", OdbcType.VarChar).Value = name;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				reader										= cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				// With no match, COUNT(*) returns one row holding 0, which is the unique case; any
				// other count, or no row at all, leaves the result false.
				if ((reader.Read()) && (reader.GetInt32(0) == 0)) { isUnique = true; }
			}
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
			}
			finally
			{
				if (reader != null) { reader.Close(); }
			}

			return isUnique;
		}

		//##################################################
		//#
		//#			standard manipulation functions
		//#
		//##################################################
		public bool save(ref CompanyData data)
		{
			// Inserts data as a new row and writes the new id back into it with setID, so the
			// caller sees the assigned id. It returns false without inserting when data is null.
			bool success								= false;
			OdbcCommand cmd								= null;
			Exception exception							= null;

			try
			{
				// The new id is one more than the current maximum; for example, a table whose
				// highest id is 7 gives 8. This is computed before the null check, so it runs even
				// when nothing is inserted.
				long id									= getMaxID(CompanyManagerData.TableName) + 1;
				cmd										= getCommand();

				if (data != null)
				{
					cmd.CommandText						= INSERT_COMPANY_SQL;
					data.setID(id);
					// Added before mapData so it binds to the first marker, [id].
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);

					// The insert runs inside a transaction begun on the command's own connection
					// and is committed straight after.
					cmd.Transaction						= cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					success								= true;
				}
			}  
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
				// The exception is held here instead of being rethrown, so the finally block
				// closes the connection first. It is rethrown at the end, which means a failed
				// insert reaches the caller instead of returning false.
				exception								= lex;
			}
			finally
			{
				// cmd is null only if getMaxID or getCommand threw before a command existed.
				if (cmd != null)
					cmd.Connection.Close();
			}

			if (exception != null) { throw exception; }
			return success;
		}

		public bool update(CompanyData data)
		{
			// Rewrites all 26 data columns of the row whose id equals data.getID(). It returns
			// false only when data is null, and errors propagate to the caller the same way as in
			// save.
			bool success								= false;
			OdbcCommand cmd								= null;
			Exception exception							= null;

			try
			{
				cmd										= getCommand();

				if (data != null)
				{
					cmd.CommandText						= UPDATE_COMPANY_SQL;
					mapData(ref cmd, data);

					// Must come after mapData, because it binds to the final marker in WHERE [id]
					// = ?.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction						= cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
 
					success								= true;
				}
			}
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
				exception								= lex;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			if (exception != null) { throw exception; }
			return success;
		}

		public bool delete(long id)
		{
			// Delegates to the base class delete, passing the id and this class's DELETE
			// statement.
			return delete(id, DELETE_COMPANY_SQL);
		}
    }
}
