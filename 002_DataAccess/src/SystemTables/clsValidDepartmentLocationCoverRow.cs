namespace DataAccess.SystemTables
{
	/// <summary>
	/// Table validDepartmentLocationCover database row class
	/// </summary>
  public class clsValidDepartmentLocationCoverRow : clsValidDepartmentLocationCoverRow_Base
	{
    /// <summary>
    /// Class constructor
    /// </summary>
		public clsValidDepartmentLocationCoverRow()
		{
		}
	}
}
