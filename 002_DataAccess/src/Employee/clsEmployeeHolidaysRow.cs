namespace DataAccess.Employee
{
	/// <summary>
	/// An object that represents a single row within the employee holidays data table.<br />
	/// This object is a member of the Row collective.
	/// </summary>
	public class clsEmployeeHolidaysRow : clsEmployeeHolidaysRow_Base
	{
		/// <summary>The object constructor.</summary>
		public clsEmployeeHolidaysRow() 
		{
		} // End of Constructor
		
	}  // End of clsEmployeeHolidaysRow
}
