using System;
using System.Data;
using BusinessRules;
using BusinessRules.Common;
using BusinessRules.Employee;
using DataAccess.Employee;
using ResourceManager.Messages;
using SystemSettings;

namespace BusinessRules.Employee
{
    /// <summary>
    /// Static helpers that fetch training rows and reshape them for lists and for the planner.
    /// </summary>
    public class clsEmployeeTraining : clsBusinessBase
    {
        /// <summary>
        /// Returns list of employee trainings that are not licensed
        /// </summary>
        /// <param name="empId">Employee Id</param>
        /// <returns>DataTable</returns>
        public static DataTable GetTrainings(long empId)
        {
            clsEmployeeTrainingDB db = new clsEmployeeTrainingDB();
            return db.GetTrainings(empId);
        }

        /// <summary>
        /// Returns list of employee trainings that are licensed
        /// </summary>
        /// <param name="empId">Employee Id</param>
        /// <returns>DataTable</returns>
        public static DataTable GetTrainingsLicenced(long empId, string courseStatus)
        {
            clsEmployeeTrainingDB db = new clsEmployeeTrainingDB();
            DataTable dt = db.GetTrainingsLicenced(empId, courseStatus);
            foreach (DataRow dr in dt.Rows)
            {
                // Licensed courses show as "CODE - Description", e.g. "FA01 - First Aid". The new
                // value overwrites CourseCode, so the bare code is not kept in the returned table.
                dr["CourseCode"] = dr["CourseCode"].ToString() + " - " + dr["Description"].ToString();
            }
            return dt;
        }

        /// <summary>
        /// Returns employee training that are licensed
        /// </summary>
        /// <param name="trainingId">Training Id</param>
        /// <returns>DataTable</returns>
        public static DataTable GetTrainingLicenced(long trainingId)
        {
            clsEmployeeTrainingDB db = new clsEmployeeTrainingDB();
            DataTable dt = db.GetTrainingLicenced(trainingId);
            foreach (DataRow dr in dt.Rows)
            {
                dr["CourseCode"] = dr["CourseCode"].ToString() + " - " + dr["Description"].ToString();
            }
            return dt;
        }

        /// <summary>
        /// Returns employee training that are not licensed
        /// </summary>
        /// <param name="trainingId">Training Id</param>
        /// <returns>DataTable</returns>
        public static DataTable GetTrainingNotLicenced(long trainingId)
        {
            clsEmployeeTrainingDB db = new clsEmployeeTrainingDB();
            return db.GetTrainingNotLicenced(trainingId);
        }

        /// <summary>
        /// empIds is handed to the data layer as it comes; from the name it is a list of employee
        /// ids.
        /// </summary>
        public static DataTable CreatePlanner(string empIds, DateTime startDt, DateTime endDt)
        {
            using (clsEmployeeTrainingDB db = new clsEmployeeTrainingDB())
                return CreatePlanner(db.CreatePlanner(empIds, startDt, endDt));
        }

        public static DataTable CreatePlannerLicenced(string empIds, DateTime startDt, DateTime endDt)
        {
            // CourseCode is rewritten before the shared planner step, so licensed rows carry code
            // and description.
            DataTable dt;
            using (clsEmployeeTrainingDB db = new clsEmployeeTrainingDB())
                dt = db.CreatePlannerLicenced(empIds, startDt, endDt);
            foreach (DataRow dr in dt.Rows)
            {
                dr["CourseCode"] = dr["CourseCode"].ToString() + " - " + dr["Description"].ToString();
            }
            return CreatePlanner(dt);
        }

        /// <summary>
        /// Adds the columns the planner binds to and fills them row by row. It expects Duration,
        /// CourseID, CalrinixID and StartDate in the input table.
        /// </summary>
        private static DataTable CreatePlanner(DataTable t)
        {
            t.Columns.Add("Surname", typeof(string));
            t.Columns.Add("forename", typeof(string));
            t.Columns.Add("ReasonColumnName", typeof(string));
            t.Columns.Add("DurationColumnName", typeof(string));
            t.Columns.Add("EmployeeFullNameColumnName", typeof(string));
            t.Columns.Add("StartDateColumnName", typeof(DateTime));
            t.Columns.Add("EndDateColumnName", typeof(DateTime));
            t.Columns.Add("Color", typeof(int));
            foreach (DataRow r in t.Rows)
            {
                r["DurationColumnName"] = r["Duration"];
                r["ReasonColumnName"] = r["CourseID"];
                // CalrinixID is the employee key here, converted to int. An unknown employee still
                // keeps the row, labelled MSG.UNKNOWN.
                clsEmployee e = new clsEmployee(Convert.ToInt32(r["CalrinixID"]));
                if (e.IsPersisted)
                {
                    string fullName = e.FullName;
                    r["forename"] = e.Firstname;
                    r["Surname"] = e.Surname;
                    // Builds e.g. "Jane Doe (C12) (7.50)"; the duration is parsed as a decimal in
                    // the current culture and shown with two decimals.
                    r["EmployeeFullNameColumnName"] = string.Format("{0} ({1}) ({2})",
                        fullName, r["CourseID"], decimal.Parse(r["DurationColumnName"].ToString()).ToString("N2"));
                }
                else
                {
                    r["EmployeeFullNameColumnName"] = MSG.UNKNOWN;
                }
                // StartDate must not be DBNull or this conversion throws; EndDate may be missing
                // and then stays DBNull.
                r["StartDateColumnName"] = Convert.ToDateTime(r["StartDate"]);
                if (r["EndDate"] != DBNull.Value)
                {
                    r["EndDateColumnName"] =
                        Convert.ToDateTime(r["EndDate"]);
                }
                // Every row gets the same configured color.
                r["Color"] = clsAppConfig.ColorForCoursesOnPlanner;
            }
            return t;
        }
    }
}
