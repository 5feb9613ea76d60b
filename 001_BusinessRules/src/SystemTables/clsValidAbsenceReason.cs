/*
 * Wraps one absence reason row, keyed by its Reason text, with BradfordFactor, InUse and Colour
 * columns. The parameterless constructor starts a new unsaved row. The string constructor loads by
 * reason and clears IsPersisted when no row matches. Update inserts or updates according to the
 * caller's flag and swaps in the row the data layer returns, while Delete removes by the current
 * Reason. The static LoadDDL fills a drop-down list from the table.
 */
using System;
using DataAccess.SystemTables;
using BusinessRules.Common;
using ResourceManager;
using DataAccess.Common;

namespace BusinessRules.SystemTables
{
	/// <summary>
	/// BusinessRule class, for ValidAbsenceReason entity
	/// </summary>
	public class clsValidAbsenceReason : clsBusinessBase
	{
		#region Getters/Setters Methods 

		private clsValidAbsenceReasonRow _DataRow;

		/// <summary>
		/// Getter method for the _DataRow field
		/// </summary>
		/// <remarks>
		/// the DataRow is the DataAccess object that handles the database communication for this table
		/// </remarks>
		private clsValidAbsenceReasonRow DataRow
		{
			get
			{
				if (_DataRow != null) 
				{
					return _DataRow;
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

		public String Reason
		{
			get 
			{
				// A missing row or a null Reason both read as an empty string, never as null.
				if (DataRow != null && DataRow.Reason != null)
				{
					return DataRow.Reason;
				}
				else
				{
					return String.Empty;
				}
			}
			set
			{
				// The setters write through to DataRow and need a row to exist. After a lookup
				// that found nothing, DataRow is null.
				DataRow.Reason = value;
			}
		}  
		public bool BradfordFactor
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.BradfordFactor))
				{
                    return DataRow.BradfordFactor;
				}
				else
				{
					return false;
				}
			}
			set
			{
				DataRow.BradfordFactor = value;
			}
		}  
		public bool InUse
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.InUse))
				{
					return DataRow.InUse;
				}
				else
				{
					return false;
				}
			}
			set
			{
				DataRow.InUse= value;
			}
		}       
		public int Colour
		{
			get 
			{
				// A missing row reads as colour 0.
				if (DataRow != null && !Convert.IsDBNull(DataRow.Colour))
				{
					return DataRow.Colour;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (!Convert.IsDBNull(value))
				{
					DataRow.Colour = value;
				}
				else
				{
					DataRow.Colour = 0;
				}
			}
		}
        /// <summary>
        /// Reflects if the record already exist in the database
        /// </summary>
		public bool IsPersisted
		{
			get
			{
				return _IsPersisted;
			}
			set
			{
				_IsPersisted = value;
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Load method for the DataAccess Object (DataRow)
		/// </summary>
		private clsValidAbsenceReasonRow LoadDataRow( String InReason )
		{
			clsBaseDB odbcdb = new clsBaseDB();
			try
			{
				return odbcdb.ValidAbsenceReason.GetRow( "Reason='" + odbcdb.odbcString(InReason) + "'" );
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if( odbcdb != null )
				{
					odbcdb.Close ();
					odbcdb.Dispose ();
				}
			}
		}
        #endregion

		#region Public Methods
        /// <summary>
        /// This field is solely responsible to track whether the object
        /// is persisted or not.
        /// </summary>
        private bool _IsPersisted = true;

		/// <summary>
		/// Standard new Constructor for the business rule class
		/// </summary>
		public clsValidAbsenceReason()
		{
			try
			{
				// Unlike the keyed constructor, this marks the new blank row as not persisted
				// straight away.
				_DataRow = new clsValidAbsenceReasonRow();
				_IsPersisted = false;
			}
			catch(ApplicationException odbcAppExc)
			{
				throw odbcAppExc;
			}
		}

        public clsValidAbsenceReason(String InReason)
        {
            try
            {
                // No match leaves DataRow null and IsPersisted false.
                _DataRow = LoadDataRow(InReason);
                if (_DataRow == null)
                    _IsPersisted = false;

            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
        #endregion
        
        #region Update/Delete methods

		public void Update(bool IsNew )
		{
			clsBaseDB odbcdb = new clsBaseDB();
			try
			{
                    clsValidAbsenceReasonRow newDataRow;
					// IsNew true inserts and false updates. IsPersisted is neither consulted nor
					// changed here.
					if(!IsNew)
					{						
					    newDataRow = odbcdb.ValidAbsenceReason.Update( DataRow );
					}
					else
                    {
						newDataRow = odbcdb.ValidAbsenceReason.Insert(DataRow);
					}

					// A null result becomes an ApplicationException named after the class and
					// method, and DataRow is replaced only on success.
					if( null == newDataRow )
						throw new ApplicationException( GetType().Name + "." +
							System.Reflection.MethodBase.GetCurrentMethod().Name );

					// replace in-memory data row
					DataRow = newDataRow;
                    
			}
			catch(Exception Exc)
			{
				throw Exc;
			}			
			finally
			{               
				if( odbcdb != null )
				{
					odbcdb.Close ();
					odbcdb.Dispose ();
				}
			}            
		}

        public void Delete( )
		{
			clsBaseDB odbcdb = new clsBaseDB();
			try
			{
				// Rows are matched on the current Reason value, so changing Reason before Delete
				// targets the row holding the new text.
				if( !odbcdb.ValidAbsenceReason.Delete( "Reason='" + odbcdb.odbcString(Reason) + "'" ) )
				          throw new ApplicationException( GetType().Name + "."+
					                                        System.Reflection.MethodBase.GetCurrentMethod().Name );
			}
			catch(Exception Exc)
			{
				throw Exc;
			}
			finally
			{
				if( odbcdb != null )
				{
					odbcdb.Close ();
					odbcdb.Dispose ();
				}
			}
		}
		#endregion

		#region LoadDDL

		static public void LoadDDL( System.Web.UI.WebControls.DropDownList DDL, String InDefault, String InWhere, Boolean InAddEmpty )
		{
            clsBaseDB oDB = new clsBaseDB();
			try
			{
                // Existing items are cleared first, so repeated calls rebuild the list instead of
                // appending to it.
                DDL.Items.Clear();
                // The optional placeholder has the value "0" and sits at index 0, ahead of the
                // reasons.
                if( InAddEmpty)
		    	    DDL.Items.Add(new System.Web.UI.WebControls.ListItem("-     N/A     -", "0"));

                    // InWhere is passed to the data layer as given, and rows come back ordered by
                    // Reason. Each item uses the reason as both its text and its value.
                    foreach (clsValidAbsenceReasonRow odr in oDB.ValidAbsenceReason.GetAsArray( InWhere, "Reason" ))
                {
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem(odr.Reason, odr.Reason));
                    // When several items match InDefault, the last one stays selected. When none
                    // matches, the selection is left as the list control had it.
                    if (odr.Reason == InDefault)    DDL.SelectedIndex = DDL.Items.Count - 1;
                }
			}
			finally
			{               
                if (oDB != null)
                {
                    oDB.Close();
                    oDB.Dispose();
                }
			}
		}
		#endregion

	}
}
