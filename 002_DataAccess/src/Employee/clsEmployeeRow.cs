using DataAccess.Common;

namespace DataAccess.Employee
{	
	/// <summary>
	/// An Employee record.
	/// </summary>
	public class clsEmployeeRow : clsEmployeeRow_Base
	{
        #region Class Constructor
        /// <summary>
        /// Create a new clsEmployeeRow object filled with default or start up values.
        /// </summary>
        public clsEmployeeRow() : base()
        {
        }
        #endregion // End of Default ( Empty ) Class Constructor
	}
}
