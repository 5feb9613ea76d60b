namespace DataAccess.Department
{
    /// <summary>
    /// Plain holder for one department row. Fields start at their defaults: null strings, false,
    /// zero.
    /// </summary>
    public abstract class clsValidDepartmentRow_Base
    {
        private string _deptCode;
        private string _deptDesc;
        private bool _inUse;
        private int _Colour;

        public clsValidDepartmentRow_Base()
        {
        }

        public string DeptCode { get { return _deptCode; } set { _deptCode = value; } }
        public string DeptDesc { get { return _deptDesc; } set { _deptDesc = value; } }
        public bool InUse { get { return _inUse; } set { _inUse = value; } }
        /// <summary>
        /// Colour is stored as a plain int with no range check.
        /// </summary>
        public int Colour { get { return _Colour; } set { _Colour = value; } }
    }

    public class clsValidDepartmentRow : clsValidDepartmentRow_Base
    {
        public clsValidDepartmentRow()
        {
        }
    }
}
