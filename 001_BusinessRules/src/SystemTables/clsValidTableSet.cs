/*
 * Lists every row of one lookup table whose name is fixed at construction, either as a DataTable
 * or as items in a web drop-down list. GetWhere always returns an empty string, so no filter
 * applies, and the sort comes from OrderBy, which stays null until set. Both methods open their
 * own clsBaseDB and close and dispose it in finally.
 */
using System;
using System.Web.UI.WebControls;
using Common = BusinessRules.Common;
using DataAccess;


namespace BusinessRules.SystemTables
{
    /// <summary>
    /// Business Rule Class file for ValidTableSet. 
    /// </summary>    
	public class clsValidTableSet
	{
		#region Attributes		
		private String _ValidTableName;
		private string _OrderBy;
        #endregion

		#region Properties
		/// <summary>
		/// Gets/Sets OrderBy. 
		/// </summary>
		public string OrderBy
		{
			get { return _OrderBy; }
			set { _OrderBy = value; }
		} 
        #endregion

		#region Private Methods
		/// <summary>
		/// Get the order by clause for the where clause. 
		/// </summary>
		private string GetOrderBy()
		{
			return _OrderBy;
		}
        
		/// <summary>
		/// Get the where clause. 
		/// </summary>
		private string GetWhere()
		{
			return String.Empty;
		}		
		#endregion

		#region Public Methods
		/// <summary>
		/// Constructor taking table name as argument. 
		/// </summary>
		public clsValidTableSet(String InTableName)
        {
			_ValidTableName = InTableName;
		}

        
        /// <summary>
        /// Create a System.Data.DataTable for class clsValidTable. 
        /// </summary>
        public System.Data.DataTable CreateTable()
		{
			DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                // The table name and the OrderBy value, null included, are handed to the data
                // layer as they stand.
                return (lDBConnection.ValidTable.GetAsDataTable(_ValidTableName, this.GetWhere(), this.GetOrderBy()));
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
		/// Clears DDL, optionally adds an "N/A" item valued "0", then adds one item per row with
		/// the Keyfield as both its text and value.
		/// </summary>
		public void LoadTableDDL(DropDownList DDL, string InDefault, bool InAddEmpty)
		{   
			DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                DDL.Items.Clear();

                if (InAddEmpty)
                {
                    DDL.Items.Add(new ListItem("-     N/A     -", "0"));
                }

                foreach (DataAccess.SystemTables.clsValidTableRow tmpType in lDBConnection.ValidTable.GetAsArray(_ValidTableName, this.GetWhere(), this.GetOrderBy()))
                {
                    DDL.Items.Add(new ListItem(tmpType.Keyfield, tmpType.Keyfield));
                    // Selection moves to each match in turn, so a repeated key leaves the last
                    // copy selected; with no match SelectedIndex is not set here.
                    if (tmpType.Keyfield == InDefault)
                    {
                        DDL.SelectedIndex = DDL.Items.Count - 1;
                    }
                }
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
