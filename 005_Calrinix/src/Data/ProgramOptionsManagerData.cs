using System;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the program options (name/value pairs per company and login).
	/// </summary>
	public class ProgramOptionsManagerData
	{
		/// <summary>
		/// Table that holds the program options.
		/// </summary>
		public const string TableName = "programOptions";

		private IProgramOptionsManagerAdo mAdo;

		public ProgramOptionsManagerData()
		{
		}

		public void setProgramOptionsManagerAdo(IProgramOptionsManagerAdo m)
		{
			mAdo = m;
		}

		public IProgramOptionsManagerAdo getProgramOptionsManagerAdo()
		{
			return mAdo;
		}

		public ProgramOptionsData getProgramOption(string optionName)
		{
			if (getProgramOptionsManagerAdo() != null)
				return getProgramOptionsManagerAdo().getProgramOption(optionName);
			return null;
		}

		public bool save(ref ProgramOptionsData data)
		{
			bool OK = false;
			if (getProgramOptionsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getProgramOptionsManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(ProgramOptionsData data)
		{
			bool OK = false;
			if (getProgramOptionsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getProgramOptionsManagerAdo().update(data);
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
		private bool validateData(ProgramOptionsData data)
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
