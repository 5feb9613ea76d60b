/*
 * Reads, searches, counts and writes employee rows over ODBC. Each result row becomes an
 * EmployeeData object, and each EmployeeData becomes positional command parameters. Most list
 * queries come from getSearchSQL, whose text always contains a WHERE clause with a security-level
 * test and optional leaver, job, department and location conditions, so callers can append further
 * AND terms, a ? marker or an ORDER BY. Commands come from getCommand, and readers opened with
 * CloseConnection are closed in finally blocks. Read methods trace failures and return null, an
 * empty or partial list, or zero; save, update, delete and deleteProcedure trace and then rethrow
 * after closing the connection. DateTime.MinValue stands for a missing date when reading, writing
 * and filtering.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Calrinix.Ado
{
    // Employee manager ODBC data access.
    public class EmployeeManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.IEmployeeManagerAdo
    {
        // SQL.
        protected string SELECT_EMPLOYEE_SQL = "SELECT * FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE [id] = ?";
        /// <summary>
        /// Matches on the business employee code rather than the numeric [id]; nothing here keeps
        /// that code unique, so getEmployee(string) maps only the first row the database returns.
        /// </summary>
        protected string SELECT_EMPLOYEE_ID_SQL = "SELECT * FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE [employeeID] = ?";
        /// <summary>
        /// Unfiltered base query that getSearchSQL uses when leavers are included and no job,
        /// department, location or grant list is given; getSearchSQL then opens the WHERE clause
        /// itself.
        /// </summary>
        protected string SELECT_EMPLOYEE_LIST_SQL = "SELECT * FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "]";
        /// <summary>
        /// Narrow column set for getEmployeeIDAndNameList; mapData(reader) cannot be used on these
        /// rows because it asks for every employee column by name.
        /// </summary>
        protected string SELECT_NAME_AND_ID_SQL = "SELECT [id], [employeeID], [surname], [forename] FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "]";
        /// <summary>
        /// Narrow column set for getEmployeeNationalInsuranceDetails, read field by field rather
        /// than through mapData(reader), which needs all employee columns.
        /// </summary>
        protected string SELECT_NATIONAL_INSURANCE_DETAILS_SQL = "SELECT [id], [employeeID], [surname], [forename], [nationalInsuranceNumber] FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "]";
        /// <summary>
        /// Only rows whose exclusion flag equals 0 are returned; a NULL flag fails that comparison
        /// in SQL, so those employees are left out too.
        /// </summary>
        protected string SELECT_EMPLOYEE_IDS_FOR_EMPLOYEES_TO_BE_TRANSFERRED = "SELECT [id] FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE [excludeFromSageTransfer] = 0";
        /// <summary>
        /// Condition text, not a full query: an employee passes when no leaver row exists, or when
        /// a leaver row has [leaver] = 0 or a leaving date on or after {0}. {0} must be filled by
        /// String.Format with a date literal. With today's date, someone leaving today is kept and
        /// someone who left yesterday with [leaver] = 1 is dropped.
        /// </summary>
        protected string EXCLUDE_LEAVERS_LIST_SQL = "((NOT EXISTS " +
            "(SELECT [employeeLeaver].[id] FROM [employeeLeaver] " +
            "WHERE [" + Calrinix.Data.EmployeeManagerData.TableName + "].[id] = [employeeLeaver].[calrinixID]) " +
             "OR EXISTS (SELECT [employeeLeaver].[id] FROM [employeeLeaver] " +
            "WHERE [" + Calrinix.Data.EmployeeManagerData.TableName + "].[id] = [employeeLeaver].[calrinixID] " +
            "AND ([leaver] = 0 OR [leavingDate] >= {0}))))";

        // 06/09/2005 - Added Surname so that order in employee search is Surname, Forename.
        protected string DEFAULT_ORDER_SQL = " ORDER BY [surname], [forename], [employeeID], [" + Calrinix.Data.EmployeeManagerData.TableName + "].[id]";

        /// <summary>
        /// The SET list is in the same order as the 31 parameters added by mapData(ref cmd, ...),
        /// and [id] is the 32nd marker, so update adds the id after mapData. ODBC binds ? markers
        /// by position, not by parameter name.
        /// </summary>
        protected string UPDATE_EMPLOYEE_SQL = "UPDATE [" + Calrinix.Data.EmployeeManagerData.TableName + "] SET " +
             "[employeeID] = ?, [surname] = ?, [forename] = ?, [otherNames] = ?, " +
             "[initials] = ?, [knownAs] = ?, [titleID] = ?, [gender] = ?, " +
             "[nationalInsuranceNumber] = ?, [dateOfBirth] = ?, [maritalStatusID] = ?, " +
             "[nationalityID] = ?, [ethnicOriginID] = ?, [religionID] = ?, [startDate] = ?, " +
             "[disabled] = ?, [passportNumber] = ?, [visaNumber] = ?, [noticePeriodID] = ?, " +
             "[securityLevel] = ?, [payrollReference] = ?, [payrollCompany] = ?, " +
             "[ehsReportsTo] = ?, [validContract] = ?, [calrinixAgreedContract] = ?, " +
             "[excludeFromSageTransfer] = ?, " +
             "[requestGroupID] = ?, [crbRequired] = ?, [crbReceived] = ?, [crbAcceptable] = ?, [crbReference] = ? " +
             "WHERE [id] = ?";

        /// <summary>
        /// 32 columns and 32 markers with [id] first, so save adds the id parameter before calling
        /// mapData, whose 31 parameters then line up with the remaining columns in order.
        /// </summary>
        protected string INSERT_EMPLOYEE_SQL = "INSERT INTO [" + Calrinix.Data.EmployeeManagerData.TableName + "] (" +
             "[id], [employeeID], [surname], [forename], " +
             "[otherNames], [initials], [knownAs], " +
             "[titleID], [gender], [nationalInsuranceNumber], " +
             "[dateOfBirth], [maritalStatusID], [nationalityID], [ethnicOriginID], " +
             "[religionID], [startDate], [disabled], [passportNumber], " +
             "[visaNumber], [noticePeriodID], [securityLevel], [payrollReference], " +
             "[payrollCompany], [ehsReportsTo], [validContract], [calrinixAgreedContract], [excludeFromSageTransfer], " +
             "[requestGroupID], [crbRequired], [crbReceived], [crbAcceptable], [crbReference]) " +
            "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

        // 11/08/2005 - Unique Employee ID.
        protected string UNIQUE_EMPLOYEE_ID_SQL = "SELECT COUNT(*) FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE [id] <> ? AND [employeeID] = ?";

        // Managers only needed for employees with no current department/location.
        protected string EMPLOYEE_DEPARTMENT_LOCATION_SQL =
            "SELECT DISTINCT [" + Calrinix.Data.EmployeeManagerData.TableName + "].* FROM " +
            "[" + Calrinix.Data.EmployeeManagerData.TableName + "] LEFT JOIN [employeeJob] ON " +
            "[" + Calrinix.Data.EmployeeManagerData.TableName + "].[id] = [employeeJob].[calrinixID] " +
            "WHERE ((([EmployeeJob].[startDate] <= {0} AND ([EmployeeJob].[endDate] >= " +
            "{1} OR [EmployeeJob].[endDate] IS NULL)) OR [EmployeeJob].[startDate] IS NULL) " +
            "OR ([EmployeeJob].[startDate] IN (SELECT DeptLoc.df FROM (SELECT " +
            "[EmployeeJob].[calrinixID], MAX([startDate]) AS df FROM [EmployeeJob] GROUP BY " +
            "[EmployeeJob].[calrinixID]) AS DeptLoc)))";

        // Constructor.
        public EmployeeManagerAdoOdbc()
        {
        }

        // Map data to object.
        protected Calrinix.Data.EmployeeData mapData(OdbcDataReader reader)
        {
            // Expects a reader positioned on a row that carries every employee column; a missing
            // column makes GetOrdinal throw, and the catch below returns this object with only the
            // fields set before the failure.
            var data = new Calrinix.Data.EmployeeData();

            // NULL text columns become empty strings and NULL dates become DateTime.MinValue.
            // Integer and boolean columns read through GetInt64, GetInt32 or GetBoolean have no
            // NULL check, so a NULL there throws and stops mapping at that field.
            try
            {
                // Ordinals.
                var idOrdinal = reader.GetOrdinal("id");
                var employeeIDOrdinal = reader.GetOrdinal("employeeID");
                var surnameOrdinal = reader.GetOrdinal("surname");
                var forenameOrdinal = reader.GetOrdinal("forename");
                var otherNamesOrdinal = reader.GetOrdinal("otherNames");
                var initialsOrdinal = reader.GetOrdinal("initials");
                var knownAsOrdinal = reader.GetOrdinal("knownAs");
                var titleIDOrdinal = reader.GetOrdinal("titleID");
                var genderOrdinal = reader.GetOrdinal("gender");
                var nationalInsuranceNumberOrdinal = reader.GetOrdinal("nationalInsuranceNumber");
                var dateOfBirthOrdinal = reader.GetOrdinal("dateOfBirth");
                var maritalStatusIDOrdinal = reader.GetOrdinal("maritalStatusID");
                var nationalityIDOrdinal = reader.GetOrdinal("nationalityID");
                var ethnicOriginIDOrdinal = reader.GetOrdinal("ethnicOriginID");
                var religionIDOrdinal = reader.GetOrdinal("religionID");
                var startDateOrdinal = reader.GetOrdinal("startDate");
                var disabledOrdinal = reader.GetOrdinal("disabled");
                var passportNumberOrdinal = reader.GetOrdinal("passportNumber");
                var visaNumberOrdinal = reader.GetOrdinal("visaNumber");
                var noticePeriodIDOrdinal = reader.GetOrdinal("noticePeriodID");
                var securityLevelOrdinal = reader.GetOrdinal("securityLevel");
                var payrollReferenceOrdinal = reader.GetOrdinal("payrollReference");
                var payrollCompanyOrdinal = reader.GetOrdinal("payrollCompany");
                var ehsReportsToOrdinal = reader.GetOrdinal("ehsReportsTo");
                var validContractOrdinal = reader.GetOrdinal("validContract");
                var calrinixAgreedContractOrdinal = reader.GetOrdinal("calrinixAgreedContract");
                var excludeFromSageTransferOrdinal = reader.GetOrdinal("excludeFromSageTransfer");
                var requestGroupIDOrdinal = reader.GetOrdinal("requestGroupID");
                var crbRequiredOrdinal = reader.GetOrdinal("crbRequired");
                var crbReceivedOrdinal = reader.GetOrdinal("crbReceived");
                var crbAcceptableOrdinal = reader.GetOrdinal("crbAcceptable");
                var crbReferenceOrdinal = reader.GetOrdinal("crbReference");

                data.setID(reader.GetInt64(idOrdinal));
                data.setEmployeeID(!reader.IsDBNull(employeeIDOrdinal) ? reader.GetString(employeeIDOrdinal) : "");
                data.setSurname(!reader.IsDBNull(surnameOrdinal) ? reader.GetString(surnameOrdinal) : "");
                data.setForename(!reader.IsDBNull(forenameOrdinal) ? reader.GetString(forenameOrdinal) : "");
                data.setOtherNames(!reader.IsDBNull(otherNamesOrdinal) ? reader.GetString(otherNamesOrdinal) : "");
                data.setInitials(!reader.IsDBNull(initialsOrdinal) ? reader.GetString(initialsOrdinal) : "");
                data.setKnownAs(!reader.IsDBNull(knownAsOrdinal) ? reader.GetString(knownAsOrdinal) : "");
                data.setTitleID(reader.GetInt64(titleIDOrdinal));
                data.setGender(reader.GetBoolean(genderOrdinal));
                data.setNationalInsuranceNumber(!reader.IsDBNull(nationalInsuranceNumberOrdinal) ? reader.GetString(nationalInsuranceNumberOrdinal) : "");
                // Example: a NULL dateOfBirth becomes DateTime.MinValue here, and mapData(ref cmd,
                // ...) turns MinValue back into NULL, so saving the object again does not store
                // year one.
                data.setDateOfBirth(!reader.IsDBNull(dateOfBirthOrdinal) ? reader.GetDateTime(dateOfBirthOrdinal) : DateTime.MinValue);
                data.setMaritalStatusID(reader.GetInt64(maritalStatusIDOrdinal));
                data.setNationalityID(reader.GetInt64(nationalityIDOrdinal));
                data.setEthnicOriginID(reader.GetInt64(ethnicOriginIDOrdinal));
                data.setReligionID(reader.GetInt64(religionIDOrdinal));
                data.setStartDate(!reader.IsDBNull(startDateOrdinal) ? reader.GetDateTime(startDateOrdinal) : DateTime.MinValue);
                data.setDisabled(reader.GetBoolean(disabledOrdinal));
                data.setPassportNumber(!reader.IsDBNull(passportNumberOrdinal) ? reader.GetString(passportNumberOrdinal) : "");
                data.setVisaNumber(!reader.IsDBNull(visaNumberOrdinal) ? reader.GetString(visaNumberOrdinal) : "");
                data.setNoticePeriodID(reader.GetInt64(noticePeriodIDOrdinal));
                data.setSecurityLevel(reader.GetInt32(securityLevelOrdinal));
                data.setPayrollReference(!reader.IsDBNull(payrollReferenceOrdinal) ? reader.GetString(payrollReferenceOrdinal) : String.Empty);
                data.setPayrollCompany(!reader.IsDBNull(payrollCompanyOrdinal) ? reader.GetString(payrollCompanyOrdinal) : String.Empty);
                data.setEHSReportsTo(reader.GetInt64(ehsReportsToOrdinal));
                data.setValidContract(reader.GetBoolean(validContractOrdinal));
                data.setCalrinixAgreedContract(reader.GetBoolean(calrinixAgreedContractOrdinal));
                // A NULL exclusion flag reads as false; the && short-circuits, so GetBoolean is
                // never called on a NULL.
                data.setExcludeFromSageTransfer(!reader.IsDBNull(excludeFromSageTransferOrdinal)
                    && reader.GetBoolean(excludeFromSageTransferOrdinal));
                // These four are read through the indexer and Convert.ToInt64, so any numeric type
                // the provider returns is accepted; NULL maps to 0.
                data.setRequestGroupID((!reader.IsDBNull(requestGroupIDOrdinal)) ? Convert.ToInt64(reader[requestGroupIDOrdinal]) : 0);
                data.setCRBRequired((!reader.IsDBNull(crbRequiredOrdinal)) ? Convert.ToInt64(reader[crbRequiredOrdinal]) : 0);
                data.setCRBReceived((!reader.IsDBNull(crbReceivedOrdinal)) ? Convert.ToInt64(reader[crbReceivedOrdinal]) : 0);
                data.setCRBAccepted((!reader.IsDBNull(crbAcceptableOrdinal)) ? Convert.ToInt64(reader[crbAcceptableOrdinal]) : 0);
                data.setCRBReference((!reader.IsDBNull(crbReferenceOrdinal)) ? reader.GetString(crbReferenceOrdinal) : string.Empty);
            }
            catch (Exception ex)
            {
                // Only the message is traced; the partly filled object is still returned to the
                // caller.
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

            return data;
        }

        // Map data to command.
        protected void mapData(ref OdbcCommand cmd, Calrinix.Data.EmployeeData data)
        {
            // Adds the 31 non-key parameters in the order of the SET list in UPDATE_EMPLOYEE_SQL
            // and of the INSERT_EMPLOYEE_SQL columns after [id]. Reordering or inserting a line
            // here shifts every later value into the wrong column, because ODBC ignores these
            // names. The caller adds the id before this call for an insert and after it for an
            // update.
            cmd.Parameters.Add("employeeID", OdbcType.VarChar).Value = data.getEmployeeID();
            cmd.Parameters.Add("surname", OdbcType.VarChar).Value = data.getSurname();
            cmd.Parameters.Add("forename", OdbcType.VarChar).Value = data.getForename();
            cmd.Parameters.Add("otherNames", OdbcType.VarChar).Value = data.getOtherNames();
            cmd.Parameters.Add("initials", OdbcType.VarChar).Value = data.getInitials();
            cmd.Parameters.Add("knownAs", OdbcType.VarChar).Value = data.getKnownAs();
            cmd.Parameters.Add("titleID", OdbcType.Int).Value = data.getTitleID();
            cmd.Parameters.Add("gender", OdbcType.Bit).Value = data.getGender();
            cmd.Parameters.Add("nationalInsuranceNumber", OdbcType.VarChar).Value = data.getNationalInsuranceNumber();

            var dateOfBirthParam = new OdbcParameter("dateOfBirth", OdbcType.DateTime);
            // MinValue is the in-memory marker for no date, so it is stored as NULL; any other
            // value is sent unchanged.
            if (data.getDateOfBirth() == DateTime.MinValue)
            {
                dateOfBirthParam.Value = DBNull.Value;
            }
            else
            {
                dateOfBirthParam.Value = data.getDateOfBirth();
            }
            cmd.Parameters.Add(dateOfBirthParam);
            cmd.Parameters.Add("maritalStatusID", OdbcType.Int).Value = data.getMaritalStatusID();
            cmd.Parameters.Add("nationalityID", OdbcType.Int).Value = data.getNationalityID();
            cmd.Parameters.Add("ethnicOriginID", OdbcType.Int).Value = data.getEthnicOriginID();
            cmd.Parameters.Add("religionID", OdbcType.Int).Value = data.getReligionID();

            var startDateParam = new OdbcParameter("startDate", OdbcType.DateTime);
            if (data.getStartDate() == DateTime.MinValue)
            {
                startDateParam.Value = DBNull.Value;
            }
            else
            {
                startDateParam.Value = data.getStartDate();
            }
            cmd.Parameters.Add(startDateParam);
            cmd.Parameters.Add("disabled", OdbcType.Bit).Value = data.getDisabled();
            cmd.Parameters.Add("passportNumber", OdbcType.VarChar).Value = data.getPassportNumber();
            cmd.Parameters.Add("visaNumber", OdbcType.VarChar).Value = data.getVisaNumber();
            cmd.Parameters.Add("noticePeriodID", OdbcType.Int).Value = data.getNoticePeriodID();
            cmd.Parameters.Add("securityLevel", OdbcType.Int).Value = data.getSecurityLevel();
            cmd.Parameters.Add("payrollReference", OdbcType.VarChar).Value = data.getPayrollReference();
            cmd.Parameters.Add("payrollCompany", OdbcType.VarChar).Value = data.getPayrollCompany();
            cmd.Parameters.Add("ehsReportsTo", OdbcType.Int).Value = data.getEHSReportsTo();
            cmd.Parameters.Add("validContract", OdbcType.Bit).Value = data.getValidContract();
            cmd.Parameters.Add("calrinixAgreedContract", OdbcType.Bit).Value = data.getCalrinixAgreedContract();
            cmd.Parameters.Add("excludeFromSageTransfer", OdbcType.Bit).Value = data.getExcludeFromSageTransfer();
            cmd.Parameters.Add("requestGroupID", OdbcType.Int).Value = data.getRequestGroupID();
            cmd.Parameters.Add("crbRequired", OdbcType.Int).Value = data.getCRBRequired();
            cmd.Parameters.Add("crbReceived", OdbcType.Int).Value = data.getCRBReceived();
            cmd.Parameters.Add("crbAcceptable", OdbcType.Int).Value = data.getCRBAccepted();
            cmd.Parameters.Add("crbReference", OdbcType.VarChar).Value = data.getCRBReference();
        }

        // Get employee information.
        public Calrinix.Data.EmployeeData getEmployee(long id)
        {
            // Returns null when no row has this id or when the query fails; a failure is only
            // traced.
            Calrinix.Data.EmployeeData data = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EMPLOYEE_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                data = getEmployee(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return data;
        }

        // Get employee information.
        public Calrinix.Data.EmployeeData getEmployee(string employeeID)
        {
            // If several rows share this employee code, only the first row the database returns is
            // mapped.
            Calrinix.Data.EmployeeData data = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EMPLOYEE_ID_SQL;
                cmd.Parameters.Add("employeeID", OdbcType.VarChar).Value = employeeID;
                data = getEmployee(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return data;
        }

        // Get single permissioned employee record.
        public Calrinix.Data.EmployeeData getEmployee(long id, long departmentID, 
            long locationID, long positionID, int securityLevel, ArrayList deptLocList)
        {
            // Applies the same visibility rules as the search (security level, grant list,
            // optional job, department and location filters), with leavers included, and then
            // narrows the result to one [id]. A null result can mean the record does not exist or
            // that the caller may not see it.
            Calrinix.Data.EmployeeData data = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = getSearchSQL(String.Empty, String.Empty, 
                    String.Empty, true, departmentID, locationID, positionID, securityLevel, 
                    deptLocList);
                // getSearchSQL always leaves a WHERE clause open at the end, so AND can be
                // appended directly; the id parameter below binds to the ? added here.
                cmd.CommandText += " AND [" + Calrinix.Data.EmployeeManagerData.TableName + 
                    "].[id] = ?";
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                data = getEmployee(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return data;
        }

        // Get list of employee ids and names.
        public ArrayList getEmployeeIDAndNameList()
        {
            // Unlike getEmployeeList, a failure here discards the rows already read and returns
            // null, so callers must check for null as well as for an empty list.
            var list = new ArrayList();
            OdbcDataReader reader = null;
            try
            {
                // Get results.
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_NAME_AND_ID_SQL;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                while (reader.Read())
                {
                    // Create new model.
                    var model = new Calrinix.Data.EmployeeData();

                    // Ordinals.
                    var idOrdinal = reader.GetOrdinal("id");
                    var employeeIDOrdinal = reader.GetOrdinal("employeeID");
                    var surnameOrdinal = reader.GetOrdinal("surname");
                    var forenameOrdinal = reader.GetOrdinal("forename");

                    // A NULL id becomes 0 here, whereas mapData(reader) reads [id] with no NULL
                    // check.
                    model.setID(!reader.IsDBNull(idOrdinal) ? Convert.ToInt32(reader["id"]) : 0);
                    model.setEmployeeID(!reader.IsDBNull(employeeIDOrdinal) ? reader.GetString(employeeIDOrdinal) : "");
                    model.setSurname(!reader.IsDBNull(surnameOrdinal) ? reader.GetString(surnameOrdinal) : "");
                    model.setForename(!reader.IsDBNull(forenameOrdinal) ? reader.GetString(forenameOrdinal) : "");
                    // Add to list.
                    list.Add(model);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                list = null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return list;
        }

        // Get list of employees from sql statement.
        public ArrayList getEmployeeList(String sql)
        {
            // Runs any complete SELECT whose rows carry every employee column, because each row
            // goes through mapData(reader). On failure the rows read so far are kept, so the
            // result is never null but may be partial or empty. CloseConnection makes the
            // reader.Close in the finally block release the connection as well.
            var list = new ArrayList();
            OdbcDataReader reader = null;
            try
            {
                // Get results.
                OdbcCommand cmd = getCommand();
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                while (reader.Read())
                {
                    // Add record to the list.
                    list.Add(mapData(reader));
                }
            }
            catch (Exception e)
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

        // Get department / location SQL.
        private String getAccessibleDepartmentLocationList(ArrayList list)
        {
            // Turns the caller's department/location grants into an OR of bracketed terms,
            // appended with AND. Example: grants (3,0), (0,5) and (2,7) give " AND
            // (([departmentID] = 3) OR ([locationID] = 5) OR ([departmentID] = 2 AND [locationID]
            // = 7))". A null or empty list gives an empty string and adds no restriction.
            String sql = String.Empty;
            if ((list != null) && (list.Count > 0))
            {
                sql = " AND (";
                Boolean moreThanOne = false;
                foreach (Calrinix.Data.LoginDepartmentLocationData deptLoc in list)
                {
                    // Null entries are skipped without writing an OR.
                    if (deptLoc != null)
                    {
                        long departmentID = deptLoc.getDepartmentID();
                        long locationID = deptLoc.getLocationID();
                        // A grant with both ids 0 means unrestricted access: the whole filter is
                        // dropped at once, even if terms for earlier grants were already written.
                        if ((departmentID == 0) && (locationID == 0))
                            return String.Empty;
                        if (moreThanOne)
                            sql += " OR ";
                        sql += "(";
                        // A department id of 0 leaves the term to the location alone, and a
                        // location id of 0 leaves it to the department alone.
                        if (departmentID > 0)
                            sql += "[departmentID] = " + departmentID.ToString();
                        if (locationID > 0)
                        {
                            if (departmentID > 0)
                                sql += " AND ";
                            sql += "[locationID] = " + locationID.ToString();
                        }
                        sql += ")";
                        moreThanOne = true;
                    }
                }
                sql += ")";
            }
            return sql;
        }

        // Get SQL statement from passed in data.  (Used for reports.)
        private String getSearchSQL(String surname, String forename, String employeeID,
            bool includeLeavers, long departmentID, long locationID, long positionID, 
            int securityLevel, ArrayList deptLocList)
        {
            // Picks one of three base queries, then always appends the security-level test and the
            // grant filter. The result therefore always contains a WHERE and ends in a condition
            // that callers can extend with AND or ORDER BY. first records whether the next
            // condition needs WHERE or AND; it is already false when the base query carries its
            // own WHERE.
            bool first = true;
            String whereClause = String.Empty;
            String sql;
            String todaysDate;
            // Any job, department or location filter, or any non-null grant list (even an empty
            // one), selects the query joined to [employeeJob], so those column tests run after the
            // join. Filled with today's date twice, that query keeps employees with a job running
            // today, employees with no job row, and employees whose job start date equals the
            // latest start date found for any employee. DISTINCT folds the duplicate rows produced
            // when several job rows match.
            if ((departmentID > 0) || (locationID > 0) || (deptLocList != null) || (positionID > 0))
            {
                todaysDate = odbcDateTime(DateTime.Today, false);
                sql = String.Format(EMPLOYEE_DEPARTMENT_LOCATION_SQL, todaysDate, todaysDate);
                first = false;
                if (positionID > 0)
                    whereClause += " AND [jobID] = " + positionID.ToString();
                if (departmentID > 0)
                    whereClause += " AND [departmentID] = " + departmentID.ToString();
                if (locationID > 0)
                    whereClause += " AND [locationID] = " + locationID.ToString();
                // Leavers are excluded through an extra AND term because this base query already
                // has its WHERE; the same date text fills the job placeholders and the leaver
                // test.
                if (!includeLeavers)
                    whereClause += " AND " + String.Format(EXCLUDE_LEAVERS_LIST_SQL, todaysDate);
            }
            else if (includeLeavers)
            {
                // No WHERE yet, so first stays true and the first condition below opens the
                // clause.
                sql = SELECT_EMPLOYEE_LIST_SQL;
            }
            else
            {
                // Leavers are excluded without the job join: the leaver condition becomes the
                // WHERE itself, so later conditions start with AND.
                first = false;
                sql = "SELECT DISTINCT * FROM " +
                    "[" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE " + 
                    String.Format(EXCLUDE_LEAVERS_LIST_SQL, odbcDateTime(DateTime.Today, false));
            }
            // Name and code filters are prefix matches: surname "Sm" becomes LIKE 'Sm%'. The text
            // passes through odbcString before it is placed between quotes. Each string must be
            // non-null because .Length is read directly; callers pass String.Empty to skip a
            // filter.
            if (surname.Length > 0)
            {
                whereClause += (first ? " WHERE " : " AND ");
                whereClause += "[" + Calrinix.Data.EmployeeManagerData.TableName + "].[surname] LIKE '" + odbcString(surname) + "%'";
                first = false;
            }
            // The forename text is matched against both the forename and the known-as name. The
            // bracket keeps that OR inside one AND term. Example: "Bob" finds forename Bob or
            // known-as Bobby.
            if (forename.Length > 0)
            {
                whereClause += (first ? " WHERE " : " AND ");
                whereClause += "([" + Calrinix.Data.EmployeeManagerData.TableName +
                    "].[forename] LIKE '" + odbcString(forename) +
                    "%' OR [" + Calrinix.Data.EmployeeManagerData.TableName +
                    "].[knownAs] LIKE '" + odbcString(forename) + "%')";
                first = false;
            }
            if (employeeID.Length > 0)
            {
                whereClause += (first ? " WHERE " : " AND ");
                whereClause += "[" + Calrinix.Data.EmployeeManagerData.TableName +
                    "].[employeeID] LIKE '" + odbcString(employeeID) + "%'";
                first = false;
            }

            // 13/06/2005 - Restrict by location and department
            // and show employee if blank.
            whereClause += (first ? " WHERE " : " AND ");
            // Always added: only employees whose stored level is at or above the caller's level
            // pass. Example: securityLevel 3 shows rows with level 3 or higher and hides levels 1
            // and 2.
            whereClause += "[" + Calrinix.Data.EmployeeManagerData.TableName
                + "].[securityLevel] >= " + securityLevel.ToString();

            // Appended last with no WHERE of its own; the security-level term above has already
            // opened the clause.
            whereClause += getAccessibleDepartmentLocationList(deptLocList);
                
            return (sql + whereClause);
        }

        // Get employee information using passed in values.
        public ArrayList getEmployeeSearchList(String surname, String forename, 
            String employeeID, bool includeLeavers, long departmentID, long locationID,
            long positionID, int securityLevel, ArrayList deptLocList)
        {
            // Adds the standard order (surname, forename, employeeID, id) to the search SQL. An
            // exception while building the SQL, such as one from a null search string, is traced
            // and an empty list is returned.
            ArrayList list = new ArrayList();
            try
            {
                string sql = getSearchSQL(surname, forename, employeeID, includeLeavers, departmentID, locationID, positionID, securityLevel, deptLocList);
                list = getEmployeeList(sql + DEFAULT_ORDER_SQL);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return list;
        }

        // Get reports to details.
        public ArrayList getReportsToList(long id)
        {
            // {0} receives today's date for the leaver test and {1} the employee's own id, so the
            // list holds current staff without the employee whose reports-to choices are being
            // listed.
            var onRolleAvailableForReportsTo = EXCLUDE_LEAVERS_LIST_SQL + " AND [" + Calrinix.Data.EmployeeManagerData.TableName + "].[id] <> {1}";
            var sql = "SELECT DISTINCT * FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE " + String.Format(onRolleAvailableForReportsTo, odbcDateTime(DateTime.Today, false), id);
            return getEmployeeList(sql + DEFAULT_ORDER_SQL);
        }

        // Get employees at work list.
        public ArrayList getEmployeesAtWorkList(DateTime startDate, DateTime endDate)
        {
            // Employees who left before the start of this work experience must be excluded.

            string sql = "SELECT DISTINCT * FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE " +
                EXCLUDE_LEAVERS_LIST_SQL + " AND [id] NOT IN (" +
                "SELECT DISTINCT [calrinixID] FROM [employeeAttendance] WHERE " +
                "(([startDate] <= {0} AND [endDate] >= {1}) OR " +
                "([startDate] >= {2} AND [endDate] <= {3}) OR " +
                "([startDate] <= {4} AND [endDate] >= {5}) OR " +
                "([startDate] <= {6} AND [endDate] is null)))";
            // The leaver test's {0} also receives the start date, so anyone whose leaving date
            // falls on or after the start of the period is kept. {1} and {2} repeat the start
            // date; {3} to {6} take the end date.
            string queryStartDate = odbcDateTime(startDate, false);
            string queryEndDate = odbcDateTime(endDate, false);
            // Any attendance row that overlaps the period removes the employee: one covering the
            // start, one lying wholly inside, one covering the end, or an open-ended one begun by
            // the end. Example: for days 10 to 15, an absence from day 8 to day 11 matches the
            // first test and excludes the employee, while one that ended on day 9 matches none.
            sql = String.Format(sql, queryStartDate , queryStartDate , queryStartDate,
                queryEndDate, queryEndDate, queryEndDate, queryEndDate);

            return getEmployeeList(sql + DEFAULT_ORDER_SQL);
        }

        // Get EHS/general sql. Data is returned on both employee tab and maintenance follow ups.
        private String getFollowUpSql(DateTime startDate, DateTime endDate, int securityLevel, 
            ArrayList deptLocList, bool ehs)
        {
            // Starts from the security-filtered search with leavers included, so the follow-up
            // conditions are appended with AND. MinValue for either bound means no limit on that
            // side.
            String sql = getSearchSQL(String.Empty, String.Empty, String.Empty, true, 0, 0, 0, 
                securityLevel, deptLocList);
            String followUpSQL = String.Empty;
            String dates;
            // Example: a start date with an end of MinValue gives "AND ([followUpDate] IS NULL OR
            // ([followUpDate] >= start))", and both bounds give "... OR ([followUpDate] >= start
            // AND [followUpDate] <= end))". Rows without a follow-up date always qualify when a
            // bound is given. With both bounds MinValue, the fragment stays empty and only
            // [followUp] = 1 is required.
            if ((startDate != DateTime.MinValue) || (endDate != DateTime.MinValue))
            {
                dates = "AND ([followUpDate] IS NULL";
                bool subsequentOne = false;
                if (startDate != DateTime.MinValue)
                {
                    followUpSQL = "[followUpDate] >= " + odbcDateTime(startDate, false);
                    subsequentOne = true;
                }

                if (endDate != DateTime.MinValue)
                {
                    if (subsequentOne)
                        followUpSQL += " AND ";
                    followUpSQL += "[followUpDate] <= " + odbcDateTime(endDate, false);
                }

                if (followUpSQL.Length > 0)
                    followUpSQL = " OR (" + followUpSQL + ")";
                followUpSQL = dates + followUpSQL + ")";
            }

            // The date fragment is repeated inside each subquery so that it tests that subquery's
            // own [followUpDate]. The EHS form checks training records only; the general form ORs
            // in five further record types.
            String employeeSQL = " AND ([employee].[id] IN (SELECT [employee].[id] FROM [employee] " +
                "LEFT JOIN [employeeTraining] ON [employee].[id] = " +
                "[employeeTraining].[calrinixID] WHERE [employeeTraining].[followUp] = 1 " +
                followUpSQL + ")";
            if (!ehs)
            {
                // Not already doing employee training.
                employeeSQL += " OR [employee].[id] IN (SELECT [employee].[id] FROM [employee] " +
                    "LEFT JOIN [employeeNote] ON [employee].[id] = " +
                    "[employeeNote].[calrinixID] WHERE [employeeNote].[followUp] = 1 " +
                    followUpSQL + ") OR [employee].[id] IN (SELECT [employee].[id] FROM " +
                    "[employee] LEFT JOIN [employeeAttendance] ON " +
                    "[employee].[id] = [employeeAttendance].[calrinixID] WHERE " +
                    "[employeeAttendance].[followUp] = 1 " + followUpSQL + ") OR " +
                    "[employee].[id] IN (SELECT [employee].[id] " +
                    "FROM [employee] LEFT JOIN [employeeBenefit] ON " +
                    "[employee].[id] = [employeeBenefit].[calrinixID] WHERE " +
                    "[employeeBenefit].[followUp] = 1 " + followUpSQL + ") OR " +
                    "[employee].[id] IN (SELECT [employee].[id] " +
                    "FROM [employee] LEFT JOIN [employeeQualification] ON " +
                    "[employee].[id] = [employeeQualification].[calrinixID] WHERE " +
                    "[employeeQualification].[followUp] = 1 " + followUpSQL + ") OR " +
                    "[employee].[id] IN (SELECT [employee].[id] " +
                    "FROM [employee] LEFT JOIN [employeeVehicleDetails] ON " +
                    "[employee].[id] = [employeeVehicleDetails].[calrinixID] WHERE " +
                    "[employeeVehicleDetails].[followUp] = 1 " + followUpSQL + ") ";
            }
            // Closes the bracket opened before the training subquery, keeping all the ORs inside a
            // single AND term.
            employeeSQL += ")";
            return (sql + employeeSQL);
        }

        // Get list of all employees that are needing follow up - EHS version.
        public ArrayList getEHSEmployeesForFollowUp(DateTime startDate, DateTime endDate,
             int securityLevel, ArrayList deptLocList)
        {
            // EHS variant: only training records flagged for follow-up count. No ORDER BY is
            // added, so row order is whatever the database returns.
            string sql = getFollowUpSql(startDate, endDate, securityLevel, deptLocList, true);
            return getEmployeeList(sql);
        }

        // Get list of all employees that are needing follow up.
        public ArrayList getEmployeesForFollowUp(DateTime startDate, DateTime endDate,
            int securityLevel, ArrayList deptLocList)
        {
            // General variant: training, note, attendance, benefit, qualification and vehicle
            // records all count; no ORDER BY is added.
            string sql = getFollowUpSql(startDate, endDate, securityLevel, deptLocList, false);
            return getEmployeeList(sql);
        }

        // Get employee's national insurance details.
        public ArrayList getEmployeeNationalInsuranceDetails()
        {
            // Returns every employee, leavers included and with no security filter, with only id,
            // code, names and NI number filled. As in getEmployeeIDAndNameList, an error returns
            // null rather than a partial list.
            var list = new ArrayList();
            OdbcDataReader reader = null;
            try
            {
                // Get results.
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_NATIONAL_INSURANCE_DETAILS_SQL;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                while (reader.Read())
                {
                    // Create new data.
                    var data = new Calrinix.Data.EmployeeData();
                    var idOrdinal = reader.GetOrdinal("id");
                    var employeeIDOrdinal = reader.GetOrdinal("employeeID");
                    var surnameOrdinal = reader.GetOrdinal("surname");
                    var forenameOrdinal = reader.GetOrdinal("forename");
                    var nationalInsuranceNumberOrdinal = reader.GetOrdinal("nationalInsuranceNumber");

                    data.setID(!reader.IsDBNull(idOrdinal) ? Convert.ToInt32(reader[idOrdinal]) : 0);
                    data.setEmployeeID(!reader.IsDBNull(employeeIDOrdinal) ? reader.GetString(employeeIDOrdinal) : "");
                    data.setSurname(!reader.IsDBNull(surnameOrdinal) ? reader.GetString(surnameOrdinal) : "");
                    data.setForename(!reader.IsDBNull(forenameOrdinal) ? reader.GetString(forenameOrdinal) : "");
                    data.setNationalInsuranceNumber(!reader.IsDBNull(nationalInsuranceNumberOrdinal) ? reader.GetString(nationalInsuranceNumberOrdinal) : "");
                    // Add to list.
                    list.Add(data);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                list = null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return list;
        }

        // Get invalid national insurance details.
        public ArrayList getInvalidNIDetails()
        {
            var list = new ArrayList();
            // A null list from the lookup, which means the read failed, gives an empty result
            // instead of an error.
            ArrayList niList = getEmployeeNationalInsuranceDetails();
            if ((niList != null) && (niList.Count > 0))
            {
                foreach (Calrinix.Data.EmployeeData emp in niList)
                {
                    // Two letters from restricted sets (the second set has no O), then three pairs
                    // of digits, each optionally preceded by a space, then an optional space and a
                    // suffix of A, B, C, D, F or M. Case is ignored, and only the start is
                    // anchored. Example: "ab 12 34 56 c" and "AB123456C" match; an empty number,
                    // stored as NULL, does not and is listed as invalid.
                    String pattern = "^[A-CEGHJ-PR-TW-Z][A-CEGHJ-NPR-TW-Z] ?\\d{2} ?\\d{2} ?\\d{2} ?[ABCDFM]";
                    RegexOptions options = RegexOptions.None;
                    options |= RegexOptions.IgnoreCase;
                    Match match = Regex.Match(emp.getNationalInsuranceNumber(), pattern, options);
                    if (!match.Success)
                        list.Add(emp);
                }
            }
            return list;
        }

        // Check if supplied NI Number is valid.
        public bool areNIDetailsValid(Calrinix.Data.EmployeeData employee)
        {
            // Uses the same pattern and options as getInvalidNIDetails, so the two must change
            // together. employee must not be null, and a null NI number makes Regex.Match throw
            // ArgumentNullException, which is not caught here.
            bool isNiNumberValid = false;

            String pattern = "^[A-CEGHJ-PR-TW-Z][A-CEGHJ-NPR-TW-Z] ?\\d{2} ?\\d{2} ?\\d{2} ?[ABCDFM]";
            RegexOptions options = RegexOptions.None;
            options |= RegexOptions.IgnoreCase;
            Match match = Regex.Match(employee.getNationalInsuranceNumber(), pattern, options);

            if (match.Success)
                isNiNumberValid = true;

            return isNiNumberValid;
        }

        // Get RED task count.
        public int getRedTaskCount(long calrinixID, string latestEmployeeIDs)
        {
            // Red counts follow-ups due today or earlier.
            return countEmployeeTasks(calrinixID, DateTime.Today, latestEmployeeIDs);
        }

        // Get YELLOW task count.
        public int getYellowTaskCount(long calrinixID, string latestEmployeeIDs)
        {
            // Yellow counts follow-ups due on or before today plus 14 days. Because the test is
            // followUpDate <= date, this count also includes every red item.
            return countEmployeeTasks(calrinixID, DateTime.Today.Add(new TimeSpan(14, 0, 0, 0)), latestEmployeeIDs);
        }

        // Keep only the numeric ids of a comma separated id list.
        private string sanitizeIDList(string ids)
        {
            // Splits on commas, trims each part and keeps only those that parse as long, joined
            // again with ", ". Example: "12, abc, 7 " becomes "12, 7". The result is placed
            // straight into an IN list.
            var parts = new ArrayList();
            foreach (string part in ids.Split(','))
            {
                long value;
                if (long.TryParse(part.Trim(), out value))
                    parts.Add(value.ToString());
            }
            return String.Join(", ", (string[])parts.ToArray(typeof(string)));
        }

        // Count employee follow up tasks due by the given date.
        private int countEmployeeTasks(long calrinixID, DateTime date, string latestEmployeeIDs)
        {
            // Builds one query that counts flagged follow-ups due by date in six record tables and
            // sums them: SELECT SUM(cnt.total) FROM (count UNION ALL count ...) as cnt. UNION ALL
            // matters, because plain UNION would merge equal counts: two tables with 3 due items
            // each would add up to 3 instead of 6.
            int returnValue = 0;

            OdbcCommand cmd = null;
            try
            {
                // TABLE NAMES - FIELD NAMES ARE THE SAME IN ALL TABLES.
                string[] tableNames = {
                    "[employeeAttendance]", 
                    "[employeeBenefit]",
                    "[employeeNote]", "[employeeQualification]", 
                    "[employeeTraining]","[employeeVehicleDetails]"};

                // Convert parameters.
                string calrinixIDString = calrinixID.ToString();

                // Get results.
                cmd = getCommand();
                cmd.CommandText = "SELECT SUM(cnt.total) FROM (";

                // Each branch contains one ? for the date, and one date parameter is added per
                // pass, so six markers and six parameters stay in step.
                for (int i = 0; i < tableNames.Length; i++)
                {
                    if (i > 0)
                    {
                        cmd.CommandText += " UNION ALL ";
                    }

                    cmd.CommandText += string.Format(
                        "SELECT COUNT(*) AS total FROM {0} WHERE [followUp] = 1 AND [followUpDate] <= ?", tableNames[i]);

                    // A non-empty id list takes precedence over calrinixID; with neither, the
                    // count covers every employee.
                    if (!string.IsNullOrEmpty(latestEmployeeIDs) )
                    {
                        cmd.CommandText += " AND [calrinixID] IN ( " + sanitizeIDList(latestEmployeeIDs) + " )";
                    }
                    else
                    {
                        if (calrinixID > 0)
                        {
                            cmd.CommandText += " AND [calrinixID] = " + calrinixIDString;
                        }
                    }

                    cmd.Parameters.Add(
                        "followUpDate", OdbcType.DateTime).Value = date;
                }
                cmd.CommandText += ") as cnt";

                // A NULL scalar becomes an empty string, which makes int.Parse throw; that and any
                // other failure end in the catch, and 0 is returned.
                returnValue = int.Parse(cmd.ExecuteScalar().ToString());

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                // No reader is opened here, so the command's connection is closed directly.
                if (cmd != null)
                    cmd.Connection.Close();
            }

            return returnValue;
        }

        // Get new employees list.
        public ArrayList getNewEmployeesList(
            DateTime startDate, DateTime endDate, long departmentID, long locationID, 
            long positionID, int securityLevel, ArrayList deptLocList)
        {
            // Leavers are included, and the date range is inclusive at both ends. The search SQL
            // is passed to String.Format as an argument, so any braces inside it are not read as
            // placeholders.
            string sql = getSearchSQL(String.Empty, String.Empty, String.Empty, true, departmentID, locationID, positionID, securityLevel, deptLocList);
            string queryStartDate = odbcDateTime(startDate, false);
            string queryEndDate = odbcDateTime(endDate, false);

            sql = String.Format("{0} AND [" + Calrinix.Data.EmployeeManagerData.TableName + "].[startDate] >= {1} AND [" + Calrinix.Data.EmployeeManagerData.TableName + "].[startDate] <= {2}", sql, queryStartDate, queryEndDate);
            
            return getEmployeeList(sql + DEFAULT_ORDER_SQL);
        }

        // Get count of new starters without a process.
        public int getNewStarterWithoutProcessCount(DateTime startDate)
        {
            int returnValue = 0;
            // MinValue means the first day of the current year: AddDays(1 - DayOfYear) steps back
            // to day 1; on day 64 it adds -63.
            if (startDate == DateTime.MinValue)
            {
                startDate = DateTime.Today.AddDays(1 - DateTime.Today.DayOfYear);
            }

            OdbcDataReader reader = null;
            try
            {
                // The time of day is dropped so that starters on the start date itself are
                // counted.
                var queryStartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0, 0);
                
                // Get results.
                OdbcCommand cmd = getCommand();
                
                // 25/11/2008 WARNING BELOW SQL DOES NOT EXCLUDE RECORDS WITH NO LIFECYCLE INFORMATION.
                
                var sql = "SELECT COUNT(*) " +
                               "FROM [employee] " +
                               "LEFT JOIN [employeeLeaver] ON [employee].[id] = [employeeLeaver].[calrinixID] " +
                               "WHERE [startDate] >= ? " +
                               "AND ([leaver] = FALSE OR [leaver] IS NULL) " +
                               "AND LTRIM(STR([employee].[id])) NOT IN (" +
                                 "SELECT [employeeID] FROM [WFLifeCycle] " +
                                 "WHERE [LifeCycleID] = 2 OR [LifeCycleID] = 4)";
                // [leaver] IS NULL also admits employees with no leaver row, through the LEFT
                // JOIN. The numeric [employee].[id] is turned into trimmed text with STR and LTRIM
                // for comparison with [WFLifeCycle].[employeeID], and employees with a lifecycle
                // row of ID 2 or 4 are not counted.
                cmd.CommandText = sql;
                cmd.Parameters.Add("date1", OdbcType.DateTime).Value = queryStartDate;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                if (reader.Read() && !reader.IsDBNull(0))
                {
                    // COUNT(*) is read as Int32; a missing row or NULL leaves the result at 0.
                    returnValue = reader.GetInt32(0);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return returnValue;
        }

        // Get employee's id.
        public ArrayList getEmployeeIDs()
        {
            // Returns every stored employee code as a string, with NULL as an empty string.
            // Leavers are included and there is no ordering. On failure the codes read so far are
            // returned.
            var list = new ArrayList();
            OdbcDataReader reader = null;
            try
            {
                // Get results.
                OdbcCommand cmd = getCommand();
                cmd.CommandText = "SELECT [employeeID] FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "]";
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                var employeeIDOrdinal = reader.GetOrdinal("employeeID");
                
                while (reader.Read())
                {
                    list.Add(!reader.IsDBNull(employeeIDOrdinal) ? reader.GetString(employeeIDOrdinal) : "");
                }
            }
            catch (Exception e)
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
        
        // Get id's for transfer to sage.
        public ArrayList getIdsForTransferToSage()
        {
            // Returns primary ids, as boxed int values, of employees whose exclusion flag is 0; a
            // NULL id becomes 0. An error leaves a partial list.
            var list = new ArrayList();
            OdbcDataReader reader = null;
            try
            {
                // Get results.
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EMPLOYEE_IDS_FOR_EMPLOYEES_TO_BE_TRANSFERRED;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                while (reader.Read())
                {
                    list.Add(!reader.IsDBNull(0) ? Convert.ToInt32(reader[0]) : 0);
                }
            }
            catch (Exception e)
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

        // Get employee record.
        private Calrinix.Data.EmployeeData getEmployee(OdbcCommand cmd)
        {
            // Shared by every single-record lookup, and the command must already hold its SQL and
            // parameters. Only the first row is mapped; no row or any error gives null.
            // CloseConnection ties the connection to the reader closed below.
            Calrinix.Data.EmployeeData data = null;
            OdbcDataReader reader = null;
            try
            {
                // Get results.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                if (reader.Read())
                {
                    data = mapData(reader);
                }
            }
            catch (Exception e)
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

        // Get previous employee.
        public Calrinix.Data.EmployeeData getPreviousEmployee(Calrinix.Data.EmployeeData data, int securityLevel, ArrayList deptLocList)
        {
            Calrinix.Data.EmployeeData previousEmployee = null;

            // Finds the visible employee just before data in surname, forename and employeeID
            // order, leavers included. The subquery over getSearchSQL supplies the visible ids,
            // and the DESC order with TOP 1 picks the nearest preceding row. A null data skips the
            // query and returns null.
            if (data != null)
            {
                try
                {
                    String sql = "SELECT TOP 1 * FROM [employee] WHERE ";
                    // Comparisons are strict, so a row equal on all three keys, including data's
                    // own row, is never returned. Example: for Smith, John, E5 the candidates are
                    // any earlier surname, Smith with an earlier forename, or Smith John with a
                    // code before E5.
                    sql += "([surname] < ? OR ([surname] = ? AND [forename] < ?) ";
                    sql += "OR ([surname] = ? AND [forename] = ? AND [employeeID] < ?)) ";
                    sql += "AND [id] IN (SELECT [list].[id] FROM (" + getSearchSQL(String.Empty, String.Empty, String.Empty, true, 0, 0, 0, securityLevel, deptLocList) + ") as [list]) ORDER BY [surname] DESC, [forename] DESC, [employeeID] DESC, [id] DESC";
                    OdbcCommand cmd = getCommand();
                    cmd.CommandText = sql;
                    // Six parameters in marker order: surname; surname and forename; surname,
                    // forename and code. The last one is named id but carries the employee code
                    // for the [employeeID] comparison.
                    String surname = data.getSurname();
                    String forename = data.getForename();
                    // FIRST
                    cmd.Parameters.Add("surname1", OdbcType.VarChar).Value = surname;
                    // SECOND
                    cmd.Parameters.Add("surname2", OdbcType.VarChar).Value = surname;
                    cmd.Parameters.Add("forename1", OdbcType.VarChar).Value = forename;
                    // THIRD
                    cmd.Parameters.Add("surname3", OdbcType.VarChar).Value = surname;
                    cmd.Parameters.Add("forename2", OdbcType.VarChar).Value = forename;
                    // LAST.
                    cmd.Parameters.Add("id", OdbcType.VarChar).Value = data.getEmployeeID();
                    // A null result means data comes first in the order or the query failed.
                    previousEmployee = getEmployee(cmd);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
            }
            return previousEmployee;
        }

        // Get next employee.
        public Calrinix.Data.EmployeeData getNextEmployee(Calrinix.Data.EmployeeData data, int securityLevel, ArrayList deptLocList)
        {
            Calrinix.Data.EmployeeData nextEmployee = null;

            if (data != null)
            {
                try
                {
                    // Mirrors getPreviousEmployee with > tests and the ascending
                    // DEFAULT_ORDER_SQL, so TOP 1 is the nearest following visible employee, and
                    // null means data is last or the query failed.
                    String sql = "SELECT TOP 1 * FROM [employee] WHERE ";
                    sql += "([surname] > ? OR ([surname] = ? AND [forename] > ?) ";
                    sql += "OR ([surname] = ? AND [forename] = ? AND [employeeID] > ?)) ";
                    sql += "AND [id] IN (SELECT [list].[id] FROM (" + 
                        getSearchSQL(String.Empty, String.Empty, String.Empty, true, 0, 0, 0, securityLevel, deptLocList) + ") as [list])" + 
                        DEFAULT_ORDER_SQL;
                    OdbcCommand cmd = getCommand();
                    cmd.CommandText = sql;
                    // Parameters follow the same six-marker order as getPreviousEmployee, with the
                    // employee code last.
                    String surname = data.getSurname();
                    String forename = data.getForename();
                    // FIRST
                    cmd.Parameters.Add("surname1", OdbcType.VarChar).Value = surname;
                    // SECOND
                    cmd.Parameters.Add("surname2", OdbcType.VarChar).Value = surname;
                    cmd.Parameters.Add("forename1", OdbcType.VarChar).Value = forename;
                    // THIRD
                    cmd.Parameters.Add("surname3", OdbcType.VarChar).Value = surname;
                    cmd.Parameters.Add("forename2", OdbcType.VarChar).Value = forename;
                    // LAST.
                    cmd.Parameters.Add("id", OdbcType.VarChar).Value = data.getEmployeeID();
                    nextEmployee = getEmployee(cmd);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
            }
            return nextEmployee;
        }
        
        // Get employee count.
        public int getEmployeeCount(ref int leaverCount)
        {
            // Each derived table yields one row with a constant id of 1, and joining the two on
            // that id puts both counts in a single row. Current employees have no leaver row, or
            // [leaver] = 0, or a leaving date today or later. Leavers have [leaver] = 1 and a
            // leaving date before today.
            int returnValue = 0;
            // leaverCount is reset first, so a failure reports 0 for both counts.
            leaverCount = 0;

            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                
                // Employees.
                var sql = new System.Text.StringBuilder();
                sql.Append("SELECT employees, leavers FROM ");
                sql.Append("(SELECT 1 AS id, COUNT(*) AS employees FROM ");
                sql.Append("[employee] WHERE NOT EXISTS (");
                sql.Append("SELECT [employeeLeaver].[id] FROM [employeeLeaver] ");
                sql.Append("WHERE [employee].[id] = [employeeLeaver].[calrinixID])");
                sql.Append("OR EXISTS (SELECT [employeeLeaver].[id] FROM ");
                sql.Append("[employeeLeaver] WHERE [employee].[id] = ");
                sql.Append("[employeeLeaver].[calrinixID] AND ");
                sql.Append("([leaver] = 0 OR [leavingDate] >= ?))) AS emps ");
                sql.Append("INNER JOIN ");
                sql.Append("(SELECT 1 AS id, COUNT(*) AS leavers FROM ");
                sql.Append("[employee] WHERE ");
                sql.Append("EXISTS (SELECT [employeeLeaver].[id] FROM ");
                sql.Append("[employeeLeaver] WHERE [employee].[id] = ");
                sql.Append("[employeeLeaver].[calrinixID] AND ");
                sql.Append("([leaver] = 1 AND [leavingDate] < ?))) AS leav ");
                sql.Append("ON emps.id = leav.id");
               
                cmd.CommandText = sql.ToString();
                // Both markers take today: the first for the current-employee test and the second
                // for the leaver test.
                cmd.Parameters.Add("date1", OdbcType.DateTime).Value = DateTime.Today;
                cmd.Parameters.Add("date2", OdbcType.DateTime).Value = DateTime.Today;
                
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Process results.
                if (reader.Read())
                {
                    returnValue = reader.GetInt32(0);
                    leaverCount = reader.GetInt32(1);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return returnValue;
        }
        
        // Delete procedure
        public bool deleteProcedure(String instanceID)
        {
            // Removes one workflow instance's rows from [WFLifeCycle], [WFStage] and [WFTask] in a
            // single transaction. The parameter is added once and binds to the single ? in each of
            // the three statements. The method returns true or rethrows; it never returns false.
            bool returnValue = false;
            OdbcCommand cmd = null;
            Exception error = null;
            try
            {
                cmd = getCommand();
                
                cmd.Parameters.Add("instanceID", OdbcType.VarChar).Value = instanceID;

                // The transaction begins on the command's connection before any statement runs,
                // and the commit comes only after all three deletes succeed.
                cmd.Transaction = cmd.Connection.BeginTransaction();
                
                cmd.CommandText = "DELETE FROM [WFLifeCycle] WHERE [InstanceID] = ?";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DELETE FROM [WFStage] WHERE [InstanceID] = ?";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DELETE FROM [WFTask] WHERE [InstanceID] = ?";
                cmd.ExecuteNonQuery();
                
                cmd.Transaction.Commit();
                returnValue = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                error = e;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }
            // The exception is rethrown only after the finally block has closed the connection.
            if (error != null)
                throw error;
            return returnValue;
        }

        // 11/08/2005 - Is the Employee ID chosen unique to the organisation?
        public bool isUniqueEmployeeID(long id, string employeeID)
        {
            // Counts rows with a different [id] that already use this code. count starts at -1, so
            // a failed query or missing row reports the code as not unique. Example: if only id 5
            // holds E12, (5, "E12") gives 0 and true, while (7, "E12") gives 1 and false.
            int count = (-1);
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = UNIQUE_EMPLOYEE_ID_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                cmd.Parameters.Add("employeeID", OdbcType.VarChar).Value = employeeID;

                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return (count == 0);
        }

        // Save employee.
        public Boolean save(ref Calrinix.Data.EmployeeData data)
        {
            // Inserts data as a new row whose key is the current maximum id from getMaxID plus 1.
            // The key is written into data, which the caller sees through ref. A null data inserts
            // nothing and returns false without throwing; database errors are rethrown.
            bool returnValue = false;
            OdbcCommand cmd = null;
            Exception error = null;
            try
            {
                // Get the next key before saving.
                long nextKey = getMaxID("[" + Calrinix.Data.EmployeeManagerData.TableName + "]") + 1;

                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = INSERT_EMPLOYEE_SQL;
                    data.setID(nextKey);
                    // The id is added before mapData because [id] is the first insert column.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = nextKey;
                    mapData(ref cmd, data);

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    returnValue = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                error = e;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }
            if (error != null)
                throw error;
            return returnValue;
        }

        // Update employee.
        public Boolean update(Calrinix.Data.EmployeeData data)
        {
            // Writes every mapped column of the row whose [id] equals data.getID(). If no row
            // matches, nothing changes and true is still returned. A null data returns false
            // without throwing; database errors are rethrown.
            bool returnValue = false;
            OdbcCommand cmd = null;
            Exception error = null;
            try
            {
                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = UPDATE_EMPLOYEE_SQL;
                    mapData(ref cmd, data);
                    // The id is added after mapData because its ? is the last marker, in the WHERE
                    // clause.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    returnValue = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                error = e;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }
            if (error != null)
                throw error;
            return returnValue;
        }

        // Delete employee.
        public Boolean delete(long id)
        {
            // Removes the employee and each listed child record in one transaction. References to
            // the employee in job reports-to, EHS reports-to, risk-assessment schedules and login
            // links are set to 0 instead of deleting the rows that hold them.
            bool returnValue = false;
            OdbcCommand cmd = null;
            Exception error = null;
            try
            {
                cmd = getCommand();
                // Added once, before any statement runs; each command text that follows has
                // exactly one ? until the parameter is cleared.
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                // The commit happens only after every statement below succeeds; any exception
                // skips it, is traced, and is rethrown once the connection is closed.
                cmd.Transaction = cmd.Connection.BeginTransaction();
                // Delete employee record.
                cmd.CommandText = "DELETE FROM [" + Calrinix.Data.EmployeeManagerData.TableName + "] WHERE [id] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee attendance record.
                cmd.CommandText = "DELETE FROM [employeeAttendance] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee bank record.
                cmd.CommandText = "DELETE FROM [employeeBank] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee benefit record.
                cmd.CommandText = "DELETE FROM [employeeBenefit] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee contact record.
                cmd.CommandText = "DELETE FROM [employeeContactDetails] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee disciplinary record.
                cmd.CommandText = "DELETE FROM [employeeDisciplinary] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee document record.
                cmd.CommandText = "DELETE FROM [employeeDocument] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee emergency contact record.
                cmd.CommandText = "DELETE FROM [employeeEmergencyContact] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee entitlement record.
                cmd.CommandText = "DELETE FROM [employeeEntitlement] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee grievance record.
                cmd.CommandText = "DELETE FROM [employeeGrievance] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee holidayYear record.
                cmd.CommandText = "DELETE FROM [employeeHolidayYear] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee job record.
                cmd.CommandText = "DELETE FROM [employeeJob] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee leaver record.
                cmd.CommandText = "DELETE FROM [employeeLeaver] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee media record.
                cmd.CommandText = "DELETE FROM [employeeMedia] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee medicalContact record.
                cmd.CommandText = "DELETE FROM [employeeMedicalContact] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee note record.
                cmd.CommandText = "DELETE FROM [employeeNote] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee qualification record.
                cmd.CommandText = "DELETE FROM [employeeQualification] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee training record.
                cmd.CommandText = "DELETE FROM [employeeTraining] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee training need record.
                cmd.CommandText = "DELETE FROM [employeeTrainingNeed] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee vehicle record.
                cmd.CommandText = "DELETE FROM [employeeVehicleDetails] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Delete employee work pattern record.
                cmd.CommandText = "DELETE FROM [employeeWorkPattern] WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // Update employees reporting to this employee.
                cmd.CommandText = "UPDATE [employeeJob] SET [reportsTo] = 0 WHERE [reportsTo] = ?";
                cmd.ExecuteNonQuery();
                // Update employees ehs reporting to this employee.
                cmd.CommandText = "UPDATE [employee] SET [ehsReportsTo] = 0 WHERE [ehsReportsTo] = ?";
                cmd.ExecuteNonQuery();
                // Clear scheduled risk assessment.
                cmd.CommandText = "UPDATE [EHSRiskAssessment] SET [scheduleForID] = 0 WHERE [scheduleForID] = ?";
                cmd.ExecuteNonQuery();
                // 26/06/2006 - Unlink login records.
                cmd.CommandText = "UPDATE [login] SET [calrinixID] = 0 WHERE [calrinixID] = ?";
                cmd.ExecuteNonQuery();
                // 14/09/2006 - Delete workflow records.
                cmd.CommandText = "DELETE FROM [WFLifeCycle] WHERE [EmployeeID] = ?";
                cmd.ExecuteNonQuery();
                // The two cleanup statements below have no markers, so the parameter is removed
                // before they run.
                cmd.Parameters.Clear();
                // Deletes every stage and task whose instance no longer has a [WFLifeCycle] row,
                // not only this employee's. It must run after the lifecycle delete above;
                // otherwise this employee's stages and tasks would still have a lifecycle row and
                // would be kept.
                cmd.CommandText = "DELETE FROM [WFStage] WHERE [InstanceID] NOT IN (" +
                    "SELECT [InstanceID] FROM [WFLifeCycle])";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM [WFTask] WHERE [InstanceID] NOT IN (" +
                    "SELECT [InstanceID] FROM [WFLifeCycle])";
                cmd.ExecuteNonQuery();
                // Commit transaction.
                cmd.Transaction.Commit();
                returnValue = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                error = e;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }
            if (error != null)
                throw error;
            return returnValue;
        }
    }
}
// End of file.
