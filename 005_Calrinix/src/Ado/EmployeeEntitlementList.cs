namespace Calrinix.Ado
{
	/// <summary>
	/// Column ordinals of [employeeEntitlement] (SELECT * is read by position).
	/// </summary>
	public enum EmployeeEntitlementList : int
	{
		ID = 0,
		ELASID = 1,
		ENTITLEMENTTYPE = 2,
		ENTITLEMENT = 3
	}
}
