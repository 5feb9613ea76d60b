using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the company details; save and update check the name first.
	/// </summary>
	public class CompanyManagerData
	{
		/// <summary>
		/// Table that holds the company details.
		/// </summary>
		public const string TableName = "company";

		private ICompanyManagerAdo mAdo;

		public CompanyManagerData()
		{
		}

		public void setCompanyManagerAdo(ICompanyManagerAdo m)
		{
			mAdo = m;
		}

		public ICompanyManagerAdo getCompanyManagerAdo()
		{
			return mAdo;
		}

		public ArrayList getCompanyList()
		{
			if (getCompanyManagerAdo() != null)
				return getCompanyManagerAdo().getCompanyList();
			return null;
		}

		public bool save(ref CompanyData data)
		{
			bool OK = false;
			if (getCompanyManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getCompanyManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(CompanyData data)
		{
			bool OK = false;
			if (getCompanyManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getCompanyManagerAdo().update(data);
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
		private bool validateData(CompanyData data)
		{
			if (data != null)
			{
				if (data.getName().Length == 0)
					throw new ArgumentException("The value cannot be blank.", "Company Name");
				if (!getCompanyManagerAdo().isCompanyUnique(data.getName(), data.getID()))
					throw new ArgumentException("The value must be unique.", "Company Name");
			}
			else
				throw new ArgumentException("The object cannot be null.");
			return true;
		}

		/// <summary>
		/// Called at start-up: returns the company record, creating an empty one (named
		/// "Company") when the table has none.
		/// </summary>
		public static CompanyData CompanySetup(Ado.AdoConnectionManager ado)
		{
			CompanyManagerData manager = new CompanyManagerData();
			manager.setCompanyManagerAdo(ado.getCompanyManagerAdo());

			ArrayList list = manager.getCompanyList();
			if (list != null && list.Count > 0)
				return (CompanyData)list[0];

			CompanyData data = new CompanyData();
			data.setName("Company");
			manager.save(ref data);
			return data;
		}
	}
}
