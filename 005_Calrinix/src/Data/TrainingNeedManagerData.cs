using System;

using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	///  A data class for the TrainingNeed data object.
	/// </summary>
	public class TrainingNeedManagerData
	{
		/// <summary>
		/// Null until setTrainingNeedManagerAdo is called. While it is null, getters return null
		/// and save, update and delete return false without validating.
		/// </summary>
		private ITrainingNeedManagerAdo mAdo;
		public TrainingNeedManagerData()
		{
		}
		public void setTrainingNeedManagerAdo(ITrainingNeedManagerAdo m)
		{
			mAdo = m;
		}
		public ITrainingNeedManagerAdo getTrainingNeedManagerAdo()
		{
			return mAdo;
		}
		/// <summary>
		/// Gets the TrainingNeed record for the specified identifier
		/// </summary>
		/// <param name="id">The TrainingNeed identifier</param>
		/// <returns>The TrainingNeedData object for the given identifier</returns>
		public TrainingNeedData getTrainingNeed(long id)
		{
			// A null result cannot tell a missing ADO apart from a null that the ADO itself
			// returned.
			if(getTrainingNeedManagerAdo() != null)
			{
				return getTrainingNeedManagerAdo().getTrainingNeed(id);
			}
			return null;
		}
		/// <summary>
		/// Gets the TrainingNeed records for all records held in the database.
		/// </summary>
		/// <returns>The ArrayList of TrainingNeedData objects</returns>
		public System.Collections.ArrayList getTrainingNeedList()
		{
			if(getTrainingNeedManagerAdo() != null)
			{
				return getTrainingNeedManagerAdo().getTrainingNeedList();
			}
			return null;
		}
		/// <summary>
		/// Gets the TrainingNeed records for all records held in the database for a given profile.
		/// </summary>
		/// <returns>The ArrayList of TrainingNeedData objects</returns>
		public System.Collections.ArrayList getTrainingNeedList(string profile)
		{
			if(getTrainingNeedManagerAdo() != null)
			{
				return getTrainingNeedManagerAdo().getTrainingNeedList(profile);
			}
			return null;
		}
		/// <summary>
		/// Gets the TrainingNeed records for all the courses held in the current profile.
		/// </summary>
		/// <returns>The ArrayList of course ID objects</returns>
		public System.Collections.ArrayList getCourseList(string profile)
		{
			if(getTrainingNeedManagerAdo() != null)
			{
				return getTrainingNeedManagerAdo().getCourseList(profile);
			}
			return null;
		}
		/// <summary>
		/// Gets the TrainingNeed records for all the profiles
		/// </summary>
		/// <returns>The ArrayList of profile names</returns>
		public System.Collections.ArrayList getProfileList()
		{
			if(getTrainingNeedManagerAdo() != null)
			{
				return getTrainingNeedManagerAdo().getProfileList();
			}
			return null;
		}
		/// <summary>
		/// Gets the new profiles for the employee (ie. ones that they haven't been assigned yet).
		/// </summary>
		/// <param name="calrinixID">The employee identifier</param>
		/// <returns>The ArrayList of profile names for profiles not already assigned to the employee</returns>
		public System.Collections.ArrayList getNewProfileList(long calrinixID)
		{
			if(getTrainingNeedManagerAdo() != null)
			{
				return getTrainingNeedManagerAdo().getNewProfileList(calrinixID);
			}
			return null;
		}
		/// <summary>
		/// Saves the TrainingNeed data.
		/// </summary>
		/// <param name="data">The TrainingNeedData object</param>
		/// <returns>True if successful</returns>
		public bool save(ref TrainingNeedData data)
		{
			bool success = false;
			if(getTrainingNeedManagerAdo() != null)
			{
				try
				{
					// Validation runs before the ADO call, so invalid data throws an
					// ArgumentException and nothing is stored. Failures show up as exceptions
					// rather than as false.
					validateData(data);
					// Because data is passed by ref, the ADO can hand a different object back to
					// the caller.
					success = getTrainingNeedManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Updates the TrainingNeed data.
		/// </summary>
		/// <param name="data">The TrainingNeedData object</param>
		/// <returns>True if successful</returns>
		public bool update(TrainingNeedData data)
		{
			bool success = false;
			if(getTrainingNeedManagerAdo() != null)
			{
				try
				{
					validateData(data);
					success = getTrainingNeedManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Deletes the TrainingNeed record, for the given identifier, from the database.
		/// </summary>
		/// <param name="id">The TrainingNeed identifier</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			bool success = false;
			if(getTrainingNeedManagerAdo() != null)
			{
				try
				{
					// Delete is not validated; the id goes to the ADO as given.
					success = getTrainingNeedManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Validates the TrainingNeedData object.
		/// </summary>
		/// <param name="data">The TrainingNeedData object</param>
		/// <returns>True if the data is valid</returns>
		private bool validateData(TrainingNeedData data)
		{
			bool success = true;
			if(data != null)
			{
				// An empty profile name is refused. The second ArgumentException argument is used
				// as the label of the offending field.
				if(data.getTrainingProfile().Length == 0)
				{
					throw new System.ArgumentException("The value cannot be blank.","Training Profile");
				}
				// A course ID of 0 counts as "no course chosen".
				if(data.getCourseID() == 0)
				{
					throw new System.ArgumentException("The value cannot be blank.","Course");
				}
				// The ADO is never null here, because validateData is only reached after that
				// check. A profile and course pair may appear only once, and the record's own ID
				// is passed along with the pair.
				if(getTrainingNeedManagerAdo().isTrainingNeedUnique(data.getTrainingProfile(), data.getCourseID(), data.getID()) == false)
				{
					throw new System.ArgumentException("This course has already been used for this profile.","Course");
				}
			}
			else
			{
				throw new System.ArgumentException("The object cannot be null.");
			}
			return success;
		}
	}
}
