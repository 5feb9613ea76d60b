/*
 * Builds a list of the session employee's holidays and holiday requests from today onward within
 * the current holiday year, and shows them in a repeater with a coloured status image on each row.
 * A host calls LoadHolidayData with a connection manager. It creates the data managers, builds an
 * empty table, fills it from attendance records and from self-service requests, sorts it by start
 * date, binds it and then sets each row's image. The attendance and request queries and the
 * duplicate check all select by SessionManager's employee id. Mode is read while repeater items
 * are created, to hide the Authorizer header and cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Calrinix.Ado;
using Calrinix.Data;
using BusinessRules.Common;
using DataAccess.Common;
using DataAccess.Employee;
using DataAccess.Authorization;
using Calrinix.Data.Interfaces;
using PelreRia.Common.Classes;

namespace PelreRia.UserControls
{
	public class UpcomingHolidaysGrid : UserControl
	{
		public enum GridMode
		{
			/// <summary>
			/// Zero-valued member, so a new control starts in this mode, with the Authorizer column
			/// hidden, until Mode is set.
			/// </summary>
			UpcomingHolidays,
			HolidaysRequests
		}

		/// <summary>
		/// Read in holidayGrid_ItemCreated, so Mode must be set before the repeater is bound.
		/// </summary>
		private GridMode mode;
		private ISystemParametersManagerAdo paramManager = null;
		private IOptionManagerAdo optionManager = null;
		private IHolidayYearManagerAdo holidayYearManager = null;
		/// <summary>
		/// Reads employeeattendance rows: holidays, bank holidays, the attendance row created for
		/// an authorised request, and the rows for the duplicate check.
		/// </summary>
		private clsEmployeeHolidaysDB employeeAttendanceManager = null;
		private clsEmployeeHolidaysRequestDB holidayRequestManager = null;

		/// <summary>
		/// Bound by ID from the control's markup, as are the other protected fields.
		/// </summary>
		protected Label lblNoUpcomingHolidays;
		protected Repeater holidayGrid;

		public GridMode Mode
		{
			get { return this.mode; }
			set { this.mode = value; }
		}

		/// <summary>
		/// Nothing loads here; the grid stays empty until LoadHolidayData is called.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// All manager fields are null until this runs, and most of the lookups below return early
		/// or fall back to 0 or false while they are null.
		/// </summary>
		private void SetupManagers(AdoConnectionManager ado)
		{
			paramManager = ado.getSystemParametersManagerAdo();
			optionManager = ado.getOptionManagerAdo();
			holidayYearManager = ado.getHolidayYearManagerAdo();
			holidayRequestManager = new clsEmployeeHolidaysRequestDB();
			employeeAttendanceManager = new clsEmployeeHolidaysDB();
		}

		/// <summary>
		/// employeeID is only checked against zero; the queries below read the employee from
		/// SessionManager instead.
		/// </summary>
		public void LoadHolidayData(AdoConnectionManager ado, long employeeID)
		{
			if (ado == null)
				return;

			if (employeeID == 0)
				return;

			this.SetupManagers(ado);

			DataTable holidayData = this.SetupDataTable();

			// With no holiday year covering now, no rows are added and the no-holidays label is
			// shown.
			HolidayYearData currentHolidayYear = holidayYearManager.getHolidayYear(DateTime.Now);

			if (currentHolidayYear != null)
			{
				this.GetUpcomingHolidays(ref holidayData, currentHolidayYear);
				this.GetHolidayRequests(ref holidayData, currentHolidayYear);
			}

			if (holidayData.Rows.Count > 0)
			{
				// SortData replaces holidayData with a sorted copy through ref, so the table that
				// is bound and the one passed to SetStatusTrafficLight are the same sorted table.
				this.SortData(ref holidayData);

				holidayGrid.DataSource = holidayData;
				holidayGrid.DataBind();

				lblNoUpcomingHolidays.Visible = false;
				// Must follow DataBind, because it walks the repeater items that DataBind creates.
				this.SetStatusTrafficLight(holidayData);
			}
			else
			{
				lblNoUpcomingHolidays.Visible = true;
			}
		}

		/// <summary>
		/// Adds attendance rows of the holiday category that start today or later; whether bank
		/// holidays are included depends on the system parameter read by BankHolidaysInEntitlement.
		/// </summary>
		private void GetUpcomingHolidays(ref DataTable upcomingHolidayData, HolidayYearData currentHolidayYear)
		{
			if (employeeAttendanceManager == null)
				return;

			clsEmployeeHolidaysRow[] employeeHolidays = null;

			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("elasid", SessionManager.Instance.EmployeeId);
			parameters.Add("StartDate", currentHolidayYear.getStartDate());
			parameters.Add("EndDate", currentHolidayYear.getEndDate());

			clsBaseDB baseDB = new clsBaseDB();
			// The three values are added in the order of the ? marks, which ODBC matches by
			// position. Only records wholly inside the year match, so a year of 1 Apr to 31 Mar
			// leaves out a holiday from 28 Mar to 3 Apr.
			OdbcCommand cmd = baseDB.CreateCompatibleSelectCommand(String.Format("SELECT * FROM {0} WHERE CalrinixID = ? AND StartDate >= ? AND EndDate <= ?", "employeeattendance"), parameters);

			employeeHolidays = employeeAttendanceManager.GetAsArray(cmd);

			if ((employeeHolidays != null) && (employeeHolidays.Length > 0))
			{
				foreach (clsEmployeeHolidaysRow emp in employeeHolidays)
				{
					// The reason ids are looked up again for every row, through the option
					// manager.
					if (emp.CategoryID == GetHolidayReasonId()) // is a holiday
					{
						if (BankHolidaysInEntitlement() == true)
						{
							if (emp.ReasonID == GetBankHolidayReasonId() && emp.StartDate >= DateTime.Today) // is a bank holiday, allow bank holiday in entitlement and haven't expired
							{
								// Bank holidays get an empty Status, which SetStatusTrafficLight
								// shows as green.
								AddBankHolidayToDataTable(ref upcomingHolidayData, emp);
							}
							else if (emp.ReasonID != GetBankHolidayReasonId() && emp.StartDate >= DateTime.Today)
							{
								AddHolidayToDataTable(ref upcomingHolidayData, emp);
							}
						}
						else //bank holidays not in entitlement
						{
							if (emp.ReasonID != GetBankHolidayReasonId() && emp.StartDate >= DateTime.Today) // is not a bank holiday
							{
								AddHolidayToDataTable(ref upcomingHolidayData, emp);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Repeats the today-or-later check, so a past holiday is dropped even if a caller skips
		/// it.
		/// </summary>
		private void AddHolidayToDataTable(ref DataTable upcomingHolidayData, clsEmployeeHolidaysRow holiday)
		{
			if (holiday != null && holiday.StartDate >= DateTime.Today)
			{
				DataRow row = upcomingHolidayData.NewRow();
				row["Status"] = clsRequestStatusType.Values.Authorised;
				row["StartDate"] = holiday.StartDate;
				row["EndDate"] = holiday.EndDate;
				row["Days"] = holiday.Taken;
				row["Comment"] = holiday.Nar;

				upcomingHolidayData.Rows.Add(row);
			}
		}

		/// <summary>
		/// Selects from the same range as GetUpcomingHolidays but keeps only bank-holiday rows that
		/// start today or later, whatever their category.
		/// </summary>
		private void GetBankHolidays(ref DataTable upcomingHolidaysData, HolidayYearData currentHolidayYear)
		{
			if (employeeAttendanceManager == null)
				return;

			clsEmployeeHolidaysRow[] employeeBankHolidays = null;

			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("elasid", SessionManager.Instance.EmployeeId);
			parameters.Add("StartDate", currentHolidayYear.getStartDate());
			parameters.Add("EndDate", currentHolidayYear.getEndDate());

			clsBaseDB baseDB = new clsBaseDB();
			OdbcCommand cmd = baseDB.CreateCompatibleSelectCommand(String.Format("SELECT * FROM {0} WHERE CalrinixID = ? AND StartDate >= ? AND EndDate <= ?", "employeeattendance"), parameters);

			employeeBankHolidays = employeeAttendanceManager.GetAsArray(cmd);

			if ((employeeBankHolidays != null) && (employeeBankHolidays.Length > 0))
			{
				foreach (clsEmployeeHolidaysRow emp in employeeBankHolidays)
				{
					if (emp.ReasonID == GetBankHolidayReasonId() && emp.StartDate >= DateTime.Today) // is a bank holiday
					{
						AddBankHolidayToDataTable(ref upcomingHolidaysData, emp);
					}

				}
			}
		}

		private void AddBankHolidayToDataTable(ref DataTable upcomingHolidaysData, clsEmployeeHolidaysRow holiday)
		{
			if (holiday != null)
			{
				DataRow row = upcomingHolidaysData.NewRow();
				row["Status"] = "";
				row["StartDate"] = holiday.StartDate;
				row["EndDate"] = holiday.EndDate;
				row["Days"] = holiday.Taken;
				row["Comment"] = holiday.Nar;

				upcomingHolidaysData.Rows.Add(row);
			}
		}

		/// <summary>
		/// The row is created first but added only on the two branches that fill it. A
		/// non-authorised request that has already started leaves nothing in the table.
		/// </summary>
		private void AddRequestToDataTable(ref DataTable upcomingHolidayData, clsEmployeeHolidaysRequestRow request)
		{
            if (request == null)
            {
                return;
            }

            DataRow row = upcomingHolidayData.NewRow();
            clsRequestStatusType status = new clsRequestStatusType(request.RequestStatusTypeId);

            if (status.IsAuthorised)
            {
                if (request.StartDate >= DateTime.Today) // only want to add requests that are still in the future
                {
                    // An authorised request is shown through the attendance row whose RequestID
                    // matches, so the dates, days and comment come from that row and not from the
                    // request.
                    clsEmployeeHolidaysRow newHolidayClone = employeeAttendanceManager.GetRow(String.Format("RequestID={0}", request.Id));

                    // The row is added only if no attendance record has exactly these dates; the
                    // lookup result itself is counted by that check.
                    if ((newHolidayClone != null) && NotDuplicateHolidayInESafe(newHolidayClone))
                    {
                        row["Status"] = clsRequestStatusType.Values.Authorised;
                        row["StartDate"] = newHolidayClone.StartDate;
                        row["EndDate"] = newHolidayClone.EndDate;
                        row["Days"] = newHolidayClone.Taken;
                        row["Comment"] = newHolidayClone.Nar;
                        upcomingHolidayData.Rows.Add(row);
                    }
                }
            }
            else if (request.StartDate >= DateTime.Today) // only want to add requests that are still in the future
            {
                // Pending, rejected and other statuses show the request's own dates, DurationDays
                // and Note.
                row["Status"] = new clsRequestStatusType(request.RequestStatusTypeId).RequestStatusTypes;
                row["StartDate"] = request.StartDate;
                row["EndDate"] = request.EndDate;
                row["Days"] = request.DurationDays;
                row["Comment"] = request.Note;
                upcomingHolidayData.Rows.Add(row);
            }
		}

		/// <summary>
		/// Returns true only when the exact start and end match query returns an empty array. One
		/// match, two or more matches, or a null result all give false. For example, one stored
		/// record for 3 to 7 Feb makes a request for 3 to 7 Feb a duplicate.
		/// </summary>
		private bool NotDuplicateHolidayInESafe(clsEmployeeHolidaysRow authorisedHoliday)
		{
			bool notDuplicate = false;

			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("elasid", SessionManager.Instance.EmployeeId);
			parameters.Add("StartDate", authorisedHoliday.StartDate);
			parameters.Add("EndDate", authorisedHoliday.EndDate);

			clsBaseDB baseDB = new clsBaseDB();
			OdbcCommand cmd = baseDB.CreateCompatibleSelectCommand(String.Format("SELECT * FROM {0} WHERE CalrinixID = ? AND StartDate = ? AND EndDate = ?", "employeeattendance"), parameters);

			clsEmployeeHolidaysRow[] matchingHolidays = employeeAttendanceManager.GetAsArray(cmd);

			if (matchingHolidays != null)
			{
				if (matchingHolidays.Length == 0)
				{
					notDuplicate = true;
				}
				else if (matchingHolidays.Length == 1)
				{
					notDuplicate = false;
				}
			}

			return notDuplicate;
		}

		/// <summary>
		/// Reads system parameters record 0; a null manager or record counts as not including
		/// statutory holidays.
		/// </summary>
		private bool BankHolidaysInEntitlement()
		{
			if (paramManager == null)
				return false;

			SystemParametersData data = paramManager.getSystemParameters(0);

			return data != null && data.getIncludeStatutoryHolidays();
		}

		/// <summary>
		/// Uses a new request DB object rather than holidayRequestManager. Each request in the
		/// holiday year is passed to AddRequestToDataTable, which applies the today-or-later and
		/// status rules.
		/// </summary>
		private void GetHolidayRequests(ref DataTable upcomingHolidayData, HolidayYearData currentHolidayYear)
		{
            clsEmployeeHolidaysRequestRow[] employeeRequests = null;
            clsEmployeeHolidaysRequestDB holidayRequestDB = new clsEmployeeHolidaysRequestDB();

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("EmployeeId", SessionManager.Instance.EmployeeId);
            parameters.Add("StartDate", currentHolidayYear.getStartDate());
            parameters.Add("EndDate", currentHolidayYear.getEndDate());

            clsBaseDB baseDB = new clsBaseDB();
            OdbcCommand cmd = baseDB.CreateCompatibleSelectCommand(String.Format("SELECT * FROM {0} WHERE EmployeeID = ? AND StartDate >= ? AND EndDate <= ?", "SelfServiceEmployeeHolidaysRequest"), parameters);

            employeeRequests = holidayRequestDB.GetAsArray(cmd);

            if ((employeeRequests != null) && (employeeRequests.Length > 0))
            {
                foreach (clsEmployeeHolidaysRequestRow emp in employeeRequests)
                {
                    AddRequestToDataTable(ref upcomingHolidayData, emp);
                }
            }
		}

		/// <summary>
		/// Status must stay the first column, because SetStatusTrafficLight reads it by index 0.
		/// Authorizer is declared but no method here fills it.
		/// </summary>
		private DataTable SetupDataTable()
		{
			DataTable upcomingHolidayData = new DataTable();
			upcomingHolidayData.Columns.Add("Status", typeof(string));
			upcomingHolidayData.Columns.Add("StartDate", typeof(DateTime));
			upcomingHolidayData.Columns.Add("EndDate", typeof(DateTime));
			upcomingHolidayData.Columns.Add("Days", typeof(int));
			upcomingHolidayData.Columns.Add("Comment", typeof(string));
			upcomingHolidayData.Columns.Add("Authorizer", typeof(string));

			return upcomingHolidayData;
		}

		/// <summary>
		/// Repeater.Items holds only data items, so item i matches row i of the same sorted table.
		/// Only direct child controls named ImageStatus are checked.
		/// </summary>
		private void SetStatusTrafficLight(DataTable holidayData)
		{
			RepeaterItemCollection items = holidayGrid.Items;	// get a reference to the collection of repeater items

			if (items != null && items.Count > 0)
			{
				for (int i = 0; i < items.Count; ++i)
				{
					RepeaterItem item = items[i];
					ControlCollection controls = item.Controls;

					foreach (Control ctrl in controls)
					{
						if (ctrl.ID == "ImageStatus")
						{
							Image image = (Image)ctrl;

							object[] values = holidayData.Rows[i].ItemArray;

							if (values != null && values.Length > 0)
							{
								string status = (string)values[0];

								if (!String.IsNullOrEmpty(status))
								{
									// Authorised or empty maps to green, Pending to orange, and
									// Rejected or Cancelled to red. Any other text leaves the
									// image URL as it is.
									if (status == "Authorised")
									{
										image.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Light Green Round 16 n p.png";
									}
									else if (status == "Pending")
									{
										image.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Light Orange Round 16 n p.png";
									}
									else if (status == "Rejected" || status == "Cancelled")
									{
										image.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Light Red Round 16 n p.png";
									}
								}
								else
								{
									image.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Light Green Round 16 n p.png";
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty string when RequestStatusTypeId is not positive or no request row is
		/// found for that Id.
		/// </summary>
		private string GetStatus(clsEmployeeHolidaysRequestRow attendance)
		{
            clsRequestStatusType requestStatus = null;

            if (attendance.RequestStatusTypeId > 0)
            {
                clsEmployeeHolidaysRequestRow request = holidayRequestManager.GetRow(String.Format("Id={0}", attendance.RequestStatusTypeId));

                if (request != null)
                {
                    requestStatus = new clsRequestStatusType(request.RequestStatusTypeId);
                    return requestStatus.RequestStatusTypes;
                }
            }

            return String.Empty;
		}

		private void SortData(ref DataTable upcomingHolidayData)
		{
			DataView dataView = upcomingHolidayData.DefaultView;
			// Sorts ascending, so a 12 Mar holiday ends up after a 3 Feb request whatever order
			// they were added in.
			dataView.Sort = "StartDate ASC";
			upcomingHolidayData = dataView.ToTable();
		}

		/// <summary>
		/// Runs once for each item the repeater creates. In UpcomingHolidays mode the markup must
		/// contain the AuthorizerHeader and AuthorizerColumn cells, or the cast and Visible calls
		/// fail.
		/// </summary>
		protected void holidayGrid_ItemCreated(object sender, RepeaterItemEventArgs e)
		{
			if (mode == GridMode.UpcomingHolidays)
			{
				if (e.Item.ItemType == ListItemType.Header)
				{
					HtmlTableCell header = (HtmlTableCell)e.Item.FindControl("AuthorizerHeader");
					header.Visible = false;
				}

				// Hides the Authorizer cell on every data item already in Items, each time an item
				// is created.
				foreach (RepeaterItem item in holidayGrid.Items)
				{
					if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
					{
						HtmlTableCell cell = (HtmlTableCell)item.FindControl("AuthorizerColumn");
						cell.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Both reason-id methods return 0 until SetupManagers has set the option manager.
		/// Otherwise they return the ID of the option looked up by name.
		/// </summary>
		private long GetHolidayReasonId()
		{
			if (optionManager == null)
				return 0;

			return optionManager.getOptionFromName("Holiday").getID();
		}

		public long GetBankHolidayReasonId()
		{
			if (optionManager == null)
				return 0;

			return optionManager.getOptionFromName("Bank Holiday").getID();
		}
	}
}
