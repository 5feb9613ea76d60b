/*
 * Two static pass-throughs to clsTrainingNeedsDB: one lists an employee's training needs, passing
 * getCompleted on as is, and the other fetches one named need. Each call creates its own data
 * object.
 */
using SystemSettings;
using DataAccess.Common;

using BusinessRules.Common;

using DataAccess.Employee;
using System.Data;

namespace BusinessRules.Employee
{
    public class clsTrainingNeeds :clsBusinessBase
    {
        public static DataTable GetTrainingNeeds(long empId, bool getCompleted)
        {
            clsTrainingNeedsDB vDb = new clsTrainingNeedsDB();
            return vDb.GetTrainingNeeds(empId, getCompleted);
        }

        public static DataTable GetTrainingNeed(long empId, string trainingNeed)
        {
            clsTrainingNeedsDB vDb = new clsTrainingNeedsDB();
            return vDb.GetTrainingNeed(empId, trainingNeed);
        }
    }
}
