/*
 * Concrete absence row type whose fields, null flags and ToString all come from its base class.
 */
namespace DataAccess.Employee
{
    public class clsEmployeeAbsenceRow : clsEmployeeAbsenceRow_Base
    {
        public clsEmployeeAbsenceRow()
        { }
    }
}
