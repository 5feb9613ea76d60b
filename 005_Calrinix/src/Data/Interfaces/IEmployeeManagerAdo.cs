using System;
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// Lookups by long id use the internal key, and by string employeeID the visible code. Lists
    /// that take securityLevel and deptLocList hide employees the current user may not see.
    /// </summary>
    public interface IEmployeeManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeData getEmployee(long id);

        EmployeeData getEmployee(string employeeID);

        EmployeeData getEmployee(long id, long departmentID, long locationID, long positionID, int securityLevel, ArrayList deptLocList);

        /// <summary>
        /// Runs caller-built SQL, so the caller shapes the query and its columns.
        /// </summary>
        ArrayList getEmployeeList(string sql);

        ArrayList getEmployeeIDAndNameList();

        ArrayList getEmployeeSearchList(string surname, string forename, string employeeID, bool includeLeavers,
                    long departmentID, long locationID, long positionID, int securityLevel, ArrayList deptLocList);

        ArrayList getReportsToList(long id);

        ArrayList getEmployeesAtWorkList(DateTime startDate, DateTime endDate);

        ArrayList getEHSEmployeesForFollowUp(DateTime startDate, DateTime endDate, int securityLevel, ArrayList deptLocList);

        ArrayList getEmployeesForFollowUp(DateTime startDate, DateTime endDate, int securityLevel, ArrayList deptLocList);

        ArrayList getEmployeeNationalInsuranceDetails();

        ArrayList getInvalidNIDetails();

        /// <summary>
        /// Checks the National Insurance details held on the data given.
        /// </summary>
        Boolean areNIDetailsValid(EmployeeData data);

        ArrayList getIdsForTransferToSage();

        /// <summary>
        /// latestEmployeeIDs is a string, unlike the long IDs used elsewhere.
        /// </summary>
        int getRedTaskCount(long calrinixID, string latestEmployeeIDs);

        int getYellowTaskCount(long calrinixID, string latestEmployeeIDs);

        ArrayList getNewEmployeesList(DateTime startDate, DateTime endDate, long departmentID, long locationID, long positionID, int securityLevel, ArrayList deptLocList);


        ArrayList getEmployeeIDs();


        /// <summary>
        /// Gets the number of <i>unprocessed</i> new starter tasks up to and including the starter date supplied..
        /// </summary>
        /// <param name="startDate">The date up to which to count new starters.</param>
        /// <returns>A simple count of unprocessed new starter tasks up to and including the <paramref name="startDate"/> supplied.</returns>
        int getNewStarterWithoutProcessCount(DateTime startDate);


        /// <summary>
        /// Gets the previous employee relative to the specified employee which is viewable in the current security context.
        /// </summary>
        /// <param name="data">The employee.</param>
        /// <param name="securityLevel">The security level of the current security context.</param>
        /// <param name="deptLocList">The employee's department and location.</param>
        /// <returns>An instance of <see cref="EmployeeData"/> indicating the previous employee.</returns>
        EmployeeData getPreviousEmployee(EmployeeData data, int securityLevel, ArrayList deptLocList);


        /// <summary>
        /// Gets the next employee relative to the specified employee which is viewable in the current security context.
        /// </summary>
        /// <param name="data">The employee.</param>
        /// <param name="securityLevel">The security level of the current security context.</param>
        /// <param name="deptLocList">The employee's department and location.</param>
        /// <returns>An instance of <see cref="EmployeeData"/> indicating the next employee.</returns>
        EmployeeData getNextEmployee(EmployeeData data, int securityLevel, ArrayList deptLocList);


        /// <summary>
        /// Gets the count of employees and leavers.
        /// </summary>
        /// <param name="leaverCount">Returns an integer indicating the count of employees who are uncurrent.</param>
        /// <returns>An <c>integer</c> indicating the number of employees in the table irrespective of category (employee, leaver, unspecified, etc.).</returns>
        int getEmployeeCount(ref int leaverCount);

        /// <summary>
        /// Takes instanceID text, like the disciplinary and grievance managers.
        /// </summary>
        bool deleteProcedure(string instanceID);

        /// <summary>
        /// The id lets an employee keep its own code without failing the check.
        /// </summary>
        bool isUniqueEmployeeID(long id, string employeeID);

        bool save(ref EmployeeData data);

        bool update(EmployeeData data);

        bool delete(long id);

        /// <summary>
        /// Runs an SQL query against the database.
        /// </summary>
        /// <param name="sql">The command to execute.</param>
        /// <returns>Whether or not the command was successfully executed.</returns>
        /// <remarks>
        /// INSERT, DELETE, and UPDATE statements executed this way have no error-checking, so should not be depended upon to work until tested against a run-down test-script.
        /// </remarks>
        bool executeSQL(string sql);
    }
}
