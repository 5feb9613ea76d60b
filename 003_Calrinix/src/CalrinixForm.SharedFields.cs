/*
 * Holds the state that all CalrinixForm instances share: seven data manager objects built when the
 * type initializes, plus a login name, a connection test result, an ADO connection manager and a
 * started flag.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using System.Resources;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Data.Common;
using Calrinix.Ado;
using ADODB;

namespace Calrinix
{
    public partial class CalrinixForm : System.Windows.Forms.Form, ICalrinixForm
    {
        /// <summary>
        /// Static fields: every CalrinixForm subclass instance shares one set of data managers, created
        /// once when the type is first used.
        /// </summary>
        private static Calrinix.Data.CompanyManagerData companyManager = new Calrinix.Data.CompanyManagerData();
        /// <summary>
        /// These initializers run once, in declaration order within this file; if any constructor
        /// throws, every later use of CalrinixForm fails with TypeInitializationException.
        /// </summary>
        private static Calrinix.Data.EmployeeManagerData employeeManager = new Calrinix.Data.EmployeeManagerData();
        private static Calrinix.Data.SageAllowedMachinesManagerData sageAllowedMachinesManager = new Calrinix.Data.SageAllowedMachinesManagerData();
        private static Calrinix.Data.SageErrorsManagerData sageErrorsManager = new Calrinix.Data.SageErrorsManagerData();
        private static Calrinix.Data.VersionManagerData versionManager = new Calrinix.Data.VersionManagerData();

        private static Calrinix.Data.EmployeeDocumentManagerData employeeDocumentManager = new Calrinix.Data.EmployeeDocumentManagerData();
        private static Calrinix.Data.EmployeeMediaManagerData mediaManager = new Calrinix.Data.EmployeeMediaManagerData();

        private static string loginName = String.Empty;
        private static object connectionTestResult = null;

        /// <summary>
        /// Starts null and nothing here assigns it, so readers must expect null until other code
        /// sets it.
        /// </summary>
        private static AdoConnectionManager ado = null;
        /// <summary>
        /// Because it is static, once set it stays set for every form in the application domain.
        /// </summary>
        private static bool started = false;
    }
}
