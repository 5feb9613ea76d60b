using System.Data.SqlClient;
using System.Data.Odbc;
using DataAccess.Common;

namespace DataAccess.Department
{
	public class clsValidDepartmentDB : clsValidDepartmentDB_Base
    {
        /// <summary>
        /// Internal constructor, so only this assembly creates it, through the ValidDepartment
        /// property of the shared access object.
        /// </summary>
        internal clsValidDepartmentDB(clsBaseDB db)
            : base(db)
		{}
    }
}
