namespace DataAccess.Authorization
{
	/// <summary>
	/// Table SelfServiceAuthorizationGroups database row class
	/// </summary>
  public class clsAuthorizationGroupsRow : clsAuthorizationGroupsRow_Base
	{
    /// <summary>
    /// Class constructor
    /// </summary>
		public clsAuthorizationGroupsRow()
		{
		}
	}
}
