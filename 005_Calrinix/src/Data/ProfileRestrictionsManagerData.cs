using System;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the restriction settings of each login profile.
	/// </summary>
	public class ProfileRestrictionsManagerData
	{
		private IProfileRestrictionsManagerAdo mAdo;

		public ProfileRestrictionsManagerData()
		{
		}

		public void setProfileRestrictionsManagerAdo(IProfileRestrictionsManagerAdo m)
		{
			mAdo = m;
		}

		public IProfileRestrictionsManagerAdo getProfileRestrictionsManagerAdo()
		{
			return mAdo;
		}

		public List<ProfileRestrictionsData> getLoginProfileProfileRestrictionsList(long loginProfileId)
		{
			if (getProfileRestrictionsManagerAdo() != null)
				return getProfileRestrictionsManagerAdo().getLoginProfileProfileRestrictionsList(loginProfileId);
			return null;
		}

		public bool save(ref ProfileRestrictionsData data)
		{
			bool OK = false;
			if (getProfileRestrictionsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getProfileRestrictionsManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(ProfileRestrictionsData data)
		{
			bool OK = false;
			if (getProfileRestrictionsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getProfileRestrictionsManagerAdo().update(data);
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
			if (getProfileRestrictionsManagerAdo() != null)
			{
				try
				{
					OK = getProfileRestrictionsManagerAdo().delete(id);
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
		private bool validateData(ProfileRestrictionsData data)
		{
			if (data != null)
			{
			}
			else
				throw new ArgumentException("The object cannot be null.");
			return true;
		}
	}
}
