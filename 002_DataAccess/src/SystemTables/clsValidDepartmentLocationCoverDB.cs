using DataAccess.Common;

namespace DataAccess.SystemTables
{
	/// <summary>
	/// Data access for the department/location cover records. The business layer keeps these rows
	/// in memory only, so no query is made through this class.
	/// </summary>
	public class clsValidDepartmentLocationCoverDB
	{
		private clsBaseDB _db;

		/// <summary>The default constructor.</summary>
		/// <param name="db">A Database object that will be used to communicate with the database.</param>
		internal clsValidDepartmentLocationCoverDB(clsBaseDB db)
		{
			_db = db;
		} // End of Constructor

		/// <summary>Returns the database object.</summary>
		protected clsBaseDB Database
		{
			get
			{
				return _db;
			}
		}

	} // End of clsValidDepartmentLocationCoverDB
}
