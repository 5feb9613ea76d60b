/*
 * Carries everything a transfer run needs in one value: the shared managers and the payroll
 * connection wrapper, full eSafe lists, the single employee being handled and the option flags.
 */
using System.Collections.Generic;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.SageLink.Exceptions;

namespace Calrinix.SageLink.Payroll
{
    /// <summary>
    /// As a struct it is copied on assignment. The lists and managers stay shared references, but a
    /// bool or a field changed on a copy doesn't reach the original.
    /// </summary>
    public struct TransferArguments
    {
        public AdoConnectionManager AdoConnectionManager;
        public PayrollConnectionWrapper Connection;
        public OptionManagerData OptionManager;
        public SageEmployeeMappingManagerData SageMappingManager;
        public EmployeeManagerData EmployeeManager;
        public SageErrorsManagerData SageErrorManager;
        public EmployeeAttendanceManagerData EmployeeAttendanceManager;

        public List<EmployeeData> AllEsafeEmployees;
        public List<EmployeeBankData> AllEsafeBankDetails;
        public List<EmployeeContactDetailsData> AllEsafeContactDetails;
        public List<EmployeeAttendanceData> AllEsafeAbsences;

        public EmployeeData Employee;
        public EmployeeBankData EmployeeBank;
        public EmployeeContactDetailsData EmployeeContact;

        public string EsafeUsername;
        public bool TransferAbsences;
        public bool GenerateNINumbers;

        public bool BothDataTypesTransferred;
    }
}
