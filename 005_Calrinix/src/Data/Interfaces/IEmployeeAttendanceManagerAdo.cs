using System;
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// Most queries take calrinixID, the internal employee key; the red and yellow task counts take
    /// an employeeID instead.
    /// </summary>
    public interface IEmployeeAttendanceManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeAttendanceData getAttendance(long id);

        ArrayList getAttendanceList();
        
        /// <summary>
        /// The security level plus department and location narrow the list to what the current user
        /// may see.
        /// </summary>
        ArrayList getAttendanceList(DateTime startDate, DateTime endDate, long categoryID,
                        long departmentID, long locationID, int securityLevel);

        ArrayList getEmployeeAttendanceList(long calrinixID);

        /// <summary>
        /// Gets a list of employee IDs with the employees' absence records associated.
        /// </summary>
        /// <param name="employeeIDs">The IDs of the employees to who are being exported.</param>
        /// <returns>A list lists containing an employeeID String object and a list of </returns>
        ArrayList getAttendanceListForSageTransfer(ArrayList employeeIDs);

        /// <summary>
        /// Counterpart to the list version, for one employee only.
        /// </summary>
        ArrayList getAttendancesForSageTransfer(long calrinixID);

        ArrayList getEmployeeAttendanceList(long calrinixID, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The score is taken relative to the given date, so the result changes with the date
        /// passed in.
        /// </summary>
        double getEmployeeBradfordFactor(long calrinixID, DateTime date);

        ArrayList getEmployeeBradfordFactorList(long calrinixID, DateTime date);

        ArrayList getFollowUpList();

        ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Red and yellow counts drive the warning light, with red the more urgent.
        /// </summary>
        int getRedTaskCount(long employeeID);
        int getYellowTaskCount(long employeeID);

        double getDaysTaken(long calrinixID, long categoryID, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Returns true when the record overlaps an existing absence; call it before save.
        /// </summary>
        Boolean absenceConflict(EmployeeAttendanceData data);

        /// <summary>
        /// Gets the unique ID associated with a holiday for absence categorisation.
        /// </summary>
        /// <returns>The ID of the 'Holiday' <see cref="OptionData"/> or -1.</returns>
        /// <remarks>For legacy queries and compaibility which rely on the existence of <c>categoryId</c> and <c>isHoliday</c> bit in the attendance record,
        /// as well as the old cmbCategory in the UI layer, denormalised absence reasons are retained solely for queries relevant to holidays during
        /// which it doesn't matter if they happen in the middle of an illness lasting for three weeks, during which the employee was in accordance of
        /// contractual holiday terms, so counted as sick instead.</remarks>
        long getHolidayCategoryID();

        /// <summary>
        /// Decides from the data given, in line with getHolidayCategoryID.
        /// </summary>
        Boolean isHoliday(EmployeeAttendanceData data);

        bool save(ref EmployeeAttendanceData data);

        bool update(EmployeeAttendanceData data);

        bool delete(long id);

        /// <summary>
        /// Marks the record as sent so the next transfer does not send it again.
        /// </summary>
        bool setAbsencesTransferredToSage(EmployeeAttendanceData data);

        /// <summary>
        /// Matches on start date only, so absences begun earlier and still running are left out.
        /// </summary>
        ArrayList getAttendancesStartingOn(DateTime startDate);
    }
}
