using System;
using System.Reflection;
using System.Data;
using System.Data.Odbc;

using BusinessRules.Common;
using DataAccess.EmailSettings;
using DataAccess.Common;
using ResourceManager.Messages;

namespace BusinessRules.EmailSettings
{
    /// <summary>
    /// Email Settings
    /// </summary>
    public class clsEmailSettings
    {
        #region Constructors

        /// <summary>
        /// Loads Email Settings from database
        /// </summary>
        /// <param name="InServer">Server</param>
        public clsEmailSettings(string InServer)
        {
            try
            {
                // A null row means no settings exist for this server; IsPersisted is then cleared,
                // while the property getters still return empty strings.
                DataRow = this.LoadDataRow(InServer);
                if (DataRow == null)
                {
                    IsPersisted = false;
                }
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line, so the original
                // failure point is lost.
                throw ex;
            }
        }
        public clsEmailSettings()
        {
            try
            {
                // Starts an empty row so property setters have something to write to before Update
                // inserts it.
                DataRow = new clsEmailSettingsRow();
            }
            catch (ApplicationException ex)
            {

                throw ex;
            }
        }
        #endregion

        #region Methods

        #region Data Persistence

        /// <summary>
        /// Loads data row from database
        /// </summary>
        /// <param name="InServer">Server</param>
        /// <returns>1 SMTP Setting</returns>
        private clsEmailSettingsRow LoadDataRow(string InServer)
        {
            clsBaseDB InContext = null;

            try 
            {
                InContext = new clsBaseDB();
                // The context is closed and disposed in the finally block whether GetRow returns a
                // row or throws.
                return InContext.EmailSettings.GetRow(InServer);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (InContext != null)
                {
                    InContext.Close();
                    InContext.Dispose();
                }
            }        
        }
        /// <summary>
        /// Persist Email Settings to the database
        /// </summary>
        public void Update()
        {
            clsBaseDB InContext = null;
            IDbTransaction transaction = null;
            try 
            {
                InContext = new clsBaseDB();
                transaction = InContext.BeginTransaction();
                // Update replaces rather than edits: every settings row is deleted first, then the
                // current values are inserted as a new row, both in one transaction, so if the
                // insert fails the old settings are kept.
                if (!InContext.EmailSettings.Delete(string.Empty))
                    throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                clsEmailSettingsRow row = InContext.EmailSettings.Insert(DataRow);
                if(row == null)
                    throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                // Keeps the row returned by the insert so later reads see what the database
                // stored.
                DataRow = row;
                InContext.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (transaction != null)
                    InContext.RollbackTransaction();
                throw ex;
            }
            finally
            {
                if (InContext != null)
                {
                    InContext.Close();
                    InContext.Dispose();
                }
            }           
        }
        /// <summary>
        /// Remove Email Settings from the database
        /// </summary>
        public void Delete()
        {
            clsBaseDB InContext = null;
            try 
            {
                InContext = new clsBaseDB();
                // An empty filter is passed, so the delete is not limited to one server; a false
                // result is treated as failure and thrown.
                if (!InContext.EmailSettings.Delete(string.Empty))
                    throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (InContext != null)
                {
                    InContext.Close();
                    InContext.Dispose();
                }
            }
        }

        #endregion

        #endregion

    
        #region Attributes

        /// <summary>
        /// Gets or sets the _IsPersisted, which defines if class exists in database
        /// </summary>
        public bool IsPersisted
        {
            get { return _IsPersisted; }
            set { _IsPersisted = value; }
        }
        /// <summary>
        /// Defaults to true; only the loading constructor sets it false, when no row is found.
        /// </summary>
        private bool _IsPersisted = true;

        /// <summary>
        /// Gets or sets the DataRow
        /// </summary>
        private clsEmailSettingsRow _DataRow;
        private clsEmailSettingsRow DataRow
        {
            get 
            {
                if (_DataRow != null)
                    return _DataRow;
                else
                    return null;
            }
            set { _DataRow = value; }
        }
        /// <summary>
        /// Gets or sets the Smtp Server
        /// </summary>
        public string SMTPServer
        {
            get 
            {
                if (DataRow != null && DataRow.SMTPServer != null)
                    return DataRow.SMTPServer;
                else
                    return String.Empty;
            }
            // Setters assume DataRow is set; on an instance loaded with no matching row this
            // throws NullReferenceException.
            set { DataRow.SMTPServer = value; }
        }
        /// <summary>
        /// Gets or sets the Smtp Port
        /// </summary>
        public string SMTPPort
        {
            get 
            {
                if (DataRow != null && DataRow.SMTPPort != null)
                    return DataRow.SMTPPort;
                else
                    return String.Empty;
            }
            set { DataRow.SMTPPort = value; }
        }
        /// <summary>
        /// Gets or sets the Subject Request
        /// </summary>
        public string SubjectRequest
        {
            get 
            {
                if (DataRow != null && DataRow.SubjectRequest != null)
                    return DataRow.SubjectRequest;
                else
                    return String.Empty;
            }
            set { DataRow.SubjectRequest = value; }
        }
        /// <summary>
        /// Gets or sets the Body Holiday Request
        /// </summary>
        public string BodyHolidayRequest
        {
            get 
            {
                if (DataRow != null && DataRow.BodyHolidayRequest != null)
                    return DataRow.BodyHolidayRequest;
                else
                    return String.Empty;
            }
            set { DataRow.BodyHolidayRequest = value; }
        }
        /// <summary>
        /// Gets or sets the Subject Authoriser
        /// </summary>
        public string SubjectAuthoriser
        {
            get 
            {
                if (DataRow != null && DataRow.SubjectAuthoriser != null)
                    return DataRow.SubjectAuthoriser;
                else
                    return String.Empty;
            }
            set { DataRow.SubjectAuthoriser = value; }
        }
        /// <summary>
        /// Gets or sets the Body Authoriser
        /// </summary>
        public string BodyAuthoriser
        {
            get 
            {
                if (DataRow != null && DataRow.BodyAuthoriser != null)
                    return DataRow.BodyAuthoriser;
                else
                    return String.Empty;
            }
            set { DataRow.BodyAuthoriser = value; }
        }
        /// <summary>
        /// Gets or sets the SMTP Username
        /// </summary>
        public string SMTPUsername
        {
            get 
            {
                if (DataRow != null && DataRow.SMTPUsername != null)
                    return DataRow.SMTPUsername;
                else
                    return String.Empty;
            }
            set { DataRow.SMTPUsername = value; }
        }
        /// <summary>
        /// Gets or sets the SMTP Password
        /// </summary>
        public string SMTPPassword
        {
            get 
            {
                if (DataRow != null && DataRow.SMTPPassword != null)
                    return DataRow.SMTPPassword;
                else
                    return String.Empty;
            }
            set { DataRow.SMTPPassword = value; }
        }
        #endregion

    }
}
