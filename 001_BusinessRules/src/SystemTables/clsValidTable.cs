/*
 * Represents one entry of a keyed lookup table whose name is passed to each call, so one class
 * serves many tables that share a Keyfield column. The keyed constructor loads the entry by table
 * name and key, and Update and Delete take the table name again, so callers must pass the same
 * one. Every database call opens its own clsBaseDB and closes and disposes it in finally, and a
 * failed insert, update or delete surfaces as an ApplicationException named after the type and
 * method.
 */
using System;
using System.Reflection;
using Common = BusinessRules.Common;
using DataAccess;


namespace BusinessRules.SystemTables
{
    /// <summary>
    /// Business Rule Class file for ValidTable. 
    /// </summary>    
    public class clsValidTable : Common.clsBusinessBase
    {
        #region Attributes		
        /// <summary>
        /// Holds a new empty row after the keyed constructor when no row matched, so the
        /// Keyfield setter can prepare an insert.
        /// </summary>
        private DataAccess.SystemTables.clsValidTableRow _DataRow;
        #endregion

        #region Properties

        /// <summary>
        /// This property points to a DataRow object that is part of a typed DataSet. 
        /// </summary>
        private DataAccess.SystemTables.clsValidTableRow DataRow
        {
            get
            {
                if (_DataRow != null)
                {
                    return this._DataRow;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _DataRow = value;
            }
        }
        /// <summary>
        /// Gets/Sets String Keyfield. 
        /// </summary>
        public String Keyfield
        {
            // Reads as an empty string when there is no row or no key, so Delete never gets null
            // from it.
            get
            {
                if ((_DataRow != null) && (_DataRow.Keyfield != null))
                {
                    return _DataRow.Keyfield;
                }
                else
                {
                    return String.Empty;
                }
            }
            // Writes into the held row; both constructors always leave a row in place, so no prior
            // load is needed.
            set { _DataRow.Keyfield = value; }
        }

        /// <summary>
        /// Gets/Sets IsPersisted.
        /// </summary>
        public bool IsPersisted
        {
            // Starts true; only an unmatched keyed lookup clears it, and nothing here sets it back
            // after an insert.
            get { return _IsPersisted; }
            set { _IsPersisted = value; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Loads a DataRow object from the database. 
        /// </summary>
        private DataAccess.SystemTables.clsValidTableRow LoadDataRow(String InTableName, String InKeyfield)
        {
            DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                // The key is passed through odbcString and compared with the Keyfield column of
                // the named table; a null result means no match.
                return lDBConnection.ValidTable.GetRow(InTableName, " Keyfield='" + lDBConnection.odbcString(InKeyfield) + "'");
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (lDBConnection != null)
                {
                    lDBConnection.Close();
                    lDBConnection.Dispose();
                }
            }
        }		
		#endregion

        #region Public Methods
        private bool _IsPersisted = true;

		/// <summary>
		/// Empty constructor. 
		/// </summary>
		public clsValidTable()
        {
            try
            {
                _DataRow = new DataAccess.SystemTables.clsValidTableRow();

            }
            catch (ApplicationException e)
            {
                throw e;
            }
        }        

		/// <summary>
		/// Create a new object from the given input parameters. 
		/// </summary>
		public clsValidTable(string InTableName, string InKeyfield)
        {
            try
            {
                _DataRow = LoadDataRow(InTableName, InKeyfield);
                if (_DataRow == null)
                {
                    // A blank row replaces the null so Keyfield can be set and Update with IsNew
                    // true can insert it.
                    _IsPersisted = false;
                    _DataRow = new DataAccess.SystemTables.clsValidTableRow();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Update a record having the given input parameters. 
        /// </summary>
        public void Update(String InTableName, bool IsNew, string InNewValue)
        {
            DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                DataAccess.SystemTables.clsValidTableRow lTempDataRow;

                // Insert writes the held row as it stands, while Update also passes InNewValue to
                // the data layer with the held row. In both cases the returned row replaces the
                // held one, and a null return throws.
                if (IsNew == true)
                {
                    lTempDataRow = lDBConnection.ValidTable.Insert(InTableName, DataRow);
                }
                else
                {
                    lTempDataRow = lDBConnection.ValidTable.Update(InTableName, DataRow, InNewValue);                    
                }
                if (lTempDataRow == null)
                {
                    throw new ApplicationException(this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                }
                else
                {
                    DataRow = lTempDataRow;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (lDBConnection != null)
                {
                    lDBConnection.Close();
                    lDBConnection.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Delete a record having the given input parameters. 
        /// </summary>
        public void Delete(String InTableName)
        {
            DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                // Deletes by the current Keyfield in the given table; a false result from the data
                // layer raises the exception.
                if (!lDBConnection.ValidTable.Delete(InTableName, "Keyfield='" + lDBConnection.odbcString(Keyfield) + "'"))
                {
                    throw new ApplicationException(this.GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (lDBConnection != null)
                {
                    lDBConnection.Close();
                    lDBConnection.Dispose();
                }
            }
        }

        #endregion
    }
}
