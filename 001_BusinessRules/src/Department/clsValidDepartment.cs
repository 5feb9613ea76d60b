/*
 * Reads, saves and deletes one department row, keyed by its code, opening and closing a database
 * connection for each call. The code constructor loads the row and clears IsPersisted when none is
 * found, and the properties then read through the row, giving empty or false when it is missing.
 * Update inserts or updates and swaps in the row the data layer returns, and the static LoadDDL
 * fills a drop-down list with department descriptions and codes.
 */
using System;
using System.Web.UI.WebControls;
using DataAccess.Common;
using DataAccess.Department;

namespace BusinessRules.Department
{
	public class clsValidDepartment
	{
	
		private clsValidDepartmentRow _DataRow;
		private clsValidDepartmentRow DataRow
		{
			get 
			{
			if (_DataRow != null)
				return _DataRow;
			else
				return null;
			}
			set {	_DataRow = value; }
		}

		/// <summary>
		/// Reads fall back to an empty string, but writes go straight to the row, so they need one;
		/// a lookup that found nothing leaves none.
		/// </summary>
		public string DeptCode
		{
			get 
			{
				if (DataRow != null && DataRow.DeptCode != null)
					return DataRow.DeptCode;
				else
					return string.Empty;
			}
			set 
			{DataRow.DeptCode = value;}
		}

		public string DeptDesc
		{
			get 
			{
				if (DataRow != null && DataRow.DeptDesc != null)
					return DataRow.DeptDesc;
				else
					return string.Empty;
			}
			set 
			{DataRow.DeptDesc = value;}
		}

		public bool InUse
		{
			get 
			{
				if (DataRow != null && !Convert.IsDBNull(DataRow.InUse))
					return DataRow.InUse;
				else
					return false;
			}
			set 
			{DataRow.InUse = value;}
		}

		/// <summary>
		/// True by default, including for a row made by the parameterless constructor; only the
		/// code constructor sets it false.
		/// </summary>
		private bool _IsPersisted = true;
		public bool IsPersisted
		{
			get { return _IsPersisted; }
			set { _IsPersisted = value; }
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside the quoted SQL literal: an input
		/// with one quote comes out with two; null becomes an empty string.
		/// </summary>
		private static string SqlEscape(string InValue)
		{
			return InValue == null ? string.Empty : InValue.Replace("'", "''");
		}
		
		private clsValidDepartmentRow LoadDataRow(string InDeptCode)
		{
			clsBaseDB lDB = new clsBaseDB();
			try
			{
				// The department code is matched against the typeid column.
				return lDB.ValidDepartment.GetRow("typeid='" + SqlEscape(InDeptCode) + "'");

			}
			catch(Exception ex)
			{
				throw ex;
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
		
		public clsValidDepartment()
		{
			try
			{
				_DataRow = new clsValidDepartmentRow();
			}
			catch(System.ApplicationException ex)
			{
				throw ex;
			}

		}

		public clsValidDepartment(string InDeptCode)
		{
			try
			{
				_DataRow = LoadDataRow(InDeptCode);
				if (_DataRow == null)
					_IsPersisted = false;
			}
			catch(System.ApplicationException ex)
			{
				throw ex;
			}
		}
		


		/// <summary>
		/// IsNew is taken as given to choose between Insert and Update; nothing here checks whether
		/// the row already exists.
		/// </summary>
		public void Update(bool IsNew)
		{
			clsBaseDB lDB = new clsBaseDB();
			
			try
			{
				clsValidDepartmentRow lClsValidDepartmentRow;
				if (!IsNew)
				{
					lClsValidDepartmentRow = lDB.ValidDepartment.Update(DataRow);
				}
				else
				{
					lClsValidDepartmentRow = lDB.ValidDepartment.Insert(DataRow);
				}
				
				if(lClsValidDepartmentRow == null)
				{
					throw new System.ApplicationException(this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				else
				{
					// The returned row replaces the held one, so later reads come from what the
					// data layer returned.
					DataRow = lClsValidDepartmentRow;
				}
			}
			catch (Exception ex)
			{
				throw ex;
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

		
		public void Delete()
		{
			clsBaseDB lDB = new clsBaseDB();
			
			try
			{
				// Deletes by the current DeptCode, which reads as an empty string when no row is
				// held.
				if(!lDB.ValidDepartment.Delete("typeid='" + SqlEscape(this.DeptCode)  + "'"))
				{
					throw new System.ApplicationException(this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
			}
			catch (Exception ex)
			{
				throw ex;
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

		
		public static void LoadDDL(DropDownList DDL, string InDefault, string InWhere, bool InAddEmpty) 
		{
			clsBaseDB lDB = new clsBaseDB();

			try
			{
				DDL.Items.Clear();
				// The placeholder has the value "0" and comes before every department.
				if (InAddEmpty)
				{
					DDL.Items.Add(new ListItem("-     N/A     -", "0"));
				}

				// InWhere is used as written, without escaping; rows come sorted by the name
				// column.
				foreach(clsValidDepartmentRow lRow in lDB.ValidDepartment.GetAsArray(InWhere, "name"))
				{
					DDL.Items.Add(new ListItem(lRow.DeptDesc, lRow.DeptCode));
					// If several rows share the default code, the last of them stays selected.
					if(lRow.DeptCode == InDefault)
					{
						DDL.SelectedIndex = DDL.Items.Count-1;
					}
				}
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
