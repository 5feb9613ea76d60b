namespace DataAccess.SystemTables
{
	/// <summary>
	/// Table validHolidayYear database row class
	/// </summary>
  public class clsValidHolidayYearRow : clsValidHolidayYearRow_Base
	{
    /// <summary>
    /// Class constructor
    /// </summary>
		public clsValidHolidayYearRow()
		{
		}
	}
}
