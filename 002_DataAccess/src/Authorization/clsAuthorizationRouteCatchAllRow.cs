namespace DataAccess.Authorization
{
	/// <summary>
	/// This class is a data row class to manage the data that is passed between
	/// clsAuthorizationRouteCatchAllDB and the calling code. 
	/// </summary>
	public class clsAuthorizationRouteCatchAllRow : clsAuthorizationRouteCatchAllRow_Base
	{

		} // End of clsAuthorizationRouteCatchAllRow class
} // End of namespace
