using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Reads the drop-down list types.
	/// </summary>
	public class OptionTypeManagerData
	{
		private IOptionTypeManagerAdo mAdo;

		public OptionTypeManagerData()
		{
		}

		public void setOptionTypeManagerAdo(IOptionTypeManagerAdo m)
		{
			mAdo = m;
		}

		public IOptionTypeManagerAdo getOptionTypeManagerAdo()
		{
			return mAdo;
		}

		public ArrayList getOptionTypeList()
		{
			if (getOptionTypeManagerAdo() != null)
				return getOptionTypeManagerAdo().getOptionTypeList();
			return null;
		}
	}
}
