/*
 * Filters holiday year records by Profile and YearNo and returns them either as a DataTable or as
 * items of a year DropDownList. Each public method builds the WHERE text from the filters that are
 * set, along with the checked ORDER BY text, and runs them through a new clsBaseDB that it closes
 * and disposes in finally.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

using DataAccess.Common;
using DataAccess.SystemTables;

namespace BusinessRules.SystemTables
{
	/// <summary>
	/// Wrapper for a set of instances of the Business Object clsValidHolidayYear.
	/// </summary>
	public class clsValidHolidayYearSet
	{
		#region "Variable Declarations"
		private string _Profile;
		private string _YearNo;
		private string _OrderBy;
		#endregion

		#region "Properties"
		public string Profile
		{
			get { return this._Profile; }
			set {this._Profile = value;}
		}
		public string YearNo
		{
			get { return this._YearNo; }
			set {this._YearNo = value;}
		}
		public string OrderBy
		{
			get { return this._OrderBy; }
			set {this._OrderBy = value;}
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// Uses the same column list pattern as the employee set and throws ArgumentException on
		/// text that fails it. Unlike the employee set, an unset order comes back as null rather
		/// than an empty string.
		/// </summary>
		private string GetOrderBy()
		{
			// The order by clause
			string OrderBy = this._OrderBy;
			if(OrderBy != null && OrderBy != string.Empty)
			{
				if(!Regex.IsMatch(OrderBy, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				{
					throw new ArgumentException("Invalid order by clause.", "OrderBy");
				}
			}
			return OrderBy;
		}

		public clsValidHolidayYearSet()
		{
			// Default ctor
		}
		private string GetWhere()
		{
			// The where clause that makes up the database WHERE clause
			string Where = string.Empty;
			// Only null skips a filter here. An empty Profile still adds the condition Profile='',
			// and the same holds for YearNo.
			if(_Profile != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "Profile='" + _Profile.Replace("'", "''") + "'";
			}
			if(_YearNo != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "YearNo='" + _YearNo.Replace("'", "''") + "'";
			}
			return Where;
		}

		public System.Data.DataTable CreateTable()
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				return objBaseDB.ValidHolidayYear.GetAsDataTable(this.GetWhere(), this.GetOrderBy());
			}
			finally
			{
				if (objBaseDB != null) 
				{
					objBaseDB.Close();
					objBaseDB.Dispose();
				}
			}
		}

		/// <summary>
		/// Populates a DropDownList with the year numbers from the data set.
		/// </summary>
		public void LoadYearDDL(DropDownList DDL, string InDefault, bool InAddEmpty)
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				// Init items
				DDL.Items.Clear();

				// Check if to include a dummy row
				if(InAddEmpty)
				{
					DDL.Items.Add(new ListItem("-     N/A     -", "0"));
				}

				clsValidHolidayYearRow objRow;
				foreach (clsValidHolidayYearRow objRow1 in objBaseDB.ValidHolidayYear.GetAsArray(this.GetWhere(), this.GetOrderBy())) 
				{
					objRow = objRow1;
					// Each year number serves as both the item's text and its value. InDefault is
					// compared by string equality, and the last matching row stays selected.
					DDL.Items.Add(new ListItem(objRow.YearNo, objRow.YearNo));
					// Set the default
					if((string)(objRow.YearNo) == (string)(InDefault))
					{
						DDL.SelectedIndex = (DDL.Items.Count - 1);
					}
				}
			}
			finally
			{
				if (objBaseDB != null) 
				{
					objBaseDB.Close();
					objBaseDB.Dispose();
				}
			}
		}
		#endregion
	}
}
