using DataAccess.Common;

namespace DataAccess.Location
{
	/// <summary>
    /// Data access for valid location records.
	/// </summary>
	public class clsValidLocationDB : clsValidLocationDB_Base
	{
		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		internal clsValidLocationDB(clsBaseDB db) : base(db) 
		{	
		} // End of Constructor

	} // End of clsValidLocationDB
}
