/*
 * Reads, inserts and deletes employee details change requests in one ODBC table, storing the
 * requested employee fields as flat columns. save gets its new id from getMaxID and binds that id
 * first, then the employee fields through the parameter mapData, and runs the insert in its own
 * transaction. The reads share one reader-based mapData that rebuilds a request and its
 * EmployeeData from a row, and each read lets closing the reader close the connection. Read
 * failures are logged through Trace and give null, an empty list or a partial list, while save
 * closes the connection and then throws the failure again.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.Odbc;

using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;

namespace Calrinix.Ado
{
  	/// <summary>
		/// Employee Details Change Request class.
		/// This class manages the database communication for EmployeeDetailsChangeRequestData class.
		/// </summary>
		public class EmployeeDetailsChangeRequestManagerAdoOdbc : AdoOdbc, IEmployeeDetailsChangeRequestManagerAdo
		{
            /// <summary>
            /// The brackets quote the table name, and every statement in this class is built on
            /// this constant.
            /// </summary>
            private const string TABLE_NAME = "[employeeDetailsChangeRequest]";
		    private readonly string SELECT_EMPLOYEE_DETAILS_CHANGE_REQUEST_LIST_SQL = "SELECT * FROM " + TABLE_NAME;
            /// <summary>
            /// The 19 columns and 19 placeholders must stay in the same order as the parameters
            /// that save and mapData add, because ODBC binds ? markers by position, not by
            /// parameter name.
            /// </summary>
            private readonly string INSERT_EMPLOYEE_DETAILS_CHANGE_REQUEST_SQL = "INSERT INTO " + TABLE_NAME + 
                " (id, elasid, surname, forename, othernames, initials, knownas, titleid, gender, startdate, nationalinsurancenumber, dateofbirth, nationalityid, ethnicoriginid, religionid, maritalstatusid, disabled, passportnumber, visanumber)" +
                " VALUES (?,?,?,?, " +
                " ?,?,?,?,?, " +
                " ?,?,?,?,?, " +
                " ?,?,?,?,?)";
            private readonly string SELECT_EMPLOYEE_DETAILS_CHANGE_REQUEST_SQL = "SELECT * FROM " + TABLE_NAME + " WHERE id=?";

        #region Save

        /// <summary>
        /// This is the new save call which uses the ref object
        /// so that the calling method can use the returned object.
        /// </summary>
        /// <param name="request">The employee details change request object being saved.</param>
        /// <returns>A boolean indicating the result (true=success/false=failure).</returns>
		    public bool save(ref EmployeeDetailsChangeRequestData request)
		    {
		        bool ret = false;
            OdbcCommand cmd = null;
            Exception exception = null;
            try
            {
                // The id is computed before the null check and outside the transaction, so it is
                // worked out even when nothing is inserted; if getMaxID returns 41, the new row
                // gets 42.
                long newID = getMaxID(TABLE_NAME) + 1;

                cmd = getCommand();
                // A null request, or one without EmployeeDetails, inserts nothing and returns
                // false, and the connection is still closed in finally.
                if ((request != null) && (request.EmployeeDetails != null))
                {
                    cmd.CommandText = INSERT_EMPLOYEE_DETAILS_CHANGE_REQUEST_SQL;
                    // The id is written back onto the request, so after a successful save the
                    // caller holds the stored id.
                    request.setID(newID);
                    // This parameter must be added before mapData runs, since it fills the first
                    // placeholder.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = newID;

                    mapData(ref cmd, request);

                    // The transaction is started on the command's own connection and assigned to
                    // the command before executing, which OdbcCommand requires while a transaction
                    // is open on its connection.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and held so the connection can be closed first, and it is
                // thrown again after finally.
                Trace.WriteLine(ex.Message);
                exception = ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }

            if (exception != null) throw exception;
            return ret;
        }

        /// <summary>
        /// Adds the 18 employee parameters in the insert's column order after id; the names given
        /// here are labels only and play no part in binding.
        /// </summary>
        private void mapData(
            ref OdbcCommand cmd,
            EmployeeDetailsChangeRequestData request)
        {
            cmd.Parameters.Add("elasid", OdbcType.Int).Value = request.EmployeeDetails.getID();
            cmd.Parameters.Add("surname", OdbcType.VarChar).Value = request.EmployeeDetails.getSurname();
            cmd.Parameters.Add("forename", OdbcType.VarChar).Value = request.EmployeeDetails.getForename();
            cmd.Parameters.Add("otherNames", OdbcType.VarChar).Value = request.EmployeeDetails.getOtherNames();
            cmd.Parameters.Add("initials", OdbcType.VarChar).Value = request.EmployeeDetails.getInitials();
            cmd.Parameters.Add("knownAs", OdbcType.VarChar).Value = request.EmployeeDetails.getKnownAs();
            cmd.Parameters.Add("titleId", OdbcType.Int).Value = request.EmployeeDetails.getTitleID();
            cmd.Parameters.Add("gender", OdbcType.Bit).Value = request.EmployeeDetails.getGender();
            cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = request.EmployeeDetails.getStartDate();
            cmd.Parameters.Add("nationalInsuranceNumber", OdbcType.VarChar).Value = request.EmployeeDetails.getNationalInsuranceNumber();
            cmd.Parameters.Add("dateOfBirth", OdbcType.DateTime).Value = request.EmployeeDetails.getDateOfBirth();
            cmd.Parameters.Add("nationalityID", OdbcType.Int).Value = request.EmployeeDetails.getNationalityID();
            cmd.Parameters.Add("ethnicOriginID", OdbcType.Int).Value = request.EmployeeDetails.getEthnicOriginID();
            cmd.Parameters.Add("religionID", OdbcType.Int).Value = request.EmployeeDetails.getReligionID();
            cmd.Parameters.Add("maritalStatusID", OdbcType.Int).Value = request.EmployeeDetails.getMaritalStatusID();
            cmd.Parameters.Add("disabled", OdbcType.Bit).Value = request.EmployeeDetails.getDisabled();
            cmd.Parameters.Add("passportNumber", OdbcType.VarChar).Value = request.EmployeeDetails.getPassportNumber();
            cmd.Parameters.Add("visaNumber", OdbcType.VarChar).Value = request.EmployeeDetails.getVisaNumber();
        }
        #endregion

        #region Get

        /// <summary>
        /// Retrieves a employee details change request object from the database filtered by id.
        /// </summary>
        /// <param name="id">The id of the employee details change request being retrieved.</param>
        /// <returns>The employee details change request found or null.</returns>
		    public EmployeeDetailsChangeRequestData getEmployeeDetailsChangeRequest(long id)
		    {
		        // Stays null when no row matches or when any step throws.
		        EmployeeDetailsChangeRequestData data = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_EMPLOYEE_DETAILS_CHANGE_REQUEST_SQL;
                command.Parameters.Add("id", OdbcType.Int).Value = id;

                // With CloseConnection, closing the reader in finally also closes the connection
                // that getCommand supplied.
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                {
                    // Only the first row is mapped, so any further rows with the same id are
                    // ignored.
                    data = mapData(reader);
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
            }

            return data;
        }

        /// <summary>
        /// Retrieves a List of all employee details change request objects from the database.
        /// </summary>
        /// <returns>A List of employee details change requests found.</returns>
		    public List<EmployeeDetailsChangeRequestData> getEmployeeDetailsChangeRequestList()
		    {
		        List<EmployeeDetailsChangeRequestData> list = new List<EmployeeDetailsChangeRequestData>();

            try
            {
                OdbcCommand cmd = getCommand();
                // Rows come back in ascending id order.
                cmd.CommandText = SELECT_EMPLOYEE_DETAILS_CHANGE_REQUEST_LIST_SQL + " ORDER BY [id]";

                // getList catches its own errors, so this catch only sees failures while the
                // command is being built.
                list = getList(cmd);
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }

            return list;
		    }

		    /// <summary>
		    /// Maps every row the command returns; if reading throws, the rows gathered so far are
		    /// returned and the error is only logged.
		    /// </summary>
		    private List<EmployeeDetailsChangeRequestData> getList(OdbcCommand cmd)
		    {
		        List<EmployeeDetailsChangeRequestData> results = new List<EmployeeDetailsChangeRequestData>();
            OdbcDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    results.Add(mapData(reader));
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return results;
        }

        /// <summary>
        /// Column positions are looked up by name for each row, and these lookups sit outside the
        /// try, so a missing column throws out to the caller's catch instead of giving a partly
        /// filled object.
        /// </summary>
        protected EmployeeDetailsChangeRequestData mapData(OdbcDataReader reader)
        {
            EmployeeDetailsChangeRequestData data = new EmployeeDetailsChangeRequestData();
            data.EmployeeDetails = new EmployeeData();
            int elasidOrdinal = reader.GetOrdinal("elasid");
            int surnameOrdinal = reader.GetOrdinal("surname");
            int forenameOrdinal = reader.GetOrdinal("forename");
            int otherNamesOrdinal = reader.GetOrdinal("otherNames");
            int initialsOrdinal = reader.GetOrdinal("initials");
            int knownAsOrdinal = reader.GetOrdinal("knownAs");
            int titleIDOrdinal = reader.GetOrdinal("titleId");
            int genderOrdinal = reader.GetOrdinal("gender");
            int startDateOrdinal = reader.GetOrdinal("startdate");
            int nationalInsuranceNumberOrdinal = reader.GetOrdinal("nationalInsuranceNumber");
            int dateOfBirthOrdinal = reader.GetOrdinal("dateOfBirth");
            int nationalityIDOrdinal = reader.GetOrdinal("nationalityId");
            int ethnicOriginIDOrdinal = reader.GetOrdinal("ethnicOriginId");
            int religionIDOrdinal = reader.GetOrdinal("religionId");
            int maritalStatusIDOrdinal = reader.GetOrdinal("maritalStatusId");
            int disabledOrdinal = reader.GetOrdinal("disabled");
            int passportNumberOrdinal = reader.GetOrdinal("passportNumber");
            int visaNumberOrdinal = reader.GetOrdinal("visaNumber");

            try
            {
                // The request id is read by position from column 0, so id must remain the table's
                // first column.
                data.setID(reader.GetInt64(0));
                data.EmployeeDetails.setID(reader.GetInt64(elasidOrdinal));
                // Null text columns become empty strings, and a null titleId becomes 0.
                data.EmployeeDetails.setSurname(reader.IsDBNull(surnameOrdinal) ? "" : reader.GetString(surnameOrdinal));
                data.EmployeeDetails.setForename(reader.IsDBNull(forenameOrdinal) ? "" : reader.GetString(forenameOrdinal));
                data.EmployeeDetails.setOtherNames(reader.IsDBNull(otherNamesOrdinal) ? "" : reader.GetString(otherNamesOrdinal));
                data.EmployeeDetails.setInitials(reader.IsDBNull(initialsOrdinal) ? "" : reader.GetString(initialsOrdinal));
                data.EmployeeDetails.setKnownAs(reader.IsDBNull(knownAsOrdinal) ? "" : reader.GetString(knownAsOrdinal));
                data.EmployeeDetails.setTitleID(reader.IsDBNull(titleIDOrdinal) ? 0 : reader.GetInt32(titleIDOrdinal));
                // The || short-circuits, so a null gender gives true without the column being
                // read; otherwise the stored bit is used.
                data.EmployeeDetails.setGender(reader.IsDBNull(genderOrdinal) || reader.GetBoolean(genderOrdinal));
                // A null date is replaced with the result of the MSAccessMinValue helper rather
                // than being left at default(DateTime).
                data.EmployeeDetails.setStartDate(reader.IsDBNull(startDateOrdinal) ? DateTimeExtensions.MSAccessMinValue(default(DateTime)) : reader.GetDateTime(startDateOrdinal));
                data.EmployeeDetails.setNationalInsuranceNumber(reader.IsDBNull(nationalInsuranceNumberOrdinal) ? "" : reader.GetString(nationalInsuranceNumberOrdinal));
                data.EmployeeDetails.setDateOfBirth(reader.IsDBNull(dateOfBirthOrdinal) ? DateTimeExtensions.MSAccessMinValue(default(DateTime)) : reader.GetDateTime(dateOfBirthOrdinal));
                // The four lookup ids and disabled are read with no null check. A null in any of
                // them throws, the catch logs it, and the object is returned with that field and
                // all later ones left at their defaults. For example, a null religionId also
                // leaves marital status, disabled, passport and visa unset.
                data.EmployeeDetails.setNationalityID(reader.GetInt64(nationalityIDOrdinal));
                data.EmployeeDetails.setEthnicOriginID(reader.GetInt64(ethnicOriginIDOrdinal));
                data.EmployeeDetails.setReligionID(reader.GetInt64(religionIDOrdinal));
                data.EmployeeDetails.setMaritalStatusID(reader.GetInt64(maritalStatusIDOrdinal));
                data.EmployeeDetails.setDisabled(reader.GetBoolean(disabledOrdinal));
                data.EmployeeDetails.setPassportNumber(reader.IsDBNull(passportNumberOrdinal) ? "" : reader.GetString(passportNumberOrdinal));
                data.EmployeeDetails.setVisaNumber(reader.IsDBNull(visaNumberOrdinal) ? "" : reader.GetString(visaNumberOrdinal));
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }

            return data;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes the given employee details change requests record.
        /// </summary>
        /// <param name="id">The id of the employee details change requests being deleted.</param>
        /// <returns>A boolean value indicating the success of the delete function (true = success/false = failure).</returns>
		    public bool delete(long id)
		    {
		        // Passes this statement to the base delete, whose single placeholder takes the id.
		        return delete(id, "DELETE FROM " + TABLE_NAME + " WHERE [id] = ?");
        }
        #endregion
    }
}
