namespace DataAccess.Authorization
{
	/// <summary>
	/// Represents a row from the 'EmployeeHolidaysRequest' table.
	/// </summary>
	public class clsEmployeeHolidaysRequestRow : clsEmployeeHolidaysRequestRow_Base
	{
		/// <summary>
		/// All state and null flags come from the base class.
		/// </summary>
		public clsEmployeeHolidaysRequestRow() : base()
		{
		}
	}
}
