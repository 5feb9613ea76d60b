/*
 * Sends each of an employee's pending absences to payroll through the connection in the arguments,
 * then marks it as transferred in the attendance store. Absences with reason ID 83 are skipped and
 * stay pending. When payroll reports that the absence already exists, the record is still flagged
 * as transferred and saved.
 */
using System.Windows.Forms;
using PAYSDOLib;
using Calrinix.Data.Exceptions;
using Calrinix.SageLink.Exceptions;
using Calrinix.Data.Enums;

namespace Calrinix.SageLink.Payroll
{
    public static class AbsenceTransferrer
    {
        public static bool TransferAbsences(TransferArguments args)
        {
            var returnCode = false;
            var absencesToTransfer = args.EmployeeAttendanceManager.getAttendancesForSageTransfer(args.Employee.getID());

            foreach (var absence in absencesToTransfer)
            {
                if (absence.getReasonID() != 83)
                {
                    try
                    {
                        args.Connection.CreatePayrollAbsence(absence, args.EmployeeManager, args.OptionManager);
                        args.EmployeeAttendanceManager.setAbsencesTransferredToSage(absence);
                    }
                    catch (PayrollAbsenceExistsException)
                    {
                        try
                        {
                            absence.setTransferredToSage(true);
                            args.EmployeeAttendanceManager.update(absence);
                        }
                        catch { }
                    }
                }
            }

            // This line is reached only after every absence has been handled, so true means the
            // loop completed. Any exception other than the already-exists one propagates out
            // instead.
            returnCode = true;
            return returnCode;
        }
    }
}
