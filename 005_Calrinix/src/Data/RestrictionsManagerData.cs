using System;
using System.Collections.Generic;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Reads the restrictions a login profile can be given.
	/// </summary>
	public class RestrictionsManagerData
	{
		private IRestrictionsManagerAdo mAdo;

		public RestrictionsManagerData()
		{
		}

		public void setRestrictionsManagerAdo(IRestrictionsManagerAdo m)
		{
			mAdo = m;
		}

		public IRestrictionsManagerAdo getRestrictionsManagerAdo()
		{
			return mAdo;
		}

		public RestrictionsData getRestrictionsDetails(long id)
		{
			if (getRestrictionsManagerAdo() != null)
				return getRestrictionsManagerAdo().getRestrictionsDetails(id);
			return null;
		}

		public RestrictionsData getRestrictionsDetails(string restrictionKey)
		{
			if (getRestrictionsManagerAdo() != null)
				return getRestrictionsManagerAdo().getRestrictionsDetails(restrictionKey);
			return null;
		}

		public List<RestrictionsData> getRestrictionsList()
		{
			if (getRestrictionsManagerAdo() != null)
				return getRestrictionsManagerAdo().getRestrictionsList();
			return null;
		}

		public List<RestrictionsData> getRestrictionsList(CalrinixProduct product)
		{
			if (getRestrictionsManagerAdo() != null)
				return getRestrictionsManagerAdo().getRestrictionsList(product);
			return null;
		}
	}
}
