namespace BusinessRules.Common
{
	/// <summary>
	/// Names the profile types the way clsUser's role checks spell them; each stands for the
	/// clsProfileType.Values member of the same meaning.
	/// </summary>
	public static class BusinessEnums
	{
		public static class EmployeeProfileType
		{
			public const clsProfileType.Values HR = clsProfileType.Values.HR;
			public const clsProfileType.Values Manager = clsProfileType.Values.Manager;
			public const clsProfileType.Values Employee = clsProfileType.Values.Employee;
			public const clsProfileType.Values Admin = clsProfileType.Values.Admin;
			public const clsProfileType.Values TeamLeader = clsProfileType.Values.TeamLeader;
		}
	}
}
