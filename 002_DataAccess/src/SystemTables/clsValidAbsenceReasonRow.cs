namespace DataAccess.SystemTables
{
	/// <summary>
	/// This class is a data row class to manage the data that is passed between
	/// clsValidAbsenceReasonDB and the calling code. 
	/// </summary>
	public class clsValidAbsenceReasonRow : clsValidAbsenceReasonRow_Base
	{
	} // End of clsValidAbsenceReasonRow class
} // End of namespace
