/*
 * Restriction key strings grouped under Constants.RestrictionKeys in two nested classes, Employee
 * and Legacy. Each value is the nested class name, a dot and the field name, so Employee.JobSalary
 * holds "Employee.JobSalary". Being const, the strings are copied into calling assemblies at
 * compile time, so changing one means rebuilding those callers.
 */
namespace Calrinix.Data
{
    public static partial class Constants
    {
        /// <summary>
        /// Restriction keys
        /// </summary>
        public static class RestrictionKeys
        {
            public static class Employee
            {
                public const string MainDetails = "Employee.MainDetails";
                public const string AttendanceSummary = "Employee.AttendanceSummary";
                public const string EmergencyContacts = "Employee.EmergencyContacts";
                public const string Documents = "Employee.Documents";
                public const string JobSalary = "Employee.JobSalary";
                public const string NotesReminders = "Employee.NotesReminders";
                public const string DisciplinaryGrievance = "Employee.DisciplinaryGrievance";
                public const string OtherProcedures = "Employee.OtherProcedures";
                /// <summary>
                /// Employee.Attendance and Legacy.Attendance differ only by prefix, so the prefix
                /// must be kept whenever keys are compared.
                /// </summary>
                public const string Attendance = "Employee.Attendance";
                public const string Benefits = "Employee.Benefits";
                public const string Qualifications = "Employee.Qualifications";
                public const string Training = "Employee.Training";
                public const string VehicleDetails = "Employee.VehicleDetails";
                public const string OtherDetails = "Employee.OtherDetails";
            }

            /// <summary>
            /// Legacy keys follow the same Class.Field pattern under a Legacy prefix, kept apart
            /// from the Employee area keys.
            /// </summary>
            public static class Legacy
            {
                public const string ConfigureSageLink = "Legacy.ConfigureSageLink";
                public const string DeleteEmployee = "Legacy.DeleteEmployee";
                public const string EmployeeDetails = "Legacy.EmployeeDetails";
                public const string NewEmployee = "Legacy.NewEmployee";
                public const string SystemMaintenance = "Legacy.SystemMaintenance";
                public const string Reports = "Legacy.Reports";
                public const string Attendance = "Legacy.Attendance";
            }

        }//class
    }//partial class
}
