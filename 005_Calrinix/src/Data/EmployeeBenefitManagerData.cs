/*
 * Wraps an IEmployeeBenefitManagerAdo that is set through setEmployeeBenefitManagerAdo and
 * forwards each call to it. With no ado set, reads return null or 0 and writes return false. Save
 * and update run validateData first, so invalid data throws an ArgumentException before the ado is
 * reached.
 */
using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeBenefitManagerData.	
	/// </summary>
	public class EmployeeBenefitManagerData
	{
		/// <summary>
		/// Stays null until setEmployeeBenefitManagerAdo is called, and every method checks it
		/// before use.
		/// </summary>
		private IEmployeeBenefitManagerAdo mAdo			= null;

		public EmployeeBenefitManagerData()
		{
		}

        //##################################################
        //#
        //#			setter/getters
        //#
        //##################################################
		public void		setEmployeeBenefitManagerAdo(Calrinix.Data.Interfaces.IEmployeeBenefitManagerAdo m)	{ mAdo = m; }
		public Calrinix.Data.Interfaces.IEmployeeBenefitManagerAdo	getEmployeeBenefitManagerAdo()		{ return mAdo; }

		public EmployeeBenefitData getBenefit(long id)
		{
			if (getEmployeeBenefitManagerAdo() != null)	{ return getEmployeeBenefitManagerAdo().getBenefit(id); }
			return null;
		}

		public ArrayList getBenefitList()
		{
			if (getEmployeeBenefitManagerAdo() != null)	{ return getEmployeeBenefitManagerAdo().getBenefitList(); }
			return null;
		}

		public ArrayList getEmployeeBenefitList(long calrinixID)
		{
			if (getEmployeeBenefitManagerAdo() != null)	{ return getEmployeeBenefitManagerAdo().getEmployeeBenefitList(calrinixID); }
			return null;
		}

		public ArrayList getFollowUpList()
		{
			if (getEmployeeBenefitManagerAdo() != null)	{ return getEmployeeBenefitManagerAdo().getFollowUpList(); }
			return null;
		}
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			if (getEmployeeBenefitManagerAdo() != null)	{ return getEmployeeBenefitManagerAdo().getFollowUpList(calrinixID, startDate, endDate); }
			return null;
		}

		public int getRedTaskCount(long employeeID)
		{
			if (getEmployeeBenefitManagerAdo() != null) { return getEmployeeBenefitManagerAdo().getRedTaskCount(employeeID); }
			return 0;
		}

		public int getYellowTaskCount(long employeeID)
		{
			if (getEmployeeBenefitManagerAdo() != null) { return getEmployeeBenefitManagerAdo().getYellowTaskCount(employeeID); }
			return 0;
		}

		public bool save(ref EmployeeBenefitData data)
		{
			// Stays false when no ado is set; otherwise it holds the ado's result, and data may be
			// updated by the ado through ref.
			bool success = false;

			if (getEmployeeBenefitManagerAdo() != null)
			{
				try
				{
					validateData(data);
					success = getEmployeeBenefitManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return success;
		}

		public bool update(EmployeeBenefitData data)
		{
			bool success = false;

			if (getEmployeeBenefitManagerAdo() != null)
			{
				try
				{
					validateData(data);
					success = getEmployeeBenefitManagerAdo().update(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return success;
		}

		public bool delete(long id)
		{
			bool success = false;

			if (getEmployeeBenefitManagerAdo() != null)
			{
				try
				{
					success = getEmployeeBenefitManagerAdo().delete(id);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return success;
		}

		/// <summary>
		/// Rejects null data, a BenefitID of 0, and dates out of order. It returns true otherwise,
		/// so failure is signalled only by throwing.
		/// </summary>
		private bool validateData(EmployeeBenefitData data)
		{
			if (data != null)
			{
				if (data.getBenefitID() == 0)
				{
					throw new ArgumentException("The Benefit cannot be blank.", "Benefit");
				}

				DateTime start = data.getStartDate();
				DateTime end = data.getEndDate();

				// DateTime.MinValue means a date is not set, so the order check runs only when
				// both dates are set; for example, an end one day before the start throws.
				if (start != DateTime.MinValue && end != DateTime.MinValue)
				{
					if (end < start)
					{
						throw new ArgumentException("The End Date cannot be before the Start Date.", "End Date");
					}
				}

				// Checked only when follow-up is on and its date is set. An unset start (MinValue)
				// lets any follow-up date pass, because no date is earlier than it.
				if (data.getFollowUpDate() != DateTime.MinValue && data.getFollowUp())
				{
					if (data.getFollowUpDate() < start)
					{
						throw new ArgumentException("The Follow Up Date cannot be before the Start Date.", "Follow Up Date");
					}
				}
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return true;
		}
	}
}
