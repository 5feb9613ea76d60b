using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the properties of the attendance options (Bradford factor, planner colour, SSP/SMP,
	/// holiday, wage deduction).
	/// </summary>
	public class OptionPropertiesManagerData
	{
		private IOptionPropertiesManagerAdo mAdo;

		public OptionPropertiesManagerData()
		{
		}

		public void setOptionPropertiesManagerAdo(IOptionPropertiesManagerAdo m)
		{
			mAdo = m;
		}

		public IOptionPropertiesManagerAdo getOptionPropertiesManagerAdo()
		{
			return mAdo;
		}

		public ArrayList getOptionPropertiesList()
		{
			if (getOptionPropertiesManagerAdo() != null)
				return getOptionPropertiesManagerAdo().getOptionPropertiesList();
			return null;
		}

		public OptionPropertiesData getPropertiesForOption(long optionID)
		{
			if (getOptionPropertiesManagerAdo() != null)
				return getOptionPropertiesManagerAdo().getPropertiesForOption(optionID);
			return null;
		}

		public bool save(ref OptionPropertiesData data)
		{
			bool OK = false;
			if (getOptionPropertiesManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getOptionPropertiesManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(OptionPropertiesData data)
		{
			bool OK = false;
			if (getOptionPropertiesManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getOptionPropertiesManagerAdo().update(data);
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
		private bool validateData(OptionPropertiesData data)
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
