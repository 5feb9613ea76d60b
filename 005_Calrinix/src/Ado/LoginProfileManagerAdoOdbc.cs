/*
 * Reads and writes the [loginProfile] table over ODBC, mapping rows into LoginProfileData by
 * column position and LoginProfileData into positional command parameters. Each method takes its
 * command from the base class's getCommand, and readers use CommandBehavior.CloseConnection so
 * that closing them releases the connection. Reads trace failures and return null, false or the
 * profiles read so far, while save and update trace and rethrow after closing the connection.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;
using System.Windows.Forms;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado {
	public class LoginProfileManagerAdoOdbc : AdoOdbc, ILoginProfileManagerAdo {

		protected string SELECT_LOGIN_PROFILE_SQL =
		"SELECT * FROM [loginProfile] WHERE [id] = ?";

        /// <summary>
        /// Joins through [login] to find the profile assigned to a given user id; TOP 1 keeps only
        /// the first joined row.
        /// </summary>
        protected string SELECT_LOGIN_PROFILE_USER_SQL =
        "SELECT TOP 1 [loginProfile].* FROM [loginProfile] INNER JOIN [login] ON [loginProfile].[id] = [login].[loginProfileID] WHERE [login].[userID] = ?";

		protected string SELECT_LOGIN_PROFILE_LIST_SQL =
		"SELECT * FROM [loginProfile]";

		/// <summary>
		/// mapData(ref, data) supplies the nine SET values in this order, and update appends the id
		/// for the WHERE clause.
		/// </summary>
		protected string UPDATE_LOGIN_PROFILE_SQL = 
		"UPDATE [loginProfile] SET [profileName] = ?, [attendance] = ?, [reports] = ?, [systemMaintenance] = ?, [newEmployee] = ?, [employeeDetails] = ?, [readOnlyEmployee] = ?, [deleteEmployee] = ?, [configureSageLink] = ? WHERE [id] = ?";

		protected string INSERT_LOGIN_PROFILE_SQL = 
		"INSERT INTO [loginProfile] ([id], [profileName], [attendance], [reports], [systemMaintenance], [newEmployee], [employeeDetails], [readOnlyEmployee], [deleteEmployee], [configureSageLink]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
	
		public LoginProfileManagerAdoOdbc() { }

		/// <summary>
		/// Reads columns by ordinal, so it depends on SELECT * and [loginProfile].* returning id,
		/// profileName and the eight flags in positions 0 to 9. A failure on any column is traced,
		/// and the partly filled object is still returned.
		/// </summary>
		protected Calrinix.Data.LoginProfileData mapData(OdbcDataReader reader) {
			Calrinix.Data.LoginProfileData data = new Calrinix.Data.LoginProfileData();
			try {
				data.setID(reader.GetInt64(0));
				data.setProfileName((reader.IsDBNull(1) ? string.Empty : reader.GetString(1)));
				data.setAttendance(reader.GetBoolean(2));
				data.setReports(reader.GetBoolean(3));
				data.setSystemMaintenance(reader.GetBoolean(4));
				data.setNewEmployee(reader.GetBoolean(5));
				data.setEmployeeDetails(reader.GetBoolean(6));
				data.setReadOnlyEmployee(reader.GetBoolean(7));
				data.setDeleteEmployee(reader.GetBoolean(8));
				// A NULL in column 9 is read as false; GetBoolean is called only when a value is
				// present.
				data.setConfigureSageLink(reader[9] != DBNull.Value && reader.GetBoolean(9));
			} catch (Exception e) { Trace.WriteLine(e.Message); }
			return data;
		}

        /// <summary>
        /// Adds profileName and the eight flags in the column order of both statements. ODBC binds
        /// placeholders by position, so the order of these calls must match the SQL.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, Calrinix.Data.LoginProfileData data)
        {
            cmd.Parameters.Add("profileName", OdbcType.VarChar).Value = data.getProfileName();
            cmd.Parameters.Add("attendance", OdbcType.Bit).Value = data.getAttendance();
            cmd.Parameters.Add("reports", OdbcType.Bit).Value = data.getReports();
            cmd.Parameters.Add("systemMaintenance", OdbcType.Bit).Value = data.getSystemMaintenance();
            cmd.Parameters.Add("newEmployee", OdbcType.Bit).Value = data.getNewEmployee();
            cmd.Parameters.Add("employeeDetails", OdbcType.Bit).Value = data.getEmployeeDetails();
            cmd.Parameters.Add("readOnlyEmployee", OdbcType.Bit).Value = data.getReadOnlyEmployee();
            cmd.Parameters.Add("deleteEmployee", OdbcType.Bit).Value = data.getDeleteEmployee();
            cmd.Parameters.Add("configureSageLink", OdbcType.Bit).Value = data.getConfigureSageLink();
        }

        public Calrinix.Data.LoginProfileData getLoginProfile(long id)
        {
            Calrinix.Data.LoginProfileData theProfile = null;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_LOGIN_PROFILE_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read()) {
                    theProfile = this.mapData(reader);
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null)
                    reader.Close();
            }
            
            return theProfile;
        }

        /// <summary>
        /// ODBC does not use the parameter's name; its value is the user id compared against
        /// [login].[userID]. Returns null when the user has no login or the login's profile id
        /// matches no profile.
        /// </summary>
        public Calrinix.Data.LoginProfileData getLoginProfile(string user)
        {
            Calrinix.Data.LoginProfileData theProfile = null;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_LOGIN_PROFILE_USER_SQL;
                cmd.Parameters.Add("profileName", OdbcType.VarChar).Value = user;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read()) {
                    theProfile = this.mapData(reader);
                } 
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null)
                    reader.Close();
            }
            return theProfile;
        }

		/// <summary>
		/// Maps every profile row in table order; a failure partway returns the profiles read so
		/// far.
		/// </summary>
		public ArrayList getLoginProfileList()
        {
            ArrayList profiles = new ArrayList();
			OdbcDataReader reader = null;
			try {
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_LOGIN_PROFILE_LIST_SQL;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				while (reader.Read()) {
					profiles.Add(this.mapData(reader));
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			} finally {
				if (reader != null) reader.Close();
			}
			return profiles;
		}

		/// <returns>
		/// True if profile is being used by at least one login user
		/// </returns>
		/// <param name="id">loginProfile.id</param>
		public bool isProfileBeingUsed(long id) {
			// Starting at -1 makes a failed query or a missing row report false, the same as a
			// count of zero.
			int theTotal = (-1);
			OdbcDataReader theDataReader = null;
			try {
				// get data
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = "SELECT COUNT(*) AS cnt FROM [login] WHERE [loginProfileID] = ?";
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				theDataReader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				if (theDataReader.Read()) {
					theTotal = theDataReader.GetInt32(0);
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			} finally {
				if (null != theDataReader)
					theDataReader.Close();
			}
			return (0 <  theTotal);
		}

		/// <summary>
		/// The new id is one above getMaxID for [loginProfile] and is written into data before the
		/// insert, so it stays set if the insert fails. Null data inserts nothing and returns
		/// false.
		/// </summary>
		public bool save(ref Calrinix.Data.LoginProfileData data) {
			bool ret = false;
			OdbcCommand cmd = null;
			Exception saveException = null;
			try {
				long newIDvalue = this.getMaxID("[loginProfile]") + 1;
				cmd = this.getCommand();
				if (data != null) {
					cmd.CommandText = INSERT_LOGIN_PROFILE_SQL;
					// set new id
					data.setID(newIDvalue);
					// add parameters
					cmd.Parameters.Add("id", OdbcType.Int).Value = newIDvalue;
					// The id is added before mapData because it fills the first INSERT
					// placeholder.
					this.mapData(ref cmd, data);
					// use transaction
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					ret = true;
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
				saveException = e;
			} finally {
				cmd.Connection.Close();
			}
			if (saveException != null) {
				throw saveException;
			}
			return ret;
		}

		/// <summary>
		/// Overwrites every column but id for the row with data.getID(); null data returns false
		/// without executing.
		/// </summary>
		public bool update(Calrinix.Data.LoginProfileData data) {
			bool ret = false;
			OdbcCommand cmd = null;
			Exception saveException = null;
			try {
				cmd = this.getCommand();
				if (data != null) {
					cmd.CommandText = UPDATE_LOGIN_PROFILE_SQL;
                    this.mapData(ref cmd, data);
					// add id
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					// use transaction
					cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    
					cmd.Transaction.Commit();
					ret = true;
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
				saveException = e;
			} finally {
				cmd.Connection.Close();
			}
			if (saveException != null) {
				throw saveException;
			}
			return ret;
		}

		/// <summary>
		/// Hands the id and this single-placeholder statement to the base class's delete overload.
		/// </summary>
		public bool delete(long id) {
			return this.delete(id, "DELETE FROM [loginProfile] WHERE [id] = ?");
		}

	}
}
