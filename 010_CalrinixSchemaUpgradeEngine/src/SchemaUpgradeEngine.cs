using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.Odbc;
using System.Reflection;
using System.Data;
using Calrinix.Controls;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;
using Calrinix.SchemaUpgradeEngine.Backup;
using Calrinix.Utils;
using Calrinix.Utils.ProductUpdate;

namespace Calrinix.SchemaUpgradeEngine
{
    public class SchemaUpgradeEngine : AdoOdbc
    {
        public delegate void UpgradeError(string errorMessage);
        public event UpgradeError UpgradeErrorEvent;

        /// <summary>
        /// These are static and are overwritten by every constructor, so two instances on different
        /// databases share the last connection's type and location.
        /// </summary>
        private static Boolean accessConnection = false;
        private static string calrinixDatabaseLocation = string.Empty;

        private AdoConnectionManager ado;
        private OptionManagerData optionDataManager = new OptionManagerData();
        private System.Version employersafeDatabaseVersion;
        
        #region Constructor
        /// <summary>
        /// Constructor where AdoConnectionManager specified
        /// </summary>
        /// <param name="adoManager"></param>
        public SchemaUpgradeEngine(AdoConnectionManager adoManager)
        {
            ado = adoManager;
            SchemaUpgradeEngine.accessConnection = ado.isAccessConnection();
            optionDataManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            SchemaUpgradeEngine.calrinixDatabaseLocation = ado.getDatabaseLocation();
        }

        /// <summary>
        /// Constructor from ODBC data source name. A connection string will be created using ODBC
        /// </summary>
        /// <param name="ConnectionString"></param>
        public SchemaUpgradeEngine(string ConnectionString)
        {
            ado = new AdoConnectionManager(ConnectionString);
            SchemaUpgradeEngine.accessConnection = ado.isAccessConnection();
            optionDataManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            SchemaUpgradeEngine.calrinixDatabaseLocation = ado.getDatabaseLocation();
        }
        #endregion

        private System.Version GetProgramVersion()
        {

            // Note that this gets the version number of the entry assembly, i.e. the executable
            // that was started, not the assembly in which this class exists.
            Assembly managedLibraryAssembly = Assembly.GetEntryAssembly();

            // Get the AssemblyName object from this assembly
            AssemblyName assemblyName = managedLibraryAssembly.GetName();

            // This will return the version, but it's a non-standard implementation of the version class
            // (http://msdn.microsoft.com/en-us/library/system.reflection.assemblyname.version.aspx)
            return assemblyName.Version;
        }

        /// <summary>
        /// Check the database schema version against the software version, and attempt to upgrade accordingly
        /// </summary>
        /// <param name="interactive"></param>
        public UpgradeStatus CheckAndPerformUpgrade(Boolean interactive)
        {
            return CheckAndPerformUpgrade(false, interactive);
        }

        /// <summary>
        /// Check the database schema version against the software version, and attempt to upgrade accordingly
        /// </summary>
        /// <param name="interactive"></param>
        /// <param name="isAbsenceSafe5"></param>
        public UpgradeStatus CheckAndPerformUpgrade(Boolean isAbsenceSafe5, Boolean interactive)
        {
            string folderContainingSchemaUpgradeInfoFile = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            return CheckAndPerformUpgrade(GetProgramVersion(), interactive, folderContainingSchemaUpgradeInfoFile, isAbsenceSafe5);
        }

        /// <summary>
        /// Check the database schema version against the software version, and attempt to upgrade accordingly.
        /// This method allows you to specify the program version from an external source which may differ to the
        /// one retrieved from AssemblyInfo.cs. It also allows you to specify a folder which contains the scripts
        /// for the transition of the database e.g to upgrade to ele from ela4.3
        /// </summary>
        /// <param name="ProgramVersion"></param>
        /// <param name="Interactive"></param>
        /// <param name="FolderContainingSchemaUpgradeInfoFile"></param>
        public UpgradeStatus CheckAndPerformUpgrade(System.Version ProgramVersion, bool Interactive, string FolderContainingSchemaUpgradeInfoFile)
        {
            return CheckAndPerformUpgrade(ProgramVersion, Interactive, FolderContainingSchemaUpgradeInfoFile, false);
        }

