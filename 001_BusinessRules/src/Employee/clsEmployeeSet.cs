/*
 * Builds a WHERE clause and an ORDER BY clause from the filter properties set on the object, then
 * runs them against the employee table through a new clsBaseDB on each call. Callers set any
 * filters first. Each public method then calls GetWhere and GetOrderBy, fetches the matching rows,
 * and shapes them as a DataTable, a list of first names, a comma separated string of empid values,
 * or DropDownList items. Each method closes and disposes its clsBaseDB in a finally block, so the
 * connection is released even when building the query throws.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DataAccess.Common;
using DataAccess.Employee;

namespace BusinessRules.Employee
{
	/// <summary>
	/// Wrapper for a set of instances of the Business Object clsEmployee.
	/// </summary>
	public class clsEmployeeSet
	{
		#region "Variable Declarations"
		private string _Ids_IN;
		private long _EmployeeId;
		private string _EmployeeIds_IN;
		private string _EmployeeIds_NOT_IN;
		private string _FirstName;
		private string _LikeFirstName;
		private string _SurName;
		private string _LikeSurName;
		private string _Title;
		private int _Sex;
		private bool _IncludeLeavers;
		private string _OrderBy;
		/// <summary>
		/// Caps how many names CreateArrayList returns and sets that list's initial capacity. Left
		/// at 0, the list comes back empty.
		/// </summary>
		private int _ArrayListSize;
		#endregion

		#region "Properties"
		public string Ids_IN
		{
			get { return _Ids_IN; }
			set { _Ids_IN = value; }
		}
		public long EmployeeId
		{
			get { return this._EmployeeId; }
			set {this._EmployeeId = value;}
		}
		public string EmployeeIds_IN
		{
			get { return this._EmployeeIds_IN; }
			set { this._EmployeeIds_IN = value; }
		}
		public string EmployeeIds_NOT_IN
		{
			get { return this._EmployeeIds_NOT_IN; }
			set { this._EmployeeIds_NOT_IN = value; }
		}
		public string FirstName
		{
			get { return this._FirstName; }
			set {this._FirstName = value;}
		}
		public string LikeFirstName
		{
			get { return this._LikeFirstName; }
			set { this._LikeFirstName = value; }
		}
		public string SurName
		{
			get { return this._SurName; }
			set {this._SurName = value;}
		}
		public string LikeSurName
		{
			get { return this._LikeSurName; }
			set { this._LikeSurName = value; }
		}
		public string Title
		{
			get { return this._Title; }
			set { this._Title = value; }
		}
		public int Sex
		{
			get { return this._Sex; }
			set { this._Sex = value; }
		}
		public bool IncludeLeavers
		{
			get { return this._IncludeLeavers; }
			set {this._IncludeLeavers = value;}
		}
		public string OrderBy
		{
			get { return this._OrderBy; }
			set {this._OrderBy = value;}
		}
		public int ArrayListSize
		{
			get { return this._ArrayListSize; }
			set {this._ArrayListSize = value;}
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// Returns an empty string when no order is set. Otherwise the text must be one or more
		/// comma separated column names made of letters, digits, underscores, dots or square
		/// brackets, each optionally followed by ASC or DESC in any case. For example "Surname
		/// DESC, forename" passes, while "LEN(Surname)" fails on the parentheses and throws
		/// ArgumentException.
		/// </summary>
		private string GetOrderBy()
		{
			// The order by clause
			string OrderBy = string.Empty;

			if(_OrderBy != string.Empty && _OrderBy != null)
			{
				if(!Regex.IsMatch(_OrderBy, @"^\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*(,\s*[\w\.\[\]]+(\s+(ASC|DESC))?\s*)*$", RegexOptions.IgnoreCase))
				{
					throw new ArgumentException("Invalid order by clause.", "OrderBy");
				}
				OrderBy += _OrderBy;
			}
			return OrderBy;
		}

		private static string ToIdList(string InIds)
		{
			// Every entry must parse as a long or long.Parse throws, so only digits reach the SQL.
			// Example: " 5, '07'" becomes "5,7" (the job set's lists quote their ids). An empty
			// string fails with a FormatException.
			string[] parts = InIds.Split(',');
			for(int i = 0; i < parts.Length; i++)
			{
				parts[i] = long.Parse(parts[i].Trim().Trim('\''), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			}
			return string.Join(",", parts);
		}

		/// <summary>
		/// Appends one condition for each filter that is set and joins them with AND, so the result
		/// is empty when nothing is set. Name values have single quotes doubled, and id lists go
		/// through ToIdList.
		/// </summary>
		private string GetWhere()
		{
			// The where clause that makes up the database WHERE clause
			string Where = string.Empty;

			if(Ids_IN != null)
			{
				if(Where.Length > 0) Where += " AND ";
				Where += "id IN (" + ToIdList(Ids_IN) + ")";
			}
			// An EmployeeId of 0 counts as unset and adds no condition.
			if(EmployeeId != 0)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "EmployeeID=" + EmployeeId;
			}
			if(EmployeeIds_IN != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				// The job set's lists hold the employees' ids (employeeJob.calrinixID), not their
				// employee numbers.
				Where += "id IN (" + ToIdList(_EmployeeIds_IN) + ")";
			}
			if(EmployeeIds_NOT_IN != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "EmployeeID NOT IN (" + ToIdList(_EmployeeIds_NOT_IN) + ")";
			}
			if(_FirstName != string.Empty && _FirstName != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "forename='" + _FirstName.Replace("'", "''") + "'";
			}
			// The Like filters turn each * wildcard into SQL %. For example, O'Br* becomes Surname
			// LIKE 'O''Br%'.
			if(_LikeFirstName != string.Empty && _LikeFirstName != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "forename LIKE '" + _LikeFirstName.Replace("*", "%").Replace("'", "''") + "'";
			}
			if(_SurName != string.Empty && _SurName != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "Surname='" + _SurName.Replace("'", "''") + "'";
			}
			if(_LikeSurName != string.Empty && _LikeSurName != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "Surname LIKE '" + _LikeSurName.Replace("*", "%").Replace("'", "''") + "'";
			}
			if(_Title != string.Empty && _Title != null)
			{
				if(Where.Length > 0)
				{
					Where += " AND ";
				}
				Where += "titleid='" + _Title.Replace("'", "''") + "'";
			}
			return Where;
		}

		/// <summary>
		/// Returns a dataset of required employees
		/// </summary>
		public System.Data.DataTable CreateShortTable()
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				// The DataTable is produced before the finally block runs, so it is complete by
				// the time the connection is closed.
				return objBaseDB.Employee.GetAsDataTable(this.GetWhere(), this.GetOrderBy());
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
		/// Returns a dataset of required employees
		/// </summary>
		public System.Data.DataTable CreateTable()
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				return objBaseDB.Employee.GetAsDataTable(this.GetWhere(), this.GetOrderBy());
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
		/// Returns an ArrayList for loading into a combo box
		/// </summary>
		public ArrayList CreateArrayList()
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			clsEmployeeRow objRow;
			// A negative ArrayListSize makes this constructor throw ArgumentOutOfRangeException.
			ArrayList objArrayList = new ArrayList(this.ArrayListSize);
			int x = 1;

			try
			{
				foreach (clsEmployeeRow objRow1 in objBaseDB.Employee.GetAsArray(this.GetWhere(), this.GetOrderBy())) 
				{
					objRow = objRow1;
					if (objRow != null) 
					{
						// x is the count of names added so far plus one. With ArrayListSize 3, the
						// fourth non-null row finds x = 4 and stops the loop, so at most
						// ArrayListSize first names are returned. Null rows are skipped without
						// being counted.
						if (x > this.ArrayListSize) 
						{
							break;
						}
						objArrayList.Add(objRow.firstname);
						x = (x + 1);
					}
				}
				return objArrayList;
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
		/// Returns a comma delimited string of employee ids
		/// </summary>
		public string CreateList()
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			StringBuilder objSB = new StringBuilder();

			try
			{
				foreach (clsEmployeeRow objRow in objBaseDB.Employee.GetAsArray(this.GetWhere(), this.GetOrderBy())) 
				{
					if (objRow != null) 
					{
						// The comma is added only before the second and later ids, giving for
						// example "12,40,7" in query order. No rows yield the empty string.
						if (objSB.Length > 0) 
						{
							objSB.Append(",");
						}
						objSB.Append(objRow.empid);
					}
				}
				if (objSB.Length > 0) 
				{
					return objSB.ToString();
				}
				return string.Empty;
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
		/// Populates a DropDownList
		/// </summary>
		public void LoadDDL(DropDownList DDL, int InDefault, bool InAddEmpty)
		{
			clsBaseDB objBaseDB = new clsBaseDB();
			try
			{
				// Init items
				DDL.Items.Clear();

				// Check if to include a dummy row
				if(InAddEmpty)
				{
					// The placeholder item has value "0", and this method never makes it the
					// selection.
					DDL.Items.Add(new ListItem("-     N/A     -", "0"));
				}

				clsEmployeeRow objRow;
				foreach (clsEmployeeRow objRow1 in objBaseDB.Employee.GetAsArray(this.GetWhere(), this.GetOrderBy())) 
				{
					objRow = objRow1;
					DDL.Items.Add(new ListItem(objRow.surname + " " + objRow.firstname, objRow.empid.ToString()));
					// Rows are matched on the string forms of empid and InDefault. If several
					// match, the last one stays selected; if none match, this method sets no
					// selection.
					if((string)(objRow.empid.ToString()) == (string)(InDefault.ToString()))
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
