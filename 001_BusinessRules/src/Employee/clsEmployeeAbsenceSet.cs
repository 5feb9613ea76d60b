/*
 * Collects optional filters for employee absences (employee, reason, period and sort order) in
 * properties, turns the ones that are set into SQL WHERE text, and returns the matching rows as a
 * DataTable through one short-lived connection. Filters left at their defaults add no condition,
 * so a fresh object asks for no filter at all.
 */
namespace BusinessRules.Employee
{
	using System.Data;
	using DataAccess.Common;
	using DataAccess.Employee;
	using System;

	public class clsEmployeeAbsenceSet
	{
		private long _EmployeeId;
		private long _AbsenceReason;
		private string _OrderBy;
		private DateTime _FromDate;
		private DateTime _ToDate;
		
		public long EmployeeId
		{
			get { return _EmployeeId; }
			set { _EmployeeId = value; }
		}

		public long AbsenceReason
		{
			get { return _AbsenceReason; }
			set { _AbsenceReason = value; }
		}

		public string OrderBy
		{
			get { return _OrderBy; }
			set { _OrderBy = value; }
		}

		public DateTime FromDate
		{
			get { return _FromDate; }
			set { _FromDate = value; }
		}

		public DateTime ToDate
		{
			get { return _ToDate; }
			set { _ToDate = value; }
		}


		
		/// <summary>
		/// The order text is passed on exactly as set, and is null if it was never set.
		/// </summary>
		private string GetOrderBy()
		{
			return this._OrderBy;
		}

		private string GetWhere()
		{
			string lWhere = string.Empty;
			clsBaseDB db = new clsBaseDB();
			
			// An EmployeeId of 0, the default, means any employee; a set id adds for example
			// elasid=7.
			if(!Convert.IsDBNull(_EmployeeId)  && _EmployeeId != 0)	
			{
				if(lWhere.Length > 0)
				{
					lWhere = lWhere + " AND ";
				}				
				lWhere = lWhere + "elasid=" + this._EmployeeId;
			}

			// Only positive reasons filter: with EmployeeId 7 and AbsenceReason 2 the text so far
			// is elasid=7 AND reasonid=2.
			if(!Convert.IsDBNull(_AbsenceReason)  && _AbsenceReason > 0)	
			{
				if(lWhere.Length > 0)
				{
					lWhere = lWhere + " AND ";
				}				
				lWhere = lWhere + "reasonid=" + _AbsenceReason;
			}

			// The period, as the absence list reads it: starting on or after FromDate, ending on or
			// before ToDate or not ended. GetAsDataTable takes no parameters, so the dates are
			// written as the other date filters write them.
			if(_FromDate != DateTime.MinValue)
			{
				if(lWhere.Length > 0)
				{
					lWhere = lWhere + " AND ";
				}
				lWhere = lWhere + "startdate>=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + SystemSettings.clsTools.ConvertDate(_FromDate) + SystemSettings.clsAppConfig.DateTimeSqlCharacter;
			}

			// DateTime.MinValue, the default for both FromDate and ToDate, leaves that bound off.
			if(_ToDate != DateTime.MinValue)
			{
				if(lWhere.Length > 0)
				{
					lWhere = lWhere + " AND ";
				}
				lWhere = lWhere + "(enddate<=" + SystemSettings.clsAppConfig.DateTimeSqlCharacter + SystemSettings.clsTools.ConvertDate(_ToDate) + SystemSettings.clsAppConfig.DateTimeSqlCharacter + " OR enddate IS NULL)";
			}

			db.Close();
			db.Dispose();
			return lWhere;
			
		}

		public clsEmployeeAbsenceSet()
		{
		}

		public DataTable CreateTable()
		{
			clsBaseDB lDB = new clsBaseDB();
			try
			{
				return lDB.EmployeeAbsence.GetAsDataTable(GetWhere(), GetOrderBy());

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