        /// <summary>
        /// Check the database schema version against the software version, and attempt to upgrade accordingly.
        /// This method allows you to specify the program version from an external source which may differ to the
        /// one retrieved from AssemblyInfo.cs. It also allows you to specify a folder which contains the scripts
        /// for the transition of the database e.g to upgrade to ele from ela4.3
        /// </summary>
        /// <param name="ProgramVersion"></param>
        /// <param name="Interactive"></param>
        /// <param name="FolderContainingSchemaUpgradeInfoFile"></param>
        /// <param name="isAbsenceSafe5"></param>
        public UpgradeStatus CheckAndPerformUpgrade(System.Version ProgramVersion, bool Interactive, string FolderContainingSchemaUpgradeInfoFile, bool isAbsenceSafe5)
        {
            //
            // Set the default cases
            UpgradeStatus returnVal = UpgradeStatus.NotNeeded;

            // Software version will be supplied to method from external source
            System.Version programVersion = null;
            string dbVersion = string.Empty;

            //
            // Get the used Esafe DB Version
            VersionManagerData manager = new VersionManagerData();
            manager.setVersionManagerAdo(ado.getVersionManagerAdo());
            VersionData esafeDB = manager.getVersion();

            // A null version row is treated as an old database without a version table. No upgrade
            // is tried, and Error is returned.
            if (esafeDB != null)
            {
                dbVersion = esafeDB.GetVersionNumber();
            }
            //
            // This may be caused by the fact an old database without a version table is being used.
            else
            {
                if (Interactive)
                {
                    MessageDialogue errorDialogue = new MessageDialogue();
                    errorDialogue.Message = Calrinix.Controls.Properties.Resources.UI_DatabaseError;
                    errorDialogue.MessageSubject = Calrinix.Controls.Properties.Resources.UI_DatabaseErrorSubject;
                    errorDialogue.DoNotShowMessageAgainKey = CalrinixRegistryKey.Blank;
                    errorDialogue.ShowDialog();
                }
                return UpgradeStatus.Error;
            }

            // Only the first two parts of the stored version are used, so "5.3.1" becomes 5.3. A
            // value with no dot makes index 1 fail, and a non-numeric part makes Int32.Parse
            // throw. Neither case is caught here.
            string[] esafeDBVersionArray = dbVersion.Split(new char[] { '.' });
            employersafeDatabaseVersion = new System.Version(Int32.Parse(esafeDBVersionArray[0]), Int32.Parse(esafeDBVersionArray[1]));
            programVersion = ProgramVersion;   

            if (programVersion != null && employersafeDatabaseVersion != null)
            {
                // These three checks run before any comparison, so a database below 4, a version 4
                // database on a non-Access connection, or a 4.0 Access database never reaches a
                // script. Each one only raises the error event and returns Error.
                if (employersafeDatabaseVersion.Major < 4)
                {
                    OnUpgradeErrorEvent(String.Format(@"The database version detected ({0}.{1}) cannot be upgraded automatically.

Please contact the CALRINIX Helpdesk on 0161 496 0000 for a manual upgrade of the database.

The program will now shut down.", employersafeDatabaseVersion.Major, employersafeDatabaseVersion.Minor));
                    returnVal = UpgradeStatus.Error;
                }
                else if (employersafeDatabaseVersion.Major == 4 && accessConnection == false)
                {
                    OnUpgradeErrorEvent("A version 4 SQL database has been detected which cannot be upgraded automatically.\n\nPlease contact the CALRINIX Helpdesk on 0161 496 0000.");
                    returnVal = UpgradeStatus.Error;
                }
                else if (employersafeDatabaseVersion.Major == 4 && employersafeDatabaseVersion.Minor == 0)
                {
                    OnUpgradeErrorEvent("A version 4.0 database has been detected which cannot be upgraded automatically.\n\nPlease contact the CALRINIX Helpdesk on 0161 496 0000.");
                    returnVal = UpgradeStatus.Error;
                }
                else
                {
                    int returnedVersion = CompareVersions(programVersion, employersafeDatabaseVersion);

                    // A positive result means the database is behind the program, so the schema
                    // must be upgraded before the software can run.
                    if (returnedVersion > 0)
                    {
                        // When not interactive, the prompt and the optional backup form are
                        // skipped and the upgrade goes ahead at once.
                        if (Interactive == false || MessageBox.Show(@"The Employersafe database needs upgrading to work with the version of Employersafe installed on this machine.

The next stage will allow you to make a backup of your current database.

Please make sure that the database is closed. If the database is located on a network share, please ensure that the database is not in use.

Employersafe will restart automatically once the upgrade process is complete.", Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            //
                            // Make user aware of backup process
                            if (Interactive == true)
                            {
                                if (MessageBox.Show("Do you want to make a backup of the current CALRINIX database?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    BackupDatabaseForm backupDatabaseForm = new BackupDatabaseForm(ado, employersafeDatabaseVersion);
                                    backupDatabaseForm.ShowDialog();
                                }
                            }

                            // An automatic silent backup into the common application data folder
                            // is made in interactive mode only. It runs even when the user
                            // declined the backup form, and its errors are suppressed because
                            // silentBackup is true.
                            if (Interactive == true)
                            {
                                string commonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString();
                                string fileComp = Application.CompanyName;
                                string fileName = Application.ProductName;
                                string tempPath = commonApplicationData + "\\" + Path.Combine(fileComp, fileName);
                                if (Directory.Exists(tempPath) == false)
                                {
                                    Directory.CreateDirectory(tempPath);
                                }
                                PerformBackup(tempPath, employersafeDatabaseVersion, true);
                            }

                            //
                            // Perform the DB transition
                            if (UpgradeDatabaseSchema(employersafeDatabaseVersion, accessConnection, FolderContainingSchemaUpgradeInfoFile, isAbsenceSafe5) == true)
                            {
                                returnVal = UpgradeStatus.CompletedSuccessfully;
                            }
                            else
                            {
                                returnVal = UpgradeStatus.Error;
                            }
                        }
                        else
                        {
                            if (Interactive == true)
                            {
                                MessageBox.Show(@"The upgrade of the database schema has been cancelled. Please note that to be able to run the software, the database schema must be updated.

The application will now close.", Application.ProductName, MessageBoxButtons.OK);
                            }

                            //
                            // Database not accepting connections, close the software
                            returnVal = UpgradeStatus.Error;
                        }
                    }
                    else if (returnedVersion < 0)
                    {
                        if (Interactive == true)
                        {
                            DialogResult res = MessageBox.Show(@"This copy of Employersafe is older than the database it is connecting to. You must update this copy of Employersafe to continue.

Would you like to check whether a new version is available for download now?", Application.ProductName, MessageBoxButtons.YesNo);
                            // Declining the update check returns straight away. Accepting it still
                            // ends in Error after the form closes.
                            if (res != DialogResult.Yes)
                            {
                                return UpgradeStatus.Error;
                            }

                            //
                            // Check for CALRINIX updates
                            UpdateForm updateForm = new UpdateForm();
                            updateForm.SelfCheckForUpdates = true;

                            Form updateFormForm = updateForm;
                            updateFormForm.StartPosition = FormStartPosition.CenterScreen;
                            updateFormForm.ShowDialog();
                        }

                        returnVal = UpgradeStatus.Error;
                    }
                    // Software is current
                    else if (returnedVersion == 0)
                    {
                        returnVal = UpgradeStatus.NotNeeded;
                    }
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Perform transition database version via sql scripts
        /// </summary>
        /// <param name="esafeDBVersion"></param>
        /// <param name="accessConnection"></param>
        /// <param name="FolderContainingSchemaUpgradeFiles"></param>
        /// <returns></returns>
        public Boolean UpgradeDatabaseSchema(System.Version esafeDBVersion, bool accessConnection, string FolderContainingSchemaUpgradeFiles, bool isAbsenceSafe5)
        {
            string scriptName = ChooseScript(esafeDBVersion, accessConnection, FolderContainingSchemaUpgradeFiles);
            if (string.IsNullOrEmpty(scriptName) == true)
            {
                return false;
            }
            return PerformUpgrade(FolderContainingSchemaUpgradeFiles, scriptName, accessConnection, isAbsenceSafe5);
        }

        /// <summary>
        /// Compare Esafe version to database version
        /// </summary>
        /// <param name="esafeVersion"></param>
        /// <param name="esafeDBVersion"></param>
        /// <returns></returns>
        public int CompareVersions( Version esafeVersion, Version esafeDBVersion)
        {
            // An integer representing the comparison of the two versions
            int returnValue;

            //
            // If the database and the software versions match, return 0
            if (esafeVersion.Major.Equals(esafeDBVersion.Major))
            {
                if (esafeVersion.Minor.Equals(esafeDBVersion.Minor))
                {
                    returnValue = 0;
                }
                else
                {
                    // Both majors are equal here, so only the minor decides: 5.2 against 5.3 gives
                    // -1, 5.4 against 5.3 gives 1.
                    if (esafeVersion.Major < esafeDBVersion.Major || esafeVersion.Minor < esafeDBVersion.Minor)
                    {
                        returnValue = -1;
                    }
                    else
                    {
                        returnValue = 1;
                    }
                }
            }
            else
            {
                // Majors differ here, so the major alone decides: program 6.0 against database
                // 5.3 gives 1.
                if (esafeVersion.Major < esafeDBVersion.Major)
                {
                    returnValue = -1;
                }
                else
                {
                    returnValue = 1;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Select Sql Script from text file
        /// </summary>
        /// <param name="currentDBVersion"></param>
        /// <param name="accessConnection"></param>
        /// <param name="FolderContainingSchemaUpgradeInfoFile"></param>
        /// <returns></returns>
        public string ChooseScript(Version currentDBVersion, Boolean accessConnection, string FolderContainingSchemaUpgradeInfoFile)
        {
            string scriptName = string.Empty;
            //
            // Read in each line of SchemaUpgradeInfo.dat and work out what script to use
            try
            {
                using (FileStream fileStream = File.OpenRead(Path.Combine(FolderContainingSchemaUpgradeInfoFile, "SchemaUpgradeInfo.dat")))
                {
                    StreamReader sr = new StreamReader(fileStream);
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();

                        // Read each line with format "1.9,A,DBUpgrade1_9.sql" into an array

                        string[] lineData = line.Split(new string[] { "," }, StringSplitOptions.None);
                        // If the array contains the correct amount of data, proceed

                        if (lineData.Length == 3)
                        {
                            // Split the version number read from the file (which has 2 decimal points preceding it, like 1.9) and turn it into a version number
                            char[] v = new char[1];
                            v[0] = '.';
                            string[] schemaVersionNumber = lineData[0].Split(v);

                            Version existentVersion;
                            try
                            {
                                // A version with no dot gives a single part, so index 1 throws
                                // IndexOutOfRangeException, which the FormatException handler does
                                // not catch. That exception is also not an IOException, so it
                                // leaves this method.
                                existentVersion = new Version(Int32.Parse(schemaVersionNumber[0]), Int32.Parse(schemaVersionNumber[1]));
                            }
                            catch (System.FormatException)
                            {
                                OnUpgradeErrorEvent(string.Format("Could not read version number from SchemaUpgradeInfo.dat.\n\n(Data was '{0}')", line));
                                continue;
                            }

                            //
                            // If this schema upgrade is required for the software version...
                            if (existentVersion.Equals(currentDBVersion))
                            {
                                if (lineData[1].Equals("A"))
                                {   // if using an Access database
                                    if (accessConnection)
                                    {   //use this script
                                        scriptName = lineData[2];
                                        break;
                                    }
                                }
                                if (lineData[1].Equals("S"))
                                {   // if using a non-Access database (e.g. SQL)
                                    if (accessConnection == false)
                                    {   //use this script
                                        scriptName = lineData[2];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (IOException e)
            {
                OnUpgradeErrorEvent(string.Format("There was a problem reading the sql script for the upgrade:\n\n{0}.\n\n", e.Message));
            }
            return scriptName;
        }

        
        /// <summary>
        /// Using the sql script perform database upgrade 
        /// </summary>
        /// <param name="PathContainingSqlScript"></param>
        /// <param name="sqlScriptName"></param>
        /// <param name="accessConnection"></param>
        /// <param name="isAbsencesafe5"></param>
        /// <returns></returns>

        public bool PerformUpgrade(string PathContainingSqlScript, string sqlScriptName, Boolean accessConnection, bool isAbsencesafe5)
        {
            // Success or failure bool
            bool upgradeSuccessfulOutcome = false;

            //
            // Error catching object
            OdbcCommand cmd = new OdbcCommand();
            Exception transactionException = null;
            
            try
            {
                //
                // Set our standard ADO transaction variables
                cmd.Connection = (OdbcConnection)ado.getConnection();
                cmd.Connection.Open();
                cmd.Transaction = cmd.Connection.BeginTransaction();

                string fullFilePath = Path.Combine(PathContainingSqlScript, sqlScriptName);
                if (!File.Exists(fullFilePath))
                    throw new FileNotFoundException("Schema upgrade script not found", fullFilePath);

                //
                // Open the schema upgrade file
                using (FileStream fileStream = File.OpenRead(fullFilePath))
                {
                    StreamReader sr = new StreamReader(fileStream);

                    //
                    // Read in each line of the selected update sql file, replacing any occurences of
                    // the '?' character with a uniqueID, before executing
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        //
                        // Avoid blank lines & comments in .sql files by only going forward of lines that do not begin with a comment (represented by //, ; or --).
                        if (line.Equals("") || line.StartsWith("//") || line.StartsWith(";") || line.StartsWith("--"))
                        {
                            line = sr.ReadLine();
                        }
                        else
                        {
                            //
                            // Check the sql file to figure out if we are performing an insert statement.
                            // An insert from this file will always contain the '?' character.

                            if ((line.StartsWith("INSERT", StringComparison.CurrentCultureIgnoreCase) == true) && (line.Contains("?") == true))
                            {
                                //
                                // If the connection is Access, we must provide our own unique ID for insert statements.
                                if (accessConnection == true)
                               {
                                    PerformInsertIntoTable(line, ref cmd, ref transactionException);

                                    // The helper has already rolled back and closed the connection
                                    // when it sets the exception, so the loop only needs to stop
                                    // here.
                                    if (transactionException != null)
                                    {
                                        break;
                                    }

                                    line = sr.ReadLine();
                                    continue;
                                }
                             }

                            //
                            // If we are inserting an applicability into email template, we need to do a bit of parsing on it.
                            if (line.Contains("#PARSE") == true)
                            {
                                FixEmailTemplate(ref line);
                                
                                //
                                // Try to perform the insert. If an exception is caught, we need to roll back the exception.
                                try
                                {
                                    cmd.CommandText = line;
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception e)
                                {
                                    transactionException = e;

                                    OnUpgradeErrorEvent(string.Format(
@"The following error occurred during the execution of the database upgrade:

{0}

The database will be rolled back to its original state.

The following line caused the exception:

{1}", e.Message, line));

                                    cmd.Transaction.Rollback();
                                    cmd.Connection.Close();

                                    transactionException = e;
                                    break;
                                }
                            }
                            else
                            {
                                try
                                {
                                    cmd.CommandText = line;
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception e)
                                {
                                    // For the isAbsenceSafe5 path, these exact Access driver
                                    // messages for columns that already exist are ignored, so that
                                    // ALTER statements adding them can be re-run. Any change in
                                    // wording or driver makes the match fail, and the error then
                                    // rolls back the upgrade.
                                    if (isAbsencesafe5
                                        && (e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'savedPhotosLocation' already exists in table 'documentSettings'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'calrinixID' already exists in table 'EHSAccident'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'sagePayrollDatabaseLocation' already exists in table 'company'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'sageUsername' already exists in table 'company'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'sagePassword' already exists in table 'company'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'configureSageLink' already exists in table 'loginProfile'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'payrollLinkEnabled' already exists in table 'company'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'autoGenerationOfNINumbers' already exists in table 'company'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'transferOnShutdown' already exists in table 'company'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'transferEmployees' already exists in table 'company'.")
                                        || e.Message.Equals("ERROR [HYS21] [Microsoft][ODBC Microsoft Access Driver] Field 'transferAbsences' already exists in table 'company'.")))
                                    {
                                        //
                                        // Safe to skip exception as it relates to the adding in a new table indentifier
                                        // which is already present due to a cross over from IRS99 (Guardian V1.1).
                                        // This would only occur in users of IRS99 that upgraded to Guardian V1.1 and then to Employersafe 4.0 .
                                    }
                                    else
                                    {
                                        transactionException = e;

                                        OnUpgradeErrorEvent(string.Format(
@"The following error occurred during the execution of the database upgrade:

{0}

The database will be rolled back to its original state.
The following line caused the exception:

{1}", e.Message, line));
                                        cmd.Transaction.Rollback();
                                        cmd.Connection.Close();

                                        transactionException = e;
                                        break;
                                    }
                                }
                            }
                            line = sr.ReadLine();
                        }
                    }
                    sr.Close();

                    // These fix-ups use the same transaction, so their changes are committed or
                    // rolled back together with the script. They read the instance field
                    // employersafeDatabaseVersion, which is set only by CheckAndPerformUpgrade, so
                    // calling PerformUpgrade directly on Access leaves it null.
                    if (accessConnection)
                    {
                        if (employersafeDatabaseVersion.Major == 4)
                        {
                           FixDateFunctionInWFValidTask(ref cmd, ref transactionException);
                           EmployeeNoteFix(ref cmd, ref transactionException);
                        }
                    }

                    if (!accessConnection)
                    {
                        FixGetNextIDInWFValidTask(ref cmd, ref transactionException);
                    }


                    //
                    // Save our updated database
                    if (transactionException == null)
                    {
                        cmd.Transaction.Commit();
                        cmd.Connection.Close();
                        upgradeSuccessfulOutcome = true;
                    }
               }
            }
            catch (Exception exc)
            {
                // The connection is closed before the rollback is attempted, and that rollback can
                // itself throw from inside this catch.
                if (cmd != null)
                {
                    if (cmd.Connection != null)
                    {
                        if (cmd.Connection.State != System.Data.ConnectionState.Closed)
                            cmd.Connection.Close();
                    }

                    if (cmd.Transaction != null)
                        cmd.Transaction.Rollback();
                }

                OnUpgradeErrorEvent(string.Format(@"The following error occurred during the schema upgrade:

{0}", exc.Message));
            }

            return upgradeSuccessfulOutcome;
        }


        /// <summary>
        /// Fix Employee note required to fix a bug in some database upgrade
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="exception"></param>
        private void EmployeeNoteFix(ref OdbcCommand cmd, ref Exception exception)
        {
            try
            {
                //Check if there are any values in employeeNote table
                cmd.CommandText = "SELECT * FROM [employeeNote]";
                OdbcDataReader odbcReader = cmd.ExecuteReader();
                if (!odbcReader.HasRows)
                {
                    odbcReader.Close();
                    //Insert fake data to allow the upgrade file to drop and recreate the table
                    string line = "INSERT INTO employeeNote (id, calrinixID, noteTypeID, noteDateTime, createdBy, notes, followUp, followUpDate, followUpNotes) VALUES (1, 0, 138, '01/01/1900', 'TEST', 'FIX', 0, '01/01/1900', '')";
                    PerformInsertIntoTable(line, ref cmd, ref exception);
                }
            }
            catch (OdbcException e)
            {
                exception = e;

                OnUpgradeErrorEvent(string.Format(
@"The following error occurred during the execution of the database upgrade:

{0}.

The database will be rolled back to its original state.

The following line caused the exception:

{1}", e.Message, cmd.CommandText));

                cmd.Transaction.Rollback();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Fix workFlowValid task required to fix a bug in some database upgrade
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="exception"></param>
        private void FixDateFunctionInWFValidTask(ref OdbcCommand cmd, ref Exception exception)
        {
            try
            {
                // Look for individual WFValidTasks that have sql using the GetDate() function
                cmd.CommandText = "SELECT [SQLText] FROM [WFValidTask] WHERE [SQLText] LIKE '%GetDate%'";
                OdbcDataReader odbcReader = cmd.ExecuteReader();
                List<string> sqlTexts = null;
                while (odbcReader.Read())
                {
                    if (sqlTexts == null)
                        sqlTexts = new List<string>();
                    sqlTexts.Add(odbcReader["SQLText"].ToString());
                }

                // The reader must be closed before the same command runs the updates below.
                if (odbcReader != null)
                    odbcReader.Close();

                //
                // If we have any data to update, update it
                if (sqlTexts != null && sqlTexts.Count > 0)
                {
                    string newSQLText;
                    foreach (string oldSQLText in sqlTexts)
                    {
                        newSQLText = string.Empty;
                        if (!string.IsNullOrEmpty(oldSQLText))
                        {
                            //
                            // Retrieve the location of the old string
                            if (!string.IsNullOrEmpty(oldSQLText))
                                newSQLText = oldSQLText.Replace("GetDate()", "Now()");

                            if (newSQLText.IndexOf("Now()") > -1)
                            {
                                //
                                // Replace the contents with the text from our upgrade sql file
                                cmd.CommandText = "UPDATE [WFValidTask] SET [SQLText] = ? WHERE [SQLText] = ?";
                                cmd.Parameters.Add(new OdbcParameter("newSQL", OdbcType.NText, 2000));
                                cmd.Parameters.Add(new OdbcParameter("oldSQL", OdbcType.NText, 2000));
                                cmd.Parameters["newSQL"].Value = newSQLText;
                                cmd.Parameters["oldSQL"].Value = oldSQLText;

                                //
                                // Perform the upgrade
                                if (cmd.Connection.State == ConnectionState.Closed)
                                    cmd.Connection.Open();

                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                }
            }
            catch (OdbcException e)
            {
                exception = e;

                OnUpgradeErrorEvent(string.Format(
@"The following error occurred during the execution of the database upgrade:

{0}.

The database will be rolled back to its original state.

The following line caused the exception:

{1}", e.Message, cmd.CommandText));

                cmd.Transaction.Rollback();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Fix workFlowValid task required to fix a bug in some database upgrade
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="exception"></param>
        private void FixGetNextIDInWFValidTask(ref OdbcCommand cmd, ref Exception exception)
        {
            try
            {
                // Look for the WFValidTask that schedules the workplace risk assessment
                cmd.CommandText = "SELECT [SQLText] FROM [WFValidTask] WHERE [Description] = 'Schedule Workplace Risk Assessment'";
                OdbcDataReader odbcReader = cmd.ExecuteReader();
                if (odbcReader.Read())
                {
                    odbcReader.Close();
                    //
                    // Define the new string that we will be injecting to replace the old one
                    string newSQLText = @"INSERT INTO [employeeNote] ([id], [calrinixID], [noteTypeID], [noteDateTime], [createdBy], [notes], [followUp], [followUpDate], [followUpNotes]) SELECT nextID, [employee].[id], 56, GetDate(), ''ADMIN'', ''Schedule workplace risk assessment'', 1, GetDate() + 21, NULL FROM [employee], (SELECT Max([id]) + 1 as nextID FROM employeeNote) as m WHERE";

                    //
                    // Replace the contents with the text from our upgrade sql file
                    cmd.CommandText = "UPDATE [WFValidTask] SET [SQLText] = ? WHERE [Description] = 'Schedule Workplace Risk Assessment'";
                    cmd.Parameters.Add(new OdbcParameter("SQL", OdbcType.NText, 2000));
                    cmd.Parameters["SQL"].Value = newSQLText;

                    //
                    // Perform the upgrade
                    if (cmd.Connection.State == ConnectionState.Closed)
                        cmd.Connection.Open();

                    cmd.ExecuteNonQuery();
                }
            }
            catch (OdbcException e)
            {
                exception = e;

                OnUpgradeErrorEvent(string.Format(
@"The following error occurred during the execution of the database upgrade:

{0}.

The database will be rolled back to its original state.

The following line caused the exception:

{1}", e.Message, cmd.CommandText));

                cmd.Transaction.Rollback();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Only used with an Access database. Microsoft doesn't allow insertion of data into a table when it has an ID field.
        /// In this method, we simulate the 'last insert id' that would be available in another domain, e.g. Sequel Server
        /// </summary>
        /// <param name="line"></param>
        /// <param name="cmd"></param>
        /// <param name="exception"></param>
        private void PerformInsertIntoTable(string line, ref OdbcCommand cmd, ref Exception exception)
        {
            //
            // If we are using an access connection pool, we must manually generate an ID.
            long nextID = 0;

            // Split the insert line into an array
            string[] splitLine = line.Split(new char[] { ' ' });

            // Retrieve our table name from the array. The table name is the third item in the string.
            string tableName = splitLine[2];

            string sqlMaxIdentity = "SELECT MAX([id]) FROM " + tableName;

            // Lets check if there's a next value then set the id to that, otherwise set it to 1.
            try
            {
                // Add on 1 so we don't have the same ID numbers (so we enter our sql data with a new row)
                cmd.CommandText = sqlMaxIdentity;
                object nextIDresult = cmd.ExecuteScalar();
                // An empty table gives DBNull, so nextID stays 0 and the check below raises it to
                // 1.
                if (nextIDresult != (object)System.DBNull.Value)
                    nextID = Int64.Parse(nextIDresult.ToString()) + 1;

                //
                // In the off chance the value in the database is zero, reset it to 1 as minimum id is 1.
                if (nextID == 0)
                    nextID++;

                //
                // Sometimes the upgrade file can contain an insert for the dataOption table for a dataOptionType that is already installed.
                // In this case, we should skip the insert row to avoid violating the unique constraint.
                if (line.Replace(" ", "").StartsWith("INSERT INTO dataOption (id, typeid, name, inuse, candelete) VALUES (?, 22,".Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase)
                    || line.Replace(" ", "").StartsWith("INSERT INTO dataOption (id, typeid, name, inuse, candelete) VALUES (?, 14,".Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase))
                {
                    //
                    // Variables
					int dataOptionNameStartPos = line.IndexOf("(", line.IndexOf("(") + 1) + 1;
                    int dataOptionNameLength = line.IndexOf(")", dataOptionNameStartPos) - dataOptionNameStartPos;
                    string[] item = line.Substring(dataOptionNameStartPos, dataOptionNameLength).Split(new char[] { Convert.ToChar(",") }, StringSplitOptions.RemoveEmptyEntries);

                    if (item != null && item.Length == 5 && !string.IsNullOrEmpty(item[2]))
                    {
                        //
                        // We have found our value, let's see what we can do with it
                        string dataOptionName = item[2].Replace("'", "").Trim();

                        cmd.CommandText = "SELECT COUNT(1) FROM dataOption WHERE typeid=? AND name LIKE ?";

                        //
                        // Various add/none-add versions of the dynamic dataOption
                        if (item[1].Equals(" 14"))
                        {
                            cmd.Parameters.AddWithValue("typeid", 14);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("typeid", 22);
                        }

                        cmd.Parameters.AddWithValue("name", dataOptionName);
                        Object numberOfRows = cmd.ExecuteScalar();
                        cmd.Parameters.Clear();

                        // The insert is skipped only when the count comes back as a boxed int
                        // equal to exactly 1. A driver returning another numeric type, or a count
                        // above 1, lets the insert go ahead.
                        if (numberOfRows != null && numberOfRows.GetType() == typeof(int) && (int)numberOfRows == 1)
                            return;
                    }
                }

                // Check for any directions to place data into sql

                if (line.Contains("#DATAOPTION"))
                    FixUpDataOptionValue(ref line, ref cmd);

                // If the insert into line contains a directive for the email template data.
                if (line.Contains("#PARSE"))
                    FixEmailTemplate(ref line);


                // Add the generated ID to our command.
                cmd.CommandText = line;
                // Every table currently takes the default branch, which binds nextID as the single
                // positional parameter.
                switch (tableName)
                {
                    default:
                        cmd.Parameters.Add("id", OdbcType.Int).Value = nextID;
                        break;
                }
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

            }
            catch (OdbcException e)
            {
                exception = e;

                OnUpgradeErrorEvent(string.Format(
@"The following error occurred during the execution of the database upgrade:

{0}.

The database will be rolled back to its original state.

The following line caused the exception:

{1}", e.Message, line));

                cmd.Transaction.Rollback();
                cmd.Connection.Close();
            }
        }

        //
        // Format the line '#DATAOPTION[1,Chip Scanning Consent]' in an inserted line so that it becomes the value of the chip scanning consent
        // data option.
        private void FixUpDataOptionValue(ref string line, ref OdbcCommand cmd)
        {
            //
            // Try to find the chunk of the line that needs replacing
            int directiveStartPosition = line.IndexOf("#DATAOPTION");
            int directiveEndPosition = line.IndexOf("],", directiveStartPosition);
            // The +1 takes in the closing ']' but leaves out the comma, so the comma after the
            // value stays in the line.
            int directiveLength = directiveEndPosition - directiveStartPosition + 1;
            string directiveChunk = line.Substring(directiveStartPosition, directiveLength);

            //
            // Split this chunk into it's constituants
            string cleanChunk = directiveChunk.Replace("#DATAOPTION[", "").Replace("]", "");
            string[] chunkSplit = cleanChunk.Split(new string[] { "," }, StringSplitOptions.None);

            if (chunkSplit == null || chunkSplit.Length != 2)
                throw new ArgumentException("#DATAOPTION directive was invalid. Expected #DATAOPTION[typeID,optionName]");

            int dataOptionTypeID;
            if (int.TryParse(chunkSplit[0], out dataOptionTypeID) == false)
                throw new ArgumentException("First argument of #DATAOPTION directive was not an integer");

            string dataOptionName = chunkSplit[1];

            //
            // Retrieve the ID of this data option
            cmd.CommandText = "SELECT id FROM dataOption WHERE name=? AND typeid=?";
            cmd.Parameters.AddWithValue("name", dataOptionName);
            cmd.Parameters.AddWithValue("typeid", dataOptionTypeID);
            object id = cmd.ExecuteScalar();

            if (id == null || id == DBNull.Value)
                throw new ArgumentException("DataOption '" + dataOptionName + "' of type " + dataOptionTypeID + " not found in dataOption table.");

            cmd.Parameters.Clear();
            // The unboxing cast assumes the driver returns the id as an int. Any other numeric
            // type throws InvalidCastException.
            int dataOptionID = (int)id;

            //
            // Insert the ID in to the line, replacing the directive
            line = line.Replace(directiveChunk, dataOptionID.ToString());
        }

        // Used during the parsing of email template data, replacing the #PARSE[...] directive with its text with line breaks parsed
        private void FixEmailTemplate(ref string line)
        {
            //
            // Try to find the chunk of the line that needs replacing
            int directiveStartPosition = line.IndexOf("#PARSE");
            int directiveEndPosition = line.IndexOf("],", directiveStartPosition);
            int directiveLength = directiveEndPosition - directiveStartPosition + 1;
            string directiveChunk = line.Substring(directiveStartPosition, directiveLength);

            //
            // Split this chunk into its constituants
            string cleanChunk = directiveChunk.Replace("#PARSE[", "").Replace("]", "");

            //
            // Use our standard string library to parse any line breaks
            string chunkSplit = StringUtils.ParseLineBreaks(cleanChunk);

            //
            // Insert the code into the line, replacing the directive
            line = line.Replace(directiveChunk, chunkSplit);
        }

        public void PerformBackup(string backupDirectory, Version employersafeDatabaseVersion, Boolean silentBackup)
        {
            //
            // Produce our filename
            string dateString = string.Format("{0:yyyy-MM-dd_hh-mm-ss}", DateTime.Now);
            string fileName = string.Format("{0}.bak", dateString);

            //
            // Depending on the version of the database, we use a varying backup method along with different entity names for files.
            if (accessConnection)
            {
                try
                {
                    // The Access backup copies the file at the stored location with ".mdb"
                    // appended, which assumes the location is kept without its extension.
                    File.Copy(string.Format("{0}.mdb", SchemaUpgradeEngine.calrinixDatabaseLocation), Path.Combine(backupDirectory, string.Format("{0}.mdb", dateString)), true);
                }
                catch (System.IO.IOException ex)
                {
                    if (!silentBackup)
                        OnUpgradeErrorEvent(string.Format(
@"The following error occurred while attempting to make a backup of the CALRINIX database.

{0}", ex.Message));
                }
            }
            else
            {
                OdbcCommand cmd = new OdbcCommand();

                try
                {
                    string name = ado.getDatabaseLocation();
                    cmd.Connection = (OdbcConnection)ado.getConnection();
                    cmd.Connection.Open();

                    // The SQL Server backup uses the stored location as the database name, with
                    // ']' doubled for bracket quoting. The bare file name is resolved by the
                    // server, not by backupDirectory.
                    cmd.CommandText = string.Format("BACKUP DATABASE [{0}] TO  DISK = N'{1}'", (SchemaUpgradeEngine.calrinixDatabaseLocation ?? string.Empty).Replace("]", "]]"), fileName);

                    cmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    if (!silentBackup)
                        OnUpgradeErrorEvent(string.Format(
@"The following error occurred while attempting to make a backup of the CALRINIX database.

{0}", ex.Message));
                }
                finally
                {
                    // This runs even when getConnection failed, in which case cmd.Connection may
                    // be null.
                    cmd.Connection.Close();
                }
            }
        }

        //
        // Raises the UpgradeErrorEvent to any subscribers
        private void OnUpgradeErrorEvent(string errorMessage)
        {
            if (UpgradeErrorEvent != null)
            {
                UpgradeErrorEvent(errorMessage);
            }
        }
    }
}
