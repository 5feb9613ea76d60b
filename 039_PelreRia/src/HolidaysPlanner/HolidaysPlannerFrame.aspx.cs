/*
 * Frame page that, on each load, clears the session's planner department and location choices. For
 * a manager or team-leader user it then replaces the session user's profile with one of a fixed
 * profile type.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Calrinix;
using ResourceManager;
using PelreRia.Common.Classes;

using BusinessRules.Employee;
using BusinessRules.Common;
using BusinessRules.IUsers;
using BusinessRules.IProfile;


namespace PelreRia.HolidaysPlanner
{	
	public class HolidaysPlannerFrame : clsBasePage
	{	
		#region Web Form Designer generated code
		protected HtmlHead Head1;
		#endregion


		#region page load

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			SessionManager.Instance.SelectedDepartmentPlanner = String.Empty;
			SessionManager.Instance.SelectedLocationPlanner = String.Empty;

			// reset the profile if the user is a manager or Team Leader
			clsUser user = new clsUser(SessionManager.Instance.IUserId);
			// A manager gets an HR officer profile. The checks are independent, so if both were
			// true the team-leader assignment would run second and win.
			if (user.Profile.ProfileType.IsManager)
				SessionManager.Instance.IUsers.Profile = new clsIProfile(new clsProfileType(clsProfileType.Values.HR_OFFICER));
			if (user.Profile.ProfileType.IsTeamLeader)
				SessionManager.Instance.IUsers.Profile = new clsIProfile(new clsProfileType(clsProfileType.Values.TEAM_LEADER));

		}
		#endregion
	}
}
