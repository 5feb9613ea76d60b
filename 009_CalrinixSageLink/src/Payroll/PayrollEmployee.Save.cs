using System;
using System.Runtime.InteropServices;
using PAYSDOLib;
using Calrinix.SageLink.Exceptions;
using Calrinix.Data.Enums;

namespace Calrinix.SageLink.Payroll
{
    /// <summary>
    /// Writing a PayrollEmployee into payroll: SaveNew creates the employee, Update writes the
    /// chosen sections onto an employee already there.
    /// </summary>
    public partial class PayrollEmployee
    {
        /// <summary>
        /// Creates this employee in payroll and takes the Reference payroll gives it. An employee
        /// that payroll already holds (same names, NI number or works number) is not created
        /// again: PayrollDuplicateException is raised instead.
        /// </summary>
        internal void SaveNew()
        {
            int matchingSageEmployeeRef;
            if (ThisEmployeeAlreadyExists(out matchingSageEmployeeRef))
            {
                throw new PayrollDuplicateException(string.Format("Employee {0} already exists in Payroll", this));
            }

            try
            {
                sageConnection.GetEmployee(ref sageEmployee);
                sageEmployee.AddNew();
                WritePersonalDetails();
                WriteJobDetails();
                WriteContactDetails();
                WriteBankDetails();
                // The works number carries the HR payroll reference, which is how a payroll
                // employee is matched to its HR employee again.
                sageEmployee.WorksNumber = PayrollReference;
                sageEmployee.Update();
                Reference = sageEmployee.Reference;
            }
            catch (COMException)
            {
                throw SaveError();
            }
        }

        /// <summary>
        /// Writes the sections asked for onto the payroll employee at payrollIndex (the index
        /// GetPayrollEmployee gave); sections not asked for keep their payroll values.
        /// </summary>
        internal void Update(bool personal, bool job, bool contact, bool bank, int payrollIndex)
        {
            try
            {
                sageConnection.GetEmployee(ref sageEmployee);
                sageEmployee.MoveTo(payrollIndex);
                if (personal)
                    WritePersonalDetails();
                if (job)
                    WriteJobDetails();
                if (contact)
                    WriteContactDetails();
                if (bank)
                    WriteBankDetails();
                sageEmployee.Update();
            }
            catch (COMException)
            {
                throw SaveError();
            }
        }

        private PayrollSaveException SaveError()
        {
            LastError lastError = new LastErrorClass();
            sageConnection.GetLastError(ref lastError);
            return new PayrollSaveException(string.Format("Payroll returned the following error: {0} ({1})", lastError.Text, lastError.Value));
        }

        private void WritePersonalDetails()
        {
            sageEmployee.Surname = Surname;
            sageEmployee.Forename = Forename;
            sageEmployee.Initials = Initials;
            sageEmployee.Title = Title;
            sageEmployee.Gender = Gender == GenderEnum.Female ? eGender.eFemale : eGender.eMale;
            sageEmployee.DateOfBirth = DateOfBirth;
            sageEmployee.MaritalStatus = MaritalStatus == MaritalStatusEnum.Divorced ? eMaritalStatus.eMaritalStatusDivorced :
                                         MaritalStatus == MaritalStatusEnum.Married ? eMaritalStatus.eMaritalStatusMarried :
                                         MaritalStatus == MaritalStatusEnum.Widowed ? eMaritalStatus.eMaritalStatusWidowed :
                                         eMaritalStatus.eMaritalStatusSingle;
            sageEmployee.Nationality = Nationality;
            sageEmployee.EthnicOrigin = EthnicOrigin;
            sageEmployee.Disabled = Disabled ? 1 : 0;
        }

        private void WriteJobDetails()
        {
            sageEmployee.EmploymentStartDate = EmploymentStartDate;
            sageEmployee.NINumber = NINumber;
        }

        private void WriteContactDetails()
        {
            sageEmployee.ContactAddressLine1 = EmployeeAddress1;
            sageEmployee.ContactAddressLine2 = EmployeeAddress2;
            sageEmployee.ContactAddressLine3 = EmployeeAddress3;
            sageEmployee.ContactAddressLine4 = EmployeeAddress4;
            sageEmployee.ContactPostcode = EmployeePostcode;
            sageEmployee.ContactTel = EmployeeTelephone;
            sageEmployee.MobileTelephoneNumber = EmployeeMobilePhone;
            sageEmployee.EmailAddress = EmployeeEmail;
        }

        private void WriteBankDetails()
        {
            sageEmployee.set_BankName(eBankAccount.eBankAccountMain, BankName);
            sageEmployee.set_BankAddressLine1(eBankAccount.eBankAccountMain, BankAddress1);
            sageEmployee.set_BankAddressLine2(eBankAccount.eBankAccountMain, BankAddress2);
            sageEmployee.set_BankAddressLine3(eBankAccount.eBankAccountMain, BankAddress3);
            sageEmployee.set_BankAddressLine4(eBankAccount.eBankAccountMain, BankAddress4);
            sageEmployee.set_BankPostcode(eBankAccount.eBankAccountMain, BankPostcode);
            sageEmployee.set_BankTelephone(eBankAccount.eBankAccountMain, BankTelephone);
            sageEmployee.set_SortCode(eBankAccount.eBankAccountMain, SortCode);
            sageEmployee.set_AccountName(eBankAccount.eBankAccountMain, AccountName);
            sageEmployee.set_AccountNumber(eBankAccount.eBankAccountMain, AccountNumber);
        }
    }
}
