namespace DataAccess.Location
{
	/// <summary>
	/// An object that represents a single row within the Location data table/view.<br />
	/// This object is a member of the Row collective.
	/// </summary>
	public class clsValidLocationRow : clsValidLocationRow_Base
	{
		/// <summary>The object constructor.</summary>
		public clsValidLocationRow() 
		{
		} // End of Constructor
		
	}  // End of clsValidLocationRow
}
