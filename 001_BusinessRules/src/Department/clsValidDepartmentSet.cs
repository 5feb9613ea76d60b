/*
 * Builds a filter for department rows from an optional code and an in-use flag, and returns the
 * matching rows as a DataTable through a connection it opens and closes itself.
 */
namespace BusinessRules.Department
{
	using System.Data;
	using DataAccess.Common;
	using DataAccess.Department;


	public class clsValidDepartmentSet
	{
		private string _DeptCode;
		private bool _InUse;

		public string DeptCode
		{
			get { return _DeptCode; }
			set { _DeptCode = value; }
		}

		public bool InUse
		{
			get { return _InUse; }
			set { _InUse = value; }
		}

		private string GetOrderBy()
		{
			return string.Empty;
		}
		
		private string GetWhere()
		{
			// Each filter that is set is joined with AND: code "SAL" with InUse true gives
			// typeid='SAL' AND InUse<> 0, and with neither set the filter is empty.
			string lWhere = string.Empty;

			if (_DeptCode != null)
			{
				if(lWhere.Length > 0)
				{
					lWhere = lWhere + " AND ";
				}				
				lWhere = lWhere + "typeid='" + _DeptCode.Replace("'", "''") + "'";
			}

			if (_InUse == true)
			{
				if(lWhere.Length > 0)
				{
					lWhere = lWhere + " AND ";
				}				
				lWhere = lWhere + "InUse<> 0";
			}

			return lWhere;
		}

		public clsValidDepartmentSet()
		{
		}

		public DataTable CreateTable()
		{
			clsBaseDB lDB = new clsBaseDB();
			try
			{
				return lDB.ValidDepartment.GetAsDataTable(GetWhere(), GetOrderBy());
			}
			finally
			{
				if (lDB != null)
				{
					lDB.Close();
					lDB.Dispose();
				}
			}
		}
	}
}
