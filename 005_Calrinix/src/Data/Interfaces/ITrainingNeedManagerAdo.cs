/*
 * Declares the data contract for training needs, listed in full or by profile, with profile,
 * course and per-employee profile lists, a uniqueness check, and insert, update and delete.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface ITrainingNeedManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		TrainingNeedData getTrainingNeed(long id);
		ArrayList getTrainingNeedList();
        ArrayList getTrainingNeedList(string profile);
        ArrayList getProfileList();
        ArrayList getCourseList(string profile);
        /// <summary>
        /// Takes a calrinixID, while the other profile lookups take a profile string.
        /// </summary>
        ArrayList getNewProfileList(long calrinixID);
        /// <summary>
        /// Checks trainingProfile and courseID together, with the record's own id last.
        /// </summary>
        bool isTrainingNeedUnique(string trainingProfile, long courseID, long id);
	
		bool save(ref TrainingNeedData data);
		bool update(TrainingNeedData data);
		bool delete(long id);
	}
}
