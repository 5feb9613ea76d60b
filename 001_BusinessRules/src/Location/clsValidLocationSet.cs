using System;
using Common = BusinessRules.Common;
using DataAccess;


namespace BusinessRules.Location
{
    /// <summary>
    /// Business Rule Class file for ValidLocationSet. 
    /// </summary>    
	public class clsValidLocationSet
    {
		#region Attributes		
		private string _LocCode;
		private bool _InUse;
		#endregion

		#region Properties
		/// <summary>
		/// Gets/Sets LocCode. 
		/// </summary>
		public string LocCode
		{
			get { return _LocCode; }
			set { _LocCode = value; }
		} 

		/// <summary>
		/// Gets/Sets InUse. 
		/// </summary>
		public bool InUse
		{
			get { return _InUse; }
			set { _InUse = value; }
		} 
        #endregion

		#region Private Methods
		/// <summary>
		/// Get the order by clause for the where clause. 
		/// </summary>
		private string GetOrderBy()
		{
            return String.Empty;
		}
        
		/// <summary>
		/// Get the where clause. 
		/// </summary>
		private string GetWhere()
		{
			String lWhereClause = String.Empty;
 
			// A null code adds no filter. An empty string filters for typeid=''.
			if (_LocCode != null) 
			{
				if (lWhereClause.Length > 0)
				{
					lWhereClause = lWhereClause + " AND "; 
				}
				// Single quotes are doubled so the code stays inside the SQL string literal. For
				// example, O'Neil becomes 'O''Neil'.
				lWhereClause = lWhereClause + "typeid='" + _LocCode.Replace("'", "''") + "'";
			} 
 
			// False means no InUse filter, so all locations are returned. It does not select
			// locations that are out of use.
			if (_InUse) 
			{
				if (lWhereClause.Length > 0)
				{
					lWhereClause = lWhereClause + " AND "; 
				}
				lWhereClause = lWhereClause + "InUse<> 0";
			} 
			return lWhereClause;
		}		
		#endregion

		#region Public Methods
		/// <summary>
		/// Empty constructor. 
		/// </summary>
        public clsValidLocationSet(){}

        /// <summary>
        /// Create a System.Data.DataTable for class clsValidLocation. 
        /// </summary>
		public System.Data.DataTable CreateTable()
		{
			DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                return (lDBConnection.ValidLocation.GetAsDataTable(this.GetWhere(), this.GetOrderBy()));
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
