/*
 * Returns every stored profile row as a DataTable for display, with an added ProfileNameColumnName
 * holding the text of each row's profile type.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccess;
using DataAccess.Common;
using DataAccess.IProfile;
using BusinessRules.Common;

namespace BusinessRules.IProfile
{
    public class clsIProfileSet
    {
		private string GetOrderBy()
		{
			return string.Empty;
		}

		private string GetWhere()
		{
			return string.Empty;
		}
        public clsIProfileSet() { }

		public DataTable CreateTable()
		{
			clsBaseDB MyDB = new clsBaseDB();
			try
			{
                // GetWhere and GetOrderBy both return empty strings, so no filter or sort is
                // passed.
                DataTable tbl = MyDB.IProfile.GetAsDataTable(
                    GetWhere(), GetOrderBy());
                tbl.Columns.Add("ProfileNameColumnName", typeof(string));
                foreach (DataRow row in tbl.Rows)
                {
                    // Rows with a DBNull ProfileTypeId keep ProfileNameColumnName as DBNull.
                    if (!Convert.IsDBNull(row["ProfileTypeId"]))
                    {
                        row["ProfileNameColumnName"] =
                            new clsProfileType(Convert.ToInt32(row["ProfileTypeId"])).ToString();
                    }
                }
                return tbl;
			}
			finally
			{
				if (MyDB != null)
				{
					MyDB.Close();
					MyDB.Dispose();
				}
			}
		}
    }
}
