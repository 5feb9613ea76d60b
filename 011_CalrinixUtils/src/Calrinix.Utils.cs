using System;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;

namespace Calrinix.Utils
{
    public class OleDbImporter
    {
        /// <summary>
        /// Extracts Excel Sheet data into a DataTable
        /// </summary>
        /// <param name="ExcelFileLocation"></param>
        /// <param name="WorksheetName"></param>
        /// <returns></returns>
        public static DataTable ExcelSheetToDataTable(string ExcelFileLocation, string WorksheetName)
        {
            return ExcelSheetToDataTable(ExcelFileLocation, WorksheetName, 0);
        }

        /// <summary>
        /// Extracts Excel 12 Sheet data into a DataTable
        /// </summary>
        /// <param name="ExcelFileLocation"></param>
        /// <param name="WorksheetName"></param>
        /// <param name="HeaderRows"></param>
        /// <returns></returns>
        public static DataTable Excel12SheetToDataTable(string ExcelFileLocation, string WorksheetName, int HeaderRows)
        {
            DataTable dt = new DataTable("ExcelImport");

            using (OleDbConnection oConn = new OleDbConnection())
            {
                string strConn = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR=NO\";", ExcelFileLocation);
                try
                {
                    oConn.ConnectionString = strConn;
                    oConn.Open();

                    OleDbCommand oCmd = oConn.CreateCommand();
                    oCmd.CommandText = string.Format("SELECT * FROM [{0}$]", EscapeSheetName(WorksheetName));
                    OleDbDataAdapter oAdapter = new OleDbDataAdapter(oCmd);
                    oAdapter.Fill(dt);
                    oConn.Close();

                    for (int i = 0; i < HeaderRows; i++)
                        dt.Rows[i].Delete();

                    dt.AcceptChanges();
                }
                finally
                {
                    oConn.Close();
                }
            }
            return dt;
        }

        public static DataTable ExcelSheetToDataTable(string ExcelFileLocation, string WorksheetName, int HeaderRows)
        {
            DataTable dt = new DataTable("ExcelImport");
            OleDbConnection oConn = new OleDbConnection();
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ExcelFileLocation + ";Extended Properties=\"Excel 8.0;HDR=No;IMEX=1\";";
            oConn.ConnectionString = strConn;

            try
            {
                oConn.Open();

                OleDbCommand oCmd = oConn.CreateCommand();
                oCmd.CommandText = string.Format("SELECT * FROM [{0}$]", EscapeSheetName(WorksheetName));
                OleDbDataAdapter oAdapter = new OleDbDataAdapter(oCmd);
                oAdapter.Fill(dt);
                oConn.Close();

                for (int i = 0; i < HeaderRows; i++)
                    dt.Rows[i].Delete();

                dt.AcceptChanges();
            }
            catch (System.Exception ae)
            {
                throw new ApplicationException("There was an error reading data from the specified file.\n\n" +
                                               "Further details:\n" + ae.Message +
                                               "\n\nMore details may be available in the Application Event Log.", ae);
            }
            finally
            {
                oConn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Removes characters that would end the bracketed sheet name; Excel sheet names cannot contain them.
        /// </summary>
        private static string EscapeSheetName(string WorksheetName)
        {
            return WorksheetName == null ? null : WorksheetName.Replace("]", "");
        }
    }

    public static class Logger
    {
        public static void Trace(string message)
        {
            Trace(message, "");
        }

        public static void Trace(string message, string category)
        {
            System.Diagnostics.Trace.WriteLine(String.Format("{0:hh:mm:ss}{1} :: {2}", 
                                                             DateTime.Now, 
                                                             (String.IsNullOrEmpty(category)) ? "" : (" (" + category + ")"), 
                                                             message));
        }
    }

    public static class ExceptionHelpers
    {
        public static string GetStackTraceRecursive(Exception ex)
        {
            string ret = null;

            if (ex != null)
            {
                ret = ex.Message + "\n" + ex.StackTrace + "\n";
                if (ex.InnerException != null)
                    ret += "\n" + GetStackTraceRecursive(ex.InnerException);
            }

            return ret;
        }
    }

    public static class AppConfig
    {
        /// <summary>
        /// "ExtendedSageLogging" - option causes all database errors and exceptions generated to be logged with extended detail to the event log. Typically this 
        /// extended detail is only needed for diagnostic purposes - it's normally not needed. Yes/no config file option.
        /// </summary>
        public const string ExtendedSageLogging = "ExtendedSageLogging";

        /// <summary>
        /// "FeedbackWhileConnecting" - option causes a feedback dialog to appear whenever the user tries to connect to a database. Yes/no config file option.
        /// </summary>
        public const string FeedbackWhileConnecting = "FeedbackWhileConnecting";

        /// <summary>
        /// "UseAlternativeFtpPort" - option causes CALRINIX applications with built-in FTP functionality to use an alternative FTP port (such as port 80) which
        /// is less likely to be blocked. Yes/no config file option.
        /// </summary>
        public const string UseAlternativeFtpPort = "UseAlternativeFtpPort";

        /// <summary>
        /// "EnableMigrationWizard" - option causes the Migration Wizard user interface option to be available. Yes/no config file option.
        /// </summary>
        public const string EnableMigrationWizard = "EnableMigrationWizard";

        public static bool GetBooleanOptionValue(string OptionName)
        {
            if (String.IsNullOrEmpty(OptionName))
                throw new ArgumentNullException("OptionName");

            object optionObj = System.Configuration.ConfigurationManager.AppSettings[OptionName];

            if (optionObj == null)
                return false;

            switch (optionObj.ToString().Trim().ToLowerInvariant())
            {
                case "yes":
                case "on":
                case "true":
                case "1":
                case "-1":
                    return true;

                default:
                    return false;
            }
        }
    }
}

namespace Calrinix.Utils.HeartbeatSvc
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://websvc.support.example/DefectHandling")]
    public class CalrinixInfo
    {

