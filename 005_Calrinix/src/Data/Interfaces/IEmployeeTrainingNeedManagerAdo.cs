/*
 * Declares the data contract for an employee's training needs, fetched by id or by employee and
 * profile, listed in full or per employee, with a profile uniqueness check and insert, update and
 * delete.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IEmployeeTrainingNeedManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EmployeeTrainingNeedData getEmployeeTrainingNeed(long id);
        /// <summary>
        /// Looks up by calrinixID and profile string instead of by record id.
        /// </summary>
        EmployeeTrainingNeedData getEmployeeTrainingNeed(long calrinixID, string profile);
        ArrayList getEmployeeTrainingNeedList();
        ArrayList getEmployeeTrainingNeedList(long calrinixID);
        /// <summary>
        /// The parameter order here is calrinixID, trainingProfile and then the record's own id,
        /// with id last rather than first.
        /// </summary>
        bool isTrainingProfileUnique(long calrinixID, string trainingProfile, long id);

        bool save(ref EmployeeTrainingNeedData data);
		bool update(EmployeeTrainingNeedData data);
		bool delete(long id);
	}
}
