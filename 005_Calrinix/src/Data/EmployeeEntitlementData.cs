namespace Calrinix.Data
{
	/// <summary>
	/// Inherits from the BaseData base class and holds all the properties for the 
	///	IOEmployeeEntitlementManager class.
	///	This class is used by the IOEmployeeEntitlementManager -> IOEmployeeEntitlementManagerData 
	///	-> IOEmployeeEntitlementManagerAdo
	///	sequence to pass EmployeeEntitlement information when retrieving or saving.
	/// </summary>
	/// <remarks>
	/// Used by: IOEmployeeEntitlementManager.cs IOEmployeeEntitlementManagerAdo.cs
	///	IOEmployeeEntitlementManagerMySqlAdo.cs IOEmployeeEntitlementManagerSqlServerAdo.cs
	/// </remarks>
	public class EmployeeEntitlementData: BaseData
	{
		/// <summary>
		/// Zero until setCalrinixID is called; the class does no checking, so any value set is
		/// stored as given.
		/// </summary>
		protected long calrinixID = 0;
		/// <summary>
		/// Held as a double so that part-unit entitlements can be stored; defaults to zero.
		/// </summary>
		protected double entitlement = 0.00;
		/// <summary>
		/// Starts as an empty string rather than null, so callers reading it before a set get a
		/// usable value.
		/// </summary>
		protected string entitlementType = "";

		/// <summary>
		/// Class constructor.
		/// </summary>
		public EmployeeEntitlementData() {}

		public long getCalrinixID() {return this.calrinixID;}
		public void setCalrinixID(long id) {this.calrinixID = id;}

		public string getEntitlementType() {return this.entitlementType;}
		public void setEntitlementType(string txt) {this.entitlementType = txt;}

		public double getEntitlement() {return this.entitlement;}
		public void setEntitlement(double d) {this.entitlement = d;}


	}

}
