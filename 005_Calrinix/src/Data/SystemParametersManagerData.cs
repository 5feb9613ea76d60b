using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the system parameters (statutory holidays, absence baseline, certified updates).
	/// </summary>
	public class SystemParametersManagerData
	{
		private ISystemParametersManagerAdo mAdo;

		public SystemParametersManagerData()
		{
		}

		public void setSystemParametersManagerAdo(ISystemParametersManagerAdo m)
		{
			mAdo = m;
		}

		public ISystemParametersManagerAdo getSystemParametersManagerAdo()
		{
			return mAdo;
		}

		public SystemParametersData getSystemParameters(long id)
		{
			if (getSystemParametersManagerAdo() != null)
				return getSystemParametersManagerAdo().getSystemParameters(id);
			return null;
		}

		public bool save(ref SystemParametersData data)
		{
			bool OK = false;
			if (getSystemParametersManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getSystemParametersManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(SystemParametersData data)
		{
			bool OK = false;
			if (getSystemParametersManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getSystemParametersManagerAdo().update(data);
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
		private bool validateData(SystemParametersData data)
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
