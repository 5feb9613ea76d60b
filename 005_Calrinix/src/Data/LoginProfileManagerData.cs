using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Ado;
using Calrinix.Data.Enums;
using Calrinix.Data.Exceptions;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the login profiles. The ADMIN profile and profiles still given to a user cannot be deleted.
	/// </summary>
	public class LoginProfileManagerData
	{
		private ILoginProfileManagerAdo mAdo;

		public LoginProfileManagerData()
		{
		}

		public void setLoginProfileManagerAdo(ILoginProfileManagerAdo m)
		{
			mAdo = m;
		}

		public ILoginProfileManagerAdo getLoginProfileManagerAdo()
		{
			return mAdo;
		}

		public LoginProfileData getLoginProfile(long id)
		{
			if (getLoginProfileManagerAdo() != null)
				return getLoginProfileManagerAdo().getLoginProfile(id);
			return null;
		}

		/// <summary>
		/// The profile of the login with this user name.
		/// </summary>
		public LoginProfileData getLoginProfile(string user)
		{
			if (getLoginProfileManagerAdo() != null)
				return getLoginProfileManagerAdo().getLoginProfile(user);
			return null;
		}

		public ArrayList getLoginProfileList()
		{
			if (getLoginProfileManagerAdo() != null)
				return getLoginProfileManagerAdo().getLoginProfileList();
			return null;
		}

		public bool save(ref LoginProfileData data)
		{
			bool OK = false;
			if (getLoginProfileManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getLoginProfileManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(LoginProfileData data)
		{
			bool OK = false;
			if (getLoginProfileManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getLoginProfileManagerAdo().update(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool delete(long id)
		{
			bool OK = false;
			if (getLoginProfileManagerAdo() != null)
			{
				try
				{
					validateDelete(id);
					OK = getLoginProfileManagerAdo().delete(id);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		/// <summary>
		/// Returns true or throws ArgumentException; it never returns false.
		/// </summary>
		private bool validateData(LoginProfileData data)
		{
			if (data != null)
			{
				if (data.getProfileName().Length == 0)
					throw new ArgumentException("The value cannot be blank.", "Profile Name");
			}
			else
				throw new ArgumentException("The object cannot be null.");
			return true;
		}

		/// <summary>
		/// Throws AdminProfileCantBeDeletedException for the ADMIN profile and
		/// LoginProfileStillInUseException for a profile a login still uses.
		/// </summary>
		private void validateDelete(long id)
		{
			LoginProfileData data = getLoginProfileManagerAdo().getLoginProfile(id);
			if (data != null && data.getProfileName().Equals("ADMIN", StringComparison.InvariantCultureIgnoreCase))
				throw new AdminProfileCantBeDeletedException();
			if (getLoginProfileManagerAdo().isProfileBeingUsed(id))
				throw new LoginProfileStillInUseException();
		}

		/// <summary>
		/// Gives every login profile a [ProfileRestrictions] row for every restriction it lacks.
		/// The Legacy.* restrictions take their setting from the profile's own flags
		/// (attendance, reports, system maintenance, new employee and employee details are
		/// restrictions; delete employee and configure Sage link are permissions); the others
		/// start unrestricted. Rows that exist are left as they are.
		/// </summary>
		public static void NormaliseLoginProfileTables(string dsn)
		{
			AdoConnectionManager ado = new AdoConnectionManager(dsn, 0);
			LoginProfileManagerData profileManager = new LoginProfileManagerData();
			profileManager.setLoginProfileManagerAdo(ado.getLoginProfileManagerAdo());
			RestrictionsManagerData restrictionsManager = new RestrictionsManagerData();
			restrictionsManager.setRestrictionsManagerAdo(ado.getRestrictionsManagerAdo());
			ProfileRestrictionsManagerData profileRestrictionsManager = new ProfileRestrictionsManagerData();
			profileRestrictionsManager.setProfileRestrictionsManagerAdo(ado.getProfileRestrictionsManagerAdo());

			List<RestrictionsData> restrictions = restrictionsManager.getRestrictionsList();
			foreach (LoginProfileData profile in profileManager.getLoginProfileList())
			{
				List<ProfileRestrictionsData> existing = profileRestrictionsManager.getLoginProfileProfileRestrictionsList(profile.getID());
				foreach (RestrictionsData restriction in restrictions)
				{
					if (existing.Exists(delegate(ProfileRestrictionsData p) { return p.RestrictionID == restriction.ID; }))
						continue;

					ProfileRestrictionsData data = new ProfileRestrictionsData();
					data.ProfileID = profile.getID();
					data.RestrictionID = restriction.ID;
					data.RestrictionTypeID = (int)getLegacyRestriction(profile, restriction.Name);
					profileRestrictionsManager.save(ref data);
				}
			}
		}

		private static RestrictionType getLegacyRestriction(LoginProfileData profile, string key)
		{
			bool restricted = false;
			switch (key)
			{
				case Constants.RestrictionKeys.Legacy.Attendance: restricted = profile.getAttendance(); break;
				case Constants.RestrictionKeys.Legacy.Reports: restricted = profile.getReports(); break;
				case Constants.RestrictionKeys.Legacy.SystemMaintenance: restricted = profile.getSystemMaintenance(); break;
				case Constants.RestrictionKeys.Legacy.NewEmployee: restricted = profile.getNewEmployee(); break;
				case Constants.RestrictionKeys.Legacy.EmployeeDetails:
					if (profile.getEmployeeDetails()) return RestrictionType.NoAccess;
					if (profile.getReadOnlyEmployee()) return RestrictionType.ReadOnly;
					break;
				case Constants.RestrictionKeys.Legacy.DeleteEmployee: restricted = !profile.getDeleteEmployee(); break;
				case Constants.RestrictionKeys.Legacy.ConfigureSageLink: restricted = !profile.getConfigureSageLink(); break;
			}
			return restricted ? RestrictionType.NoAccess : RestrictionType.Unrestricted;
		}
	}
}
