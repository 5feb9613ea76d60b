/*
 * Gives the rest of the program one entry point to the database layer. AdoConnectionManager builds
 * one IAdoConnection, either from a DSN plus fixed credentials or from a caller's full ODBC
 * connection string. It then hands out the data managers that connection creates. Every getter
 * checks the held connection first and returns null, String.Empty or false when none was made,
 * which happens when the first constructor gets a type other than zero. WFTaskManagerAdoOdbc reads
 * wfTask rows into WFTaskData objects through commands from its AdoOdbc base, and builds
 * positional ODBC parameters from a WFTaskData for writes.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Interfaces.EHS;
using Calrinix.Data.Interfaces.SelfService;

namespace Calrinix.Ado
{
	/// <summary>
	/// Holds no state beyond one connection object and a DSN string, and does not open or close
	/// connections itself. Every manager it returns comes straight from the connection, so the
	/// connection decides whether repeated calls give the same instance or a new one.
	/// </summary>
	public class AdoConnectionManager
	{
	    /// <summary>
	    /// Null until a constructor sets it. It stays null when the DSN constructor is given a
	    /// nonzero type, which is why every getter below tests it before use.
	    /// </summary>
	    private IAdoConnection adoConnection;
		/// <summary>
		/// Set only by initialiseConnection, to the DSN actually used. The connection-string
		/// constructor leaves it null, and getDSN reads from the connection object instead of this
		/// field.
		/// </summary>
		public string dsn;
		
		/// <summary>
		/// Like every manager getter here, forwards to the connection and returns null when there
		/// is no connection, so callers must check the result before use.
		/// </summary>
		public IProfileRestrictionsManagerAdo getProfileRestrictionsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getProfileRestrictionsManagerAdo();
			}
			return null;
		}
		
		/// <summary>
		/// Only type 0 builds a connection. Any other type leaves the manager with no connection,
		/// so later calls return null, empty or false rather than throwing. The user name and
		/// password are fixed here, not taken from the caller.
		/// </summary>
		public AdoConnectionManager(String datasource, short type) {
		    initialiseConnection(datasource, "Calrinix", "DB_PASSWORD_PLACEHOLDER", type);
		}
        
        /// <summary>
        /// Passes the string through unchanged, so its DSN, driver and credentials come entirely
        /// from the caller. The dsn field is not filled in on this path.
        /// </summary>
        public AdoConnectionManager(string ConnectionString)
        {
            adoConnection = new AdoConnectionOdbc();
            adoConnection.setConnection(ConnectionString);            
        }

        /// <summary>
        /// Builds an ODBC string of the form DSN=...;UID=...;pwd=... with String.Format. For
        /// example, datasource "PAYROLL" with type 0 sets dsn to "PAYROLL" and produces
        /// "DSN=PAYROLL;UID=" followed by the given user name, then ";pwd=" followed by the given
        /// password.
        /// </summary>
        private void initialiseConnection(String datasource, String username, String password, short type)
        {
            // Any other type value falls through silently, leaving both adoConnection and dsn
            // unset.
            if (type == 0)
            {
				// An empty datasource falls back to the "CALRINIX" DSN. A null datasource throws
				// NullReferenceException here, before any connection object is created.
				if (datasource.Length == 0) {
                    dsn = "CALRINIX";
				} else {
				    // A non-empty datasource is used verbatim as the DSN name.
				    dsn = datasource;
				}
					
				// The connection object is created only after dsn is settled, so the string set
				// below always names the chosen DSN.
				adoConnection = new AdoConnectionOdbc();
				adoConnection.setConnection(String.Format("DSN={0};UID={1};pwd={2}", dsn, username, password));
			}
		}
		
		/// <summary>
		/// Returns whatever the connection hands back for a false argument. With no connection the
		/// caller gets null, not an exception.
		/// </summary>
		public IDbConnection getConnection()
		{
			if (adoConnection != null) {
				return adoConnection.getConnection(false);
			}
			return null;
		}
		
			/// <summary>
			/// Method to return the Location of the Database currently connected to the Database Connection Manager
			/// </summary>
			/// <returns>A String representing the location of the Database (if able to locate and/or connected to a database), otherwise will 
			/// return String.Empty</returns>
		public String getDatabaseLocation()
		{
			if (adoConnection != null)
			{
				return adoConnection.getDatabaseLocation();
			}
			return String.Empty;
		}
		
		/// <summary>
		/// Short-circuits to false when there is no connection, so false means either another kind
		/// of database or no connection at all.
		/// </summary>
		public bool isSQLServerConnection() {
			return (adoConnection != null) && adoConnection.isSQLServerConnection();
		}
		
		/// <summary>
		/// Same test as isSQLServerConnection. Both can be false at once, for instance when no
		/// connection exists.
		/// </summary>
		public bool isAccessConnection() {
			return (adoConnection != null) && adoConnection.isAccessConnection();
		}

		
		/// <summary>
		/// Returns String.Empty rather than null when there is no connection, unlike the manager
		/// getters, so a caller can compare or concatenate the result without a null check.
		/// </summary>
		public string getDSN() {
			if (adoConnection != null) {
				return adoConnection.getDSN();
			}
			return String.Empty;
		}
		
		public IEmployeeManagerAdo getEmployeeManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeManagerAdo();
			}
			return null;
		}
		
		public IOptionManagerAdo getOptionManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getOptionManagerAdo();
			}
			return null;
		}

		public IOptionPropertiesManagerAdo getOptionPropertiesManagerAdo() {
			if (adoConnection != null) {
				return adoConnection.getOptionPropertiesManagerAdo();
			}
			return null;
		}

		public IOptionTypeManagerAdo getOptionTypeManagerAdo() {
			if (adoConnection != null) {
				return adoConnection.getOptionTypeManagerAdo();
			}
			return null;
		}

		public IEmployeeContactDetailsManagerAdo getEmployeeContactDetailsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeContactDetailsManagerAdo();
			}
			return null;
		}
		
		public IContactDetailsChangeRequestManagerAdo getContactDetailsChangeRequestManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getContactDetailsChangeRequestManagerAdo();
			}
			return null;
		}

		public IEmployeeDetailsChangeRequestManagerAdo getEmployeeDetailsChangeRequestManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeDetailsChangeRequestManagerAdo();
			}
			return null;
		}
		
		public IEmergencyDetailsChangeRequestManagerAdo getEmergencyDetailsChangeRequestManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmergencyDetailsChangeRequestManagerAdo();
			}
			return null;
		}
		
		public IEmployeeEmergencyContactManagerAdo getEmployeeEmergencyContactManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeEmergencyContactManagerAdo();
			}
			return null;
		}
		
		public ILoginManagerAdo getLoginManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getLoginManagerAdo();
			}
			return null;
		}
		
		public ILoginProfileManagerAdo getLoginProfileManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getLoginProfileManagerAdo();
			}
			return null;
		}
		
		public ILoginDepartmentLocationManagerAdo getLoginDepartmentLocationManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getLoginDepartmentLocationManagerAdo();
			}
			return null;
		}

		public ILicenceManagerAdo getLicenceManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getLicenceManagerAdo();
			}
			return null;
		}
		
		public IEmployeeMediaManagerAdo getEmployeeMediaManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeMediaManagerAdo();
			}
			return null;
		}
		
		public IEmployeeBankManagerAdo getEmployeeBankManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeBankManagerAdo();
			}
			return null;
		}
		
		public IEmployeeBenefitManagerAdo getEmployeeBenefitManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeBenefitManagerAdo();
			}
			return null;
		}
		public IEmployeeVehicleDetailsManagerAdo getEmployeeVehicleDetailsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeVehicleDetailsManagerAdo();
			}
			return null;
		}
		
		public IEmployeeMedicalContactsManagerAdo getEmployeeMedicalContactsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeMedicalContactsManagerAdo();
			}
			return null;
		}
		
		/// <summary>
		/// The getter name differs from its return type, but it forwards to the connection's
		/// getNoteManagerAdo under the same null rule as the rest.
		/// </summary>
		public IEmployeeNoteManagerAdo getNoteManagerAdo()
		{
			if (adoConnection != null) {
				return adoConnection.getNoteManagerAdo();
			}
			return null;
		}
		
		public IEmployeeQualificationManagerAdo getEmployeeQualificationManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeQualificationManagerAdo();
			}
			return null;
		}

		public IEmployeeDocumentManagerAdo getEmployeeDocumentManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeDocumentManagerAdo();
			}
			return null;
		}

		public IEmployeeJobManagerAdo getEmployeeJobManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeJobManagerAdo();
			}
			return null;
		}
		
		public IEmployeeLeaverManagerAdo getEmployeeLeaverManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeLeaverManagerAdo();
			}
			return null;
		}
		
		public IEmployeeDisciplinaryManagerAdo getEmployeeDisciplinaryManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeDisciplinaryManagerAdo();
			}
			return null;
		}
		
		public IEmployeeGrievanceManagerAdo getEmployeeGrievanceManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeGrievanceManagerAdo();
			}
			return null;
		}
		
		public IEmployeeTrainingManagerAdo getEmployeeTrainingManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeTrainingManagerAdo();
			}
			return null;
		}
		
		public IEmployeeTrainingNeedManagerAdo getEmployeeTrainingNeedManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeTrainingNeedManagerAdo();
			}
			return null;
		}
		
		public IEmployeeAttendanceManagerAdo getEmployeeAttendanceManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeAttendanceManagerAdo();
			}
			return null;
		}
		
		public IEmployeeWorkPatternManagerAdo getEmployeeWorkPatternManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeWorkPatternManagerAdo();
			}
			return null;
		}
		
		public IEmployeeEntitlementManagerAdo getEmployeeEntitlementManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeEntitlementManagerAdo();
			}
			return null;
		}
		
		public IEmployeeHolidayYearManagerAdo getEmployeeHolidayYearManagerAdo() 
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmployeeHolidayYearManagerAdo();
			}
			return null;
		}

		public ICompanyManagerAdo getCompanyManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getCompanyManagerAdo();
			}
			return null;
		}
		
		public IDocumentSettingsManagerAdo getDocumentSettingsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getDocumentSettingsManagerAdo();
			}
			return null;
		}
		
		public IHolidayParametersManagerAdo getHolidayParametersManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getHolidayParametersManagerAdo();
			}
			return null;
		}

		public ISystemParametersManagerAdo getSystemParametersManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getSystemParametersManagerAdo();
			}
			return null;
		}
		
		public IHolidayStatutoryManagerAdo getHolidayStatutoryManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getHolidayStatutoryManagerAdo();
			}
			return null;
		}

		public IHolidayYearManagerAdo getHolidayYearManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getHolidayYearManagerAdo();
			}
			return null;
		}

		public IEntitlementsManagerAdo getEntitlementsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEntitlementsManagerAdo();
			}
			return null;
		}

		public IEHSRiskAssessmentManagerAdo getEHSRiskAssessmentManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEHSRiskAssessmentManagerAdo();
			}
			return null;
		}

		public IEHSHazardRiskManagerAdo getEHSHazardRiskManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEHSHazardRiskManagerAdo();
			}
			return null;
		}

		public IEHSAccidentManagerAdo getEHSAccidentManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEHSAccidentManagerAdo();
			}
			return null;
		}

		public IEHSAccidentWitnessManagerAdo getEHSAccidentWitnessManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEHSAccidentWitnessManagerAdo();
			}
			return null;
		}

		public IEHSTaskManagerAdo getEHSTaskManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEHSTaskManagerAdo();
			}
			return null;
		}

		public IEHSTaskSubtaskManagerAdo getEHSTaskSubtaskManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEHSTaskSubtaskManagerAdo();
			}
			return null;
		}

		public ITrainingNeedManagerAdo getTrainingNeedManagerAdo() {
			if (adoConnection != null) {
				return adoConnection.getTrainingNeedManagerAdo();
			}
			return null;
		}

		public IFtpSettingsManagerAdo getFtpSettingsManagerAdo() {
			if (adoConnection != null) {
				return adoConnection.getFtpSettingsManagerAdo();
			}
			return null;
		}

		public IVersionManagerAdo getVersionManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getVersionManagerAdo();
			}
			return null;
		}

		public ISageAllowedMachinesManagerAdo getSageAllowedMachinesManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getSageAllowedMachinesManagerAdo();
			}
			return null;
		}

		public ISageEmployeeMappingManagerAdo getSageEmployeeMappingManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getSageEmployeeMappingManagerAdo();
			}
			return null;
		}

		public ISageErrorsManagerAdo getSageErrorsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getSageErrorsManagerAdo();
			}
			return null;
		}

		/// <summary>
		/// Hands out the connection's IWFTaskManagerAdo. WFTaskManagerAdoOdbc below implements that
		/// interface, but the connection decides which class is actually returned.
		/// </summary>
		public IWFTaskManagerAdo getWFTaskManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getWFTaskManagerAdo();
			}
			return null;
		}

	    public IAbsenceEventManagerAdo getAbsenceEventManagerAdo()
	    {
	        if (adoConnection != null)
	        {
	            return adoConnection.getAbsenceEventManagerAdo();
	        }
	        return null;
	    }

		public IProgramOptionsManagerAdo getProgramOptionsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getProgramOptionsManagerAdo();
			}
			return null;
		}

		public ISelfServiceRequestGroupManagerAdo getSelfServiceRequestGroupManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getSelfServiceRequestGroupManagerAdo();
			}
			return null;
		}

		public IEmailTemplatesManagerAdo getEmailTemplatesManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getEmailTemplatesManagerAdo();
			}
			return null;
		}

		public IRestrictionsManagerAdo getRestrictionsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getRestrictionsManagerAdo();
			}
			return null;
		}

		public ISelfServiceEmailSettingsManagerAdo getSelfServiceEmailSettingsManagerAdo()
		{
			if (adoConnection != null)
			{
				return adoConnection.getSelfServiceEmailSettingsManagerAdo();
			}
			return null;
		}
    }

    /// <summary>
    /// Reads wfTask rows through the command and connection supplied by the AdoOdbc base. The
    /// reading mapData maps columns by name into WFTaskData. The second mapData overload goes the
    /// other way, filling a command's parameters from a WFTaskData.
    /// </summary>
    public class WFTaskManagerAdoOdbc : AdoOdbc, IWFTaskManagerAdo
    {
        /// <summary>
        /// ODBC binds ? markers by position, not by name, so the single parameter added in
        /// getWorkflowTask fills this marker. The SQL fields are protected and not readonly, so a
        /// derived class can replace the text.
        /// </summary>
        protected String SELECT_WFTASK_SQL = "SELECT * FROM [wfTask] WHERE [instanceID] = ?";
        /// <summary>
        /// Unfiltered read of the whole table. getWorkflowTaskList keeps every mapped row in
        /// memory, so the list grows with the table.
        /// </summary>
        protected String SELECT_ALL_WFTASKS_SQL = "SELECT * FROM [wfTask]";

        /// <summary>
        /// Copies one wfTask row into a WFTaskData. Columns are read in a fixed order inside a
        /// single try. If any read fails, the exception is traced and rethrown, so a partly
        /// filled object is never returned.
        /// </summary>
        protected WFTaskData mapData(OdbcDataReader reader)
        {
            // Columns are looked up by name, so their order in SELECT * does not matter. A column
            // missing from the table makes GetOrdinal or the indexer throw.
            WFTaskData wfTaskData = new WFTaskData();

            try
            {
                // Nullable text columns become String.Empty, so after mapping a NULL and a stored
                // empty string look alike. For example, a NULL Status gives Status equal to
                // String.Empty.
                wfTaskData.InstanceID = reader.IsDBNull(reader.GetOrdinal("InstanceID")) ? String.Empty : (string)reader["InstanceID"];
                // Number, flag and Modified columns are unboxed directly. A NULL there, or a value
                // whose type is not exactly Int32, Boolean or DateTime (such as a boxed short),
                // throws InvalidCastException.
                wfTaskData.LifeCycleID = (int)reader["LifeCycleID"];
                wfTaskData.StageID = (int)reader["StageID"];
                wfTaskData.TaskID = (int)reader["TaskID"];
                wfTaskData.Status = reader.IsDBNull(reader.GetOrdinal("Status")) ? String.Empty : (string)reader["Status"];
                wfTaskData.Description = reader.IsDBNull(reader.GetOrdinal("Description")) ? String.Empty : (string)reader["Description"];
                wfTaskData.Program = reader.IsDBNull(reader.GetOrdinal("Program")) ? String.Empty : (string)reader["Program"];
                wfTaskData.ParentID = (int)reader["ParentID"];
                wfTaskData.GUID = reader.IsDBNull(reader.GetOrdinal("GUID")) ? String.Empty : (string)reader["GUID"];
                wfTaskData.Modified = (DateTime)reader["Modified"];
                wfTaskData.ModifiedBy = reader.IsDBNull(reader.GetOrdinal("ModifiedBy")) ? String.Empty : (string)reader["ModifiedBy"];
                wfTaskData.Rerun = (bool)reader["Rerun"];
                wfTaskData.RerunDropsOut = (bool)reader["RerunDropsOut"];
                wfTaskData.StoresNotes = (bool)reader["StoresNotes"];
                wfTaskData.SQLText = reader.IsDBNull(reader.GetOrdinal("SQLText")) ? String.Empty : (string)reader["SQLText"];
                wfTaskData.HelpText = reader.IsDBNull(reader.GetOrdinal("HelpText")) ? String.Empty : (string)reader["HelpText"];
                wfTaskData.Offset = (int)reader["Offset"];
                wfTaskData.DeleteDiary = (bool)reader["DeleteDiary"];
                wfTaskData.Address = reader.IsDBNull(reader.GetOrdinal("Address")) ? String.Empty : (string)reader["Address"];
                wfTaskData.CC = reader.IsDBNull(reader.GetOrdinal("CC")) ? string.Empty : (string)reader["CC"];
                wfTaskData.Subject = reader.IsDBNull(reader.GetOrdinal("Subject")) ? String.Empty : (string)reader["Subject"];
                wfTaskData.Body = reader.IsDBNull(reader.GetOrdinal("Body")) ? String.Empty : (string)reader["Body"];
                wfTaskData.FormPage = (int)reader["FormPage"];
                wfTaskData.FormName = reader.IsDBNull(reader.GetOrdinal("FormName")) ? String.Empty : (string)reader["FormName"];
                wfTaskData.WaitTime = (int)reader["WaitTime"];
                wfTaskData.ScriptText = reader.IsDBNull(reader.GetOrdinal("ScriptText")) ? string.Empty : (string)reader["ScriptText"];
                wfTaskData.Notes = reader.IsDBNull(reader.GetOrdinal("Notes")) ? String.Empty : (string)reader["Notes"];
                // Nullable date columns map to DateTime.MinValue, so callers test against
                // DateTime.MinValue to detect a missing WaitExpire or DueForCompletion.
                wfTaskData.WaitExpire = reader.IsDBNull(reader.GetOrdinal("WaitExpire")) ? DateTime.MinValue : (DateTime)reader["WaitExpire"];
                wfTaskData.Auto = (bool)reader["Auto"];
                wfTaskData.RepeatStage = (int)reader["RepeatStage"];
                wfTaskData.RepeatTask = (int)reader["RepeatTask"];
                wfTaskData.RepeatMax = (int)reader["RepeatMax"];
                wfTaskData.Repeated = (int)reader["Repeated"];
                wfTaskData.Key = reader.IsDBNull(reader.GetOrdinal("Key")) ? String.Empty : (string)reader["Key"];
                wfTaskData.ShowHelpInDialog = (bool) reader["ShowHelpInDialog"];
                wfTaskData.WRoles = reader.IsDBNull(reader.GetOrdinal("WRoles")) ? string.Empty : (string)reader["WRoles"];
                wfTaskData.DRoles = reader.IsDBNull(reader.GetOrdinal("DRoles")) ? string.Empty : (string)reader["DRoles"];
                wfTaskData.CompleteInDays = (int)reader["CompleteInDays"];
                wfTaskData.CompleteInDaysWorkingDays = (bool)reader["CompleteInDaysWorkingDays"];
                wfTaskData.DueForCompletion = reader.IsDBNull(reader.GetOrdinal("DueForCompletion")) ? DateTime.MinValue : (DateTime)reader["DueForCompletion"];
                wfTaskData.UID = reader.IsDBNull(reader.GetOrdinal("UID")) ? string.Empty : (string)reader["UID"];
                wfTaskData.MultipleParentTask = (bool)reader["MultipleParentTask"];
                wfTaskData.ParentUID = reader.IsDBNull(reader.GetOrdinal("ParentUID")) ? string.Empty : (string)reader["ParentUID"];
                wfTaskData.DocumentName = reader.IsDBNull(reader.GetOrdinal("DocumentName")) ? string.Empty : (string)reader["DocumentName"];
                wfTaskData.NotesPrompt = reader.IsDBNull(reader.GetOrdinal("NotesPrompt")) ? string.Empty : (string)reader["NotesPrompt"];
                wfTaskData.Check = reader.IsDBNull(reader.GetOrdinal("Check")) ? string.Empty : (string)reader["Check"];
            }
            catch (Exception exp)
            {
				System.Diagnostics.Trace.WriteLine(exp.Message);
				// A bare throw keeps the original stack trace. The trace line makes the failure
				// visible even where a caller swallows the exception, as both readers below do.
				throw;
			}
			return wfTaskData;
        }

        /// <summary>
        /// Appends 46 parameters whose order must match the ? markers of whatever INSERT or UPDATE
        /// text the caller sets, because ODBC ignores parameter names. Adding, removing or
        /// reordering a line here changes which column each value lands in. Any parameters already
        /// on the command come before these.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, WFTaskData data)
        {
            // Text fields hold String.Empty wherever mapData read a NULL, so a read-then-write
            // round trip stores empty strings rather than NULLs. Unset dates are sent as
            // DateTime.MinValue.
            cmd.Parameters.Add("instanceID", OdbcType.VarChar).Value = data.InstanceID;
            cmd.Parameters.Add("lifeCycleID", OdbcType.Int).Value = data.LifeCycleID;
            cmd.Parameters.Add("stageID", OdbcType.Int).Value = data.StageID;
            cmd.Parameters.Add("taskID", OdbcType.Int).Value = data.TaskID;
            cmd.Parameters.Add("status", OdbcType.VarChar).Value = data.Status;
            cmd.Parameters.Add("description", OdbcType.VarChar).Value = data.Description;
            cmd.Parameters.Add("program", OdbcType.VarChar).Value = data.Program;
            cmd.Parameters.Add("parentID", OdbcType.Int).Value = data.ParentID;
            cmd.Parameters.Add("guid", OdbcType.VarChar).Value = data.GUID;
            cmd.Parameters.Add("modified", OdbcType.DateTime).Value = data.Modified;
            cmd.Parameters.Add("modifiedBy", OdbcType.VarChar).Value = data.ModifiedBy;
            cmd.Parameters.Add("rerun", OdbcType.Bit).Value = data.Rerun;
            cmd.Parameters.Add("rerunDropsOut", OdbcType.Bit).Value = data.RerunDropsOut;
            cmd.Parameters.Add("storesNotes", OdbcType.Bit).Value = data.StoresNotes;
            cmd.Parameters.Add("sqlText", OdbcType.VarChar).Value = data.SQLText;
            cmd.Parameters.Add("helpText", OdbcType.VarChar).Value = data.HelpText;
            cmd.Parameters.Add("offset", OdbcType.Int).Value = data.Offset;
            cmd.Parameters.Add("deleteDiary", OdbcType.Bit).Value = data.DeleteDiary;
            cmd.Parameters.Add("address", OdbcType.VarChar).Value = data.Address;
            cmd.Parameters.Add("cc", OdbcType.VarChar).Value = data.CC;
            cmd.Parameters.Add("subject", OdbcType.VarChar).Value = data.Subject;
            cmd.Parameters.Add("body", OdbcType.VarChar).Value = data.Body;
            cmd.Parameters.Add("formPage", OdbcType.Int).Value = data.FormPage;
            cmd.Parameters.Add("formName", OdbcType.VarChar).Value = data.FormName;
            cmd.Parameters.Add("waitTime", OdbcType.Int).Value = data.WaitTime;
            cmd.Parameters.Add("scriptText", OdbcType.VarChar).Value = data.ScriptText;
            cmd.Parameters.Add("notes", OdbcType.VarChar).Value = data.Notes;
            cmd.Parameters.Add("waitExpire", OdbcType.DateTime).Value = data.WaitExpire;
            cmd.Parameters.Add("auto", OdbcType.Int).Value = data.Auto;
            cmd.Parameters.Add("repeatStage", OdbcType.Int).Value = data.RepeatStage;
            cmd.Parameters.Add("repeatTask", OdbcType.Int).Value = data.RepeatTask;
            cmd.Parameters.Add("repeatMax", OdbcType.Int).Value = data.RepeatMax;
            cmd.Parameters.Add("repeated", OdbcType.Int).Value = data.Repeated;
            cmd.Parameters.Add("key", OdbcType.VarChar).Value = data.Key;
            cmd.Parameters.Add("showHelpInDialog", OdbcType.Bit).Value = data.ShowHelpInDialog;
            cmd.Parameters.Add("wRoles", OdbcType.VarChar).Value = data.WRoles;
            cmd.Parameters.Add("dRoles", OdbcType.VarChar).Value = data.DRoles;
            cmd.Parameters.Add("completeInDays", OdbcType.Int).Value = data.CompleteInDays;
            cmd.Parameters.Add("completeInDaysWorkingDays", OdbcType.Bit).Value = data.CompleteInDaysWorkingDays;
            cmd.Parameters.Add("dueForCompletion", OdbcType.DateTime).Value = data.DueForCompletion;
            cmd.Parameters.Add("uid", OdbcType.VarChar).Value = data.UID;
            cmd.Parameters.Add("multipleParentTask", OdbcType.Bit).Value = data.MultipleParentTask;
            cmd.Parameters.Add("parentUID", OdbcType.VarChar).Value = data.ParentUID;
            cmd.Parameters.Add("documentName", OdbcType.VarChar).Value = data.DocumentName;
            cmd.Parameters.Add("notesPrompt", OdbcType.VarChar).Value = data.NotesPrompt;
            cmd.Parameters.Add("check", OdbcType.VarChar).Value = data.Check;
        }

        /// <summary>
        /// Returns the first row whose instanceID matches and ignores any further matching rows.
        /// When nothing matches or any step fails, the result is a new, unfilled WFTaskData, never
        /// null. Callers therefore cannot tell a missing row from an error by the return value
        /// alone.
        /// </summary>
        public WFTaskData getWorkflowTask(string instanceID)
        {
            // Created up front so the method has a non-null result on every path, including the
            // catch.
            WFTaskData recordset = new WFTaskData();
            OdbcDataReader reader = null;

            try
            {
                // getCommand comes from the AdoOdbc base. ExecuteReader needs the command's
                // connection to be open.
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_WFTASK_SQL;
                cmd.Parameters.Add("instanceID", OdbcType.VarChar).Value = instanceID;
                // CloseConnection ties the connection's lifetime to the reader, so reader.Close in
                // finally also closes the command's connection.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);               

                if (reader.Read())
                {
                    recordset = this.mapData(reader);
                }
            }
            catch (Exception exp)
            {
                // Errors end here after being traced, including those rethrown by mapData, so they
                // never reach the caller.
                System.Diagnostics.Trace.WriteLine(exp.Message);
            }
            finally
            {
                // reader stays null if getCommand or ExecuteReader threw, and then there is no
                // reader to close.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return recordset;
        }

        /// <summary>
        /// Returns every wfTask row as WFTaskData items in an untyped ArrayList. A row with a NULL
        /// in a non-text column is left out. If reading fails partway, the rows mapped so far are
        /// still returned, and the list can be empty.
        /// </summary>
        public ArrayList getWorkflowTaskList()
        {
            // An untyped ArrayList, so callers must cast each item back to WFTaskData.
            ArrayList wfTaskList = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_ALL_WFTASKS_SQL;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // The reader is forward-only, so each row is mapped as soon as it is read and
                // cannot be revisited.
                while (reader.Read())
                {
                    // A row that cannot be read whole is left out; the rows after it are still read.
                    try
                    {
                        // mapData traces its exception before this catch drops it, so each skipped
                        // row still leaves a trace line.
                        wfTaskList.Add(this.mapData(reader));
                    }
                    catch (InvalidCastException)
                    {
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures other than an invalid cast, such as a missing column or a lost
                // connection, stop the loop here. The rows already added are kept.
                System.Diagnostics.Trace.WriteLine(exp.Message);
            }
            finally
            {
                if (reader != null)
                {
                    // Closing the reader also closes the connection, because of CloseConnection on
                    // ExecuteReader above.
                    reader.Close();
                }
            }
            return wfTaskList;
        }
    }
}
