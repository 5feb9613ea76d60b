/*
 * Holds no state and no behaviour beyond an empty parameterless constructor.
 */
namespace BusinessRules.Employee
{
	using DataAccess.Common;

	public class SPAbsence
	{
		public SPAbsence()
		{
		}
	}
}
