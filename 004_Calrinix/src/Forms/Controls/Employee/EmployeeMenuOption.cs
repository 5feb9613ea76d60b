/*
 * Lists the sections of the employee tab as an enum backed by short.
 */
using System.Windows.Forms;
using Calrinix.Utils ;
using System.Resources ;


#region Calrinix.Forms.Controls.Employee enums
/// <summary>Contains the enums associated with Calrinix.Controls.Employee</summary>
namespace Calrinix.Forms.Controls.Employee
{
    #region EmployeeMenuOption enum
    /// <summary>sections used o the Employee Button tab</summary>
    public enum EmployeeMenuOption:short
    {
        /// <summary>
        /// Values are implicit and positional, running from MainDetails = 0 to Blank = 20.
        /// Inserting or reordering a member changes the underlying value of every member after it.
        /// </summary>
        MainDetails,
        AttendanceSummary,
        EmergencyContacts,
	    Documents,
        JobSalary,
        NotesReminders ,
        DisciplinaryGrievance ,
        OtherProcedures ,
        OtherDetails ,
        Attendance,
        Benefits,
        Qualifications,
        Training,
        VehicleDetails ,
        TeaserDocuments,
        TeaserTitle,
        TeaserAttendanceSummary,
        TeaserDisciplinaryGrievance,
        TeaserTraining,
        TeaserBradfordFactor,
        Blank,
    }

    #endregion
}
#endregion