        private System.Guid securityKeyField;

        private string productNameField;

        private string versionField;

        private string companyNameField;

        private string machineNameField;

        private string actionField;

        /// <remarks/>
        public System.Guid SecurityKey
        {
            get
            {
                return this.securityKeyField;
            }
            set
            {
                this.securityKeyField = value;
            }
        }

        /// <remarks/>
        public string ProductName
        {
            get
            {
                return this.productNameField;
            }
            set
            {
                this.productNameField = value;
            }
        }

        /// <remarks/>
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        public string CompanyName
        {
            get
            {
                return this.companyNameField;
            }
            set
            {
                this.companyNameField = value;
            }
        }

        /// <remarks/>
        public string MachineName
        {
            get
            {
                return this.machineNameField;
            }
            set
            {
                this.machineNameField = value;
            }
        }

        /// <remarks/>
        public string Action
        {
            get
            {
                return this.actionField;
            }
            set
            {
                this.actionField = value;
            }
        }
    }
}

namespace Calrinix.Utils
{
    public class SqlTableImporter
    {
        /// <summary>
        /// Extracts SQL data into a DataTable
        /// </summary>
        /// <param name="ConnectionString"></param>
        /// <param name="SqlStatement"></param>
        /// <returns></returns>
        public static DataTable GetTable(string ConnectionString, string SqlStatement)
        {
            DataTable ds = new DataTable();
            System.Data.SqlClient.SqlConnection objAccess = new System.Data.SqlClient.SqlConnection(ConnectionString);

            try
            {
                // Create & initialize an Command passing the Sql statement and the connection to our Sql Server Database
                objAccess.Open();

                System.Data.SqlClient.SqlCommand objCommand = objAccess.CreateCommand();
                objCommand.CommandTimeout = 60;
                objCommand.CommandText = SqlStatement;
                ds = new DataTable();

                System.Data.SqlClient.SqlDataAdapter SqlAdapter = new System.Data.SqlClient.SqlDataAdapter(objCommand);
                SqlAdapter.Fill(ds);
            }
            finally {
                objAccess.Close();
            }
            return ds;
        }
    }
}

namespace Calrinix.Utils
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;

    public static class EnumDescriptionGetter
    {
        public static string ToDescription(this Enum value)
        {
            Type type = value.GetType();
            try
            {
                MemberInfo[] memInfo = type.GetMember(value.ToString());
                if (memInfo != null && memInfo.Length > 0)
                {
                    object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if (attrs != null && attrs.Length > 0)
                        return ((DescriptionAttribute)attrs[0]).Description;
                }
                return value.ToString();
            }
            catch (System.ArgumentNullException) { }
            catch (System.InvalidOperationException) { }
            return string.Empty;  
        }
    }

    public static class DateTimeExtensions
    {
        public static DateTime MSAccessMinValue(this DateTime dt)
        {
            return new DateTime(1900, 1, 1);
        }
    }
}


namespace System.Runtime.CompilerServices
{
    public class ExtensionAttribute : Attribute { }
}
