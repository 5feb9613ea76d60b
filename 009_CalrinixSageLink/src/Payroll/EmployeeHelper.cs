/*
 * Runs the employee side of a Sage Payroll transfer: each employee in args.AllEsafeEmployees is
 * matched to its Sage mapping by Calrinix ID and sent down the first matching branch of a fixed
 * chain (missing mapping, exclude, skip excluded, create in Sage, re-include, or default absence
 * transfer with an optional detail update). args.Employee must be set before calling
 * CreateSageEmployee, UpdateSageEmployee or AbsenceTransferrer, which read it from the shared
 * arguments. Each handled branch adds one employee's share of 100 to a running total and raises
 * TransferProgress. Most problems become SageErrorsData records instead of stopping the loop, and
 * an employee whose processing throws adds no progress.
 */
using Calrinix.Data;
using Calrinix.Data.Abstractors;
using Calrinix.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calrinix.SageLink.Payroll
{
  /// <summary>
  /// Static, so TransferProgress is one shared event: a handler subscribed once receives progress
  /// from every DoTransfer call until it unsubscribes.
  /// </summary>
  public static class EmployeeHelper
  {
    /// <summary>
    /// progress is the running total in percent, not the increment; it reaches 100 only when every
    /// employee has reported its share.
    /// </summary>
    public delegate void TransferProgressEventHandler(object sender, double progress);
    public static event TransferProgressEventHandler TransferProgress;

    /// <summary>
    /// Processes employees strictly in list order, each inside its own try so one failure moves on
    /// to the next; mapping, employee and error rows are saved through the managers in args as each
    /// branch runs.
    /// </summary>
    public static bool DoTransfer(object sender, TransferArguments args)
    {
      bool success = false;
      double employeeCount = args.AllEsafeEmployees.Count;
      // Share per employee: with 8 employees each step adds 12.5. With no employees the double
      // division yields positive infinity instead of throwing, but the loop then never runs, so
      // nothing is reported.
      double msgprg = (double)100 / employeeCount; // determines progress to be added in each loop through
      double prgt = 0;
      // Only gates the extra timing lines written with WriteLineIf further down.
      bool extendedLogging = AppConfig.GetBooleanOptionValue("ExtendedSageLogging");
      // Declared outside the loop, so these keep values between employees; CreateSageEmployee
      // resets the two detail references to null on entry, and sageEmployee is read only after a
      // creation reported success.
      PayrollEmployee sageEmployee = null;
      EmployeeContactDetailsData calrinixContact = null;
      EmployeeBankData calrinixBankDetails = null;

      System.Diagnostics.Trace.WriteLine("Retrieving employee mapping from CALRINIX database");
      // Loaded once per run; each employee then scans this list linearly, so a run costs employees
      // times mappings comparisons.
      List<SageEmployeeMappingData> mapping = args.SageMappingManager.getMappingList();

      foreach (EmployeeData employee in args.AllEsafeEmployees)
      {
        try
        {
          SageEmployeeMappingData employeeMap = null;
          System.Diagnostics.Trace.WriteLine(
            string.Format("Get the current mapping for employee: {0}", employee));
          // The first mapping whose Calrinix ID equals the employee ID wins; later duplicates are
          // ignored.
          foreach (SageEmployeeMappingData m in mapping)
          {
            if (m.getCalrinixId() == employee.getID())
            {
              employeeMap = m;
              break;
            }
          }
          // No mapping: an error row asks for the configuration tool, progress is still counted,
          // and no other branch runs for this employee.
          if (employeeMap == null)
          {
            SageErrorsData error = new SageErrorsData();
            error.setCalrinixUsername(args.EsafeUsername);
            error.setInformation("No mapping found for employee " + employee.ToString() + ", please run the Sage Configuration tool.");
            error.setTimeStamp(System.DateTime.Now);
            args.SageErrorManager.save(ref error);
            prgt += msgprg;
            ReportProgress(sender, prgt);
            continue;
          }

          // Block 1: Exclude requested
          // Conditions: none
          // Actions: Don't transfer, exclude employee from future run
          object mappedOption = employeeMap.getTransferOption();
          // Clearing the option after setting the exclusion flag keeps the request from repeating;
          // on the next run an employee with Sage ID 0 then stops at Block 2.
          if (mappedOption != null && mappedOption is NotMappedExcludeFromTransfer)
          {
            System.Diagnostics.Trace.WriteLine("Block 1 matched. Action: exclude employee from future runs. employee.ExcludeFromSageTransfer set, transfer skipped.");
            employee.setExcludeFromSageTransfer(true);
            args.EmployeeManager.update(employee);
            employeeMap.setTransferOption(null);
            args.SageMappingManager.update(employeeMap);
            prgt += msgprg;
            ReportProgress(sender, prgt);
            continue;
          }

          // Block 2 : Employee excluded from future transfers, and mapping allows nothing.
          // Conditions:
          // employee.ExcludeFromSageTransfer && map.sageID == 0 && map.transferOption == none || excludeFromTransfer
          // Actions: Exclude from future runs, move to next employee
          if (employee.getExcludeFromSageTransfer() && employeeMap.getSagePayrollId() == 0)
          {
            // Only the NotMappedCreateInSage option escapes this block; a null or any other option
            // skips the employee with progress counted.
            string msg1 = "Block 2 matched. This employee has been previously excluded, and is not marked for re-inclusion. Transfer skipped.";
            if (employeeMap.getTransferOption() == null)
            {
              prgt += msgprg;
              ReportProgress(sender, prgt);
              System.Diagnostics.Trace.WriteLine(msg1);
              continue;
            }
            // Catch the case where the employee has been previously excluded and mapping
            // says it needs creating. This should be caught by block 4
            else if (!(employeeMap.getTransferOption() is NotMappedCreateInSage))
            {
              prgt += msgprg;
              ReportProgress(sender, prgt);
              System.Diagnostics.Trace.WriteLine(msg1);
              continue;
            }
            else
            {
              // No continue here: control falls through so Block 3 creates the employee and clears
              // the exclusion.
              System.Diagnostics.Trace.WriteLine("Block 2 rejected employee because it was marked NotMappedCreateInSage. This should match block 4.");
            }
          }

          // Block 3: Creation in Sage Requested
          // Conditions: mapping.transferOption == create
          // Actions: Create in sage, mark as not excluded from transfer, do absence transfer 
          if (employeeMap.getTransferOption() != null && employeeMap.getTransferOption() is NotMappedCreateInSage)
          {
            // Matches on the create option whether or not the employee is excluded, and always
            // ends with continue, so later blocks and the default path never see this option.
            System.Diagnostics.Trace.WriteLine("Block 3 matched. Mapping has requested that employee be created in sage.");
            if (employee.getExcludeFromSageTransfer())
            {
              System.Diagnostics.Trace.WriteLine("Employee.ExcludeFromSageTransfer was set, but has now been unset.");
              // Persisted before creation is attempted, so the flag stays unset even when the
              // creation below fails.
              employee.setExcludeFromSageTransfer(false);
              args.EmployeeManager.update(employee);
            }
            bool empInSageCreated = false;
            try
            {
              System.Diagnostics.Trace.WriteLine(
                string.Format("Starting to create employee {0} in Payroll", employee));
              args.Employee = employee; // to pass it implicitly, to save passing into CreateSageEmployee
              // Exceptions other than the duplicate case handled inside CreateSageEmployee land in
              // the catch below; empInSageCreated then stays false and the skip branch runs.
              sageEmployee = CreateSageEmployee(args, 
                ref calrinixContact, ref calrinixBankDetails, out empInSageCreated);
            }
            catch (Exception ex)
            {
              SageErrorsData error = new SageErrorsData();
              error.setCalrinixUsername(args.EsafeUsername);
              error.setInformation("Error creating employee " + employee.ToString() + " in Sage: " + ex.Message + ". Please contact the Employersafe helpdesk for assistance.");
              error.setTimeStamp(System.DateTime.Now);
              args.SageErrorManager.save(ref error);
            }

            if (!empInSageCreated)
            {
              prgt += msgprg;
              ReportProgress(sender, prgt);
              System.Diagnostics.Trace.WriteLine("Employee not created in sage - an error notification should have been posted to the sageErrors table. Moving to next employee.");
              continue;
            }
            else
            {
              System.Diagnostics.Trace.WriteLine("Employee created in sage.");
            }
            System.Diagnostics.Trace.WriteLine(
              string.Format("Update the mapping for employee {0}", employee));
            // Storing the Sage reference and clearing the option means the next run takes the
            // default path for this employee.
            employeeMap.setSagePayrollId(sageEmployee.Reference);
            employeeMap.setTransferOption(null);
            args.SageMappingManager.update(employeeMap);

            System.Diagnostics.Trace.WriteLine("Updated mapping.sageID to " + sageEmployee.Reference + "), mapping.transferOption to null");

            System.Diagnostics.Trace.WriteLine("Transferring absences for this employee");
            // Only this branch checks args.TransferAbsences; Block 4 and the default path transfer
            // absences without it.
            if (args.TransferAbsences)
            {
              args.Employee = employee;
              if (AbsenceTransferrer.TransferAbsences(args))
              {
                System.Diagnostics.Trace.WriteLine("Absence transfer succeeded");
              }
              else
              {
                System.Diagnostics.Trace.WriteLine("Absence transfer failed");
              }
            }
            prgt += msgprg;
            ReportProgress(sender, prgt);
            System.Diagnostics.Trace.WriteLine("Moving to next employee");
            continue;

          }

          // Block 4: Employee Re-enabled
          // Conditions: (employee.excludeFromSageTransfer) 
          //   ((mapping.sageID > 0)  ||(map.transferOption \= null && map.transferOption = create))
          // Actions: Re-include employee after exclusion, check for creation in sage and do if needed,
          //  do absence transfer.
          // Exceptions: this is the same condition under which block 2 will match but block 4 is checked
          // after block 3 so block 3 will take precedence when transferOption = create.
          if (employee.getExcludeFromSageTransfer())
          {
            if (employeeMap.getSagePayrollId() > 0 ||
                (employeeMap.getTransferOption() != null && employeeMap.getTransferOption() is NotMappedCreateInSage))
            {
              System.Diagnostics.Trace.WriteLine("Block 4 matched. Action: re-include previously excluded employees, transfer absences.");
              // Re-inclusion is saved before absences are transferred, so a later failure does not
              // restore the exclusion.
              employee.setExcludeFromSageTransfer(false);
              args.EmployeeManager.update(employee);
              System.Diagnostics.Trace.WriteLine("employee.ExcludeFromSageTransfer unset");

              if (employeeMap.getTransferOption() != null && employeeMap.getTransferOption() is NotMappedCreateInSage)
              {
                System.Diagnostics.Trace.WriteLine("mapping says the employee needs creating in sage, doing so");
                args.Employee = employee;
                bool createdInSage;
                sageEmployee = CreateSageEmployee(args, ref calrinixContact, ref calrinixBankDetails, out createdInSage);
                if (!createdInSage)
                {
                  System.Diagnostics.Trace.WriteLine("Employee not created in sage - an error notification should have been posted to the sageErrors table. Moving to next employee.");
                  prgt += msgprg;
                  ReportProgress(sender, prgt);
                  continue;
                }
                System.Diagnostics.Trace.WriteLine("Employee created in sage.");
                employeeMap.setSagePayrollId(sageEmployee.Reference);
                employeeMap.setTransferOption(null);
                args.SageMappingManager.update(employeeMap);
                System.Diagnostics.Trace.WriteLine("Updated mapping.sageID to " + sageEmployee.Reference + "), mapping.transferOption to null");
              }

              System.Diagnostics.Trace.WriteLine("Transferring absences");
              args.Employee = employee;
              // The result is only logged; a failed absence transfer still counts progress and
              // moves on.
              if (AbsenceTransferrer.TransferAbsences(args))
              {
                System.Diagnostics.Trace.WriteLine("Succeeded");
              }
              else
              {
                System.Diagnostics.Trace.WriteLine("Failed");
              }
              System.Diagnostics.Trace.WriteLine("Moving to next employee");
              prgt += msgprg;
              ReportProgress(sender, prgt);
              continue;
            }
            else
            {
              System.Diagnostics.Trace.WriteLine(
                "Employee rejected by block 4 (employee excluded, but (mapping.sageid = 0 or mapping.transferoption != create)). This should have been caught by block 1. Moving to next employee nevertheless.");
              prgt += msgprg;
              ReportProgress(sender, prgt);
              continue;
            }
          }

          // This is the default catch-all, where not other defined actions have been taken.
          // Conditions: employee hasn't been excluded, mapping allows us to transfer absences. 
          // This should capture anything that hasn't explicitly been subverted above into
          // the absence transfer code.
          // Actions: Transfer employee update and absences and move on to next employee.
          System.Diagnostics.Trace.WriteLine("Nothing special to be done, transferring absences.");
          // The default path always transfers absences first, then optionally pushes employee
          // details.
          args.Employee = employee;
          // Times only the absence transfer; it is restarted below so the detail update is timed
          // separately.
          System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

          if (AbsenceTransferrer.TransferAbsences(args))
          {
            System.Diagnostics.Trace.WriteLine(
              "AbsenceTransferrer.TransferAbsences() reported success, took " + sw.ElapsedMilliseconds + "ms");
          }
          else
          {
            System.Diagnostics.Trace.WriteLine(
              "AbsenceTransferrer.TransferAbsences() reported failure, took " + sw.ElapsedMilliseconds + "ms");
          }
          sw = System.Diagnostics.Stopwatch.StartNew();
          // Read per employee from the option store for the current DSN, not once per run.
          bool SageXfrEmpOnEveryRun = ProgramOptions.GetBooleanOptionValue("SageXferEmpOnEveryRun", args.AdoConnectionManager.getDSN());
          if (SageXfrEmpOnEveryRun)
          {
            System.Diagnostics.Stopwatch xfrempsw = System.Diagnostics.Stopwatch.StartNew();
            // List.Find returns null when no row matches, and UpdateSageEmployee then skips the
            // contact or bank section rather than failing.
            args.EmployeeContact = args.AllEsafeContactDetails.Find(
              (EmployeeContactDetailsData d) => d.getCalrinixID() == args.Employee.getID());
            System.Diagnostics.Trace.WriteLineIf(extendedLogging, 
              "Populating args.EmployeeContact took "+xfrempsw.ElapsedMilliseconds + "ms");
            // Reset then Start restarts the timer so it measures the bank lookup alone.
            xfrempsw.Reset();
            xfrempsw.Start();
            args.EmployeeBank = args.AllEsafeBankDetails.Find(
              (EmployeeBankData d) => d.getCalrinixID() == args.Employee.getID());
            System.Diagnostics.Trace.WriteLineIf(extendedLogging, 
              "Populating args.EmployeeBank took " + xfrempsw.ElapsedMilliseconds + "ms");
            // Its boolean result is ignored; failures are logged inside it and the loop carries
            // on.
            UpdateSageEmployee(args);
            System.Diagnostics.Trace.WriteLine("Updating employee details for " + args.Employee +
              " took " + sw.ElapsedMilliseconds + "ms");
          }
          sw = null;

          System.Diagnostics.Trace.WriteLine("Moving to next employee");
          prgt += msgprg;
          ReportProgress(sender, prgt);
        }
        catch (Exception ex)
        {
          // Exceptions whose message contains the text 305 are dropped without an error row; all
          // others are saved with the employee named. Either way no progress is added for this
          // employee.
          if (!(ex.Message.Contains("305"))) {
            System.Diagnostics.Trace.WriteLine("Exception caught in DoTransfer, logging it to sageErrors table.");
            SageErrorsData error = new SageErrorsData();
            error.setCalrinixUsername(args.EsafeUsername);
            error.setInformation("Error during employee transfer (" + employee.ToString() + "): " + ex.Message + ". Please contact the Employersafe helpdesk.");
            error.setTimeStamp(System.DateTime.Now);
            args.SageErrorManager.save(ref error);
            System.Diagnostics.Trace.WriteLine("Done");
          }
          continue;
        }
      }
      
      // Returns the initial value of success, false, on every path; results are visible through
      // error rows and TransferProgress.
      return success;
    }

    /// <summary>
    /// Copies up to four groups of Calrinix data onto the existing Sage record and saves it once;
    /// each group has its own try, so a failure in one is logged and the others still run. The
    /// argument checks sit outside the try and throw to the caller, while lookup or save failures
    /// are logged and give false.
    /// </summary>
    private static bool UpdateSageEmployee(TransferArguments args)
    {
      // Each flag is read per call for the current DSN and is also passed to Update below.
      bool XferEmpBank = ProgramOptions.GetBooleanOptionValue("SageXferEmpBank", args.AdoConnectionManager.getDSN());
      bool XferEmpContact = ProgramOptions.GetBooleanOptionValue("SageXferEmpContact", args.AdoConnectionManager.getDSN());
      bool XferEmpJob = ProgramOptions.GetBooleanOptionValue("SageXferEmpJob", args.AdoConnectionManager.getDSN());
      bool XferEmpPersonal = ProgramOptions.GetBooleanOptionValue("SageXferEmpPersonal", args.AdoConnectionManager.getDSN());
      bool extendedLogging = AppConfig.GetBooleanOptionValue("ExtendedSageLogging");

      #region Parameter Checking

      if (args.Employee == null) { throw new ArgumentNullException("args.Employee"); }
      if (string.IsNullOrEmpty(args.EsafeUsername)) { throw new ArgumentNullException("args.EsafeUsername"); }
      if (args.SageErrorManager == null) { throw new ArgumentNullException("args.SageErrorManager"); }
      if (args.OptionManager == null) { throw new ArgumentNullException("args.OptionManager"); }
      #endregion
      try
      {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
        int transferOptionValue;
        // transferOptionValue comes back from the lookup and is handed unchanged to Update.
        PayrollEmployee payrollEmployee = args.Connection.GetPayrollEmployee(
          args.Employee, args.SageErrorManager, args.EsafeUsername, out transferOptionValue);
        System.Diagnostics.Trace.WriteLine("GetPayrollEmployee() took " + sw.ElapsedMilliseconds + "ms");

        // Employee not found in Sage: logged and false, with nothing written.
        if (payrollEmployee == null)
        {
          SageErrorsManagerData.LogError(
            "Employee not found in Sage Payroll when attempting to update employee details: "
             + args.Employee, args.AdoConnectionManager, args.EsafeUsername);
          return false;
        }
        // Bank details copy only when an account number is present; a row with a blank number
        // leaves the Sage bank fields untouched.
        if (XferEmpBank && args.EmployeeBank != null && !string.IsNullOrEmpty(args.EmployeeBank.getAccountNumber()))
        {
          try
          {
            payrollEmployee.BankName = args.EmployeeBank.getBankName();
            payrollEmployee.BankAddress1 = args.EmployeeBank.getAddress1();
            payrollEmployee.BankAddress2 = args.EmployeeBank.getAddress2();
            payrollEmployee.BankAddress3 = args.EmployeeBank.getAddress3();
            payrollEmployee.BankAddress4 = args.EmployeeBank.getAddress4();
            payrollEmployee.BankPostcode = args.EmployeeBank.getPostcode();
            payrollEmployee.BankTelephone = args.EmployeeBank.getTelephone();
            payrollEmployee.SortCode = args.EmployeeBank.getSortCode();
            payrollEmployee.AccountName = args.EmployeeBank.getAccountName();
            payrollEmployee.AccountNumber = Calrinix.Utils.General.Leftmost(args.EmployeeBank.getAccountNumber(), 8);
            payrollEmployee.RoleNumber = args.EmployeeBank.getRollNumber();
          }
          catch (Exception ex) { SageErrorsManagerData.LogException("Could not transfer bank details for " + args.Employee, ex, args.AdoConnectionManager, args.EsafeUsername); }
        }

        // Gated on Address1 alone; if any other getter below returns null, its Replace throws, the
        // catch logs it, and fields assigned before it keep their new values.
        if (XferEmpContact && args.EmployeeContact != null && !string.IsNullOrEmpty(args.EmployeeContact.getAddress1()))
        {
          try
          {
            // Commas are removed from address lines and spaces from the postcode, so AB1 2CD
            // becomes AB12CD.
            payrollEmployee.EmployeeAddress1 = args.EmployeeContact.getAddress1().Replace(",", "");
            payrollEmployee.EmployeeAddress2 = args.EmployeeContact.getAddress2().Replace(",", "");
            payrollEmployee.EmployeeAddress3 = args.EmployeeContact.getAddress3().Replace(",", "");
            payrollEmployee.EmployeeAddress4 = args.EmployeeContact.getAddress4().Replace(",", "");
            payrollEmployee.EmployeePostcode = args.EmployeeContact.getPostcode().Replace(" ", "");
            payrollEmployee.EmployeeTelephone = args.EmployeeContact.getTelephone();
            payrollEmployee.EmployeeMobilePhone = args.EmployeeContact.getMobilePhone();
            payrollEmployee.EmployeeEmail = args.EmployeeContact.getEmail();
          }
          catch (Exception ex) { SageErrorsManagerData.LogException("Could not transfer contact details for " + args.Employee, ex, args.AdoConnectionManager, args.EsafeUsername); }
        }

        if (XferEmpJob)
        {
          try
          {
            payrollEmployee.EmploymentStartDate = args.Employee.getStartDate();
            // A missing or whitespace-only NI number is generated only when args.GenerateNINumbers
            // is set; otherwise the stored number is sent with spaces removed, e.g. AB 12 34 56 C
            // as AB123456C, or as an empty string when none is stored.
            if (
              string.IsNullOrEmpty((args.Employee.getNationalInsuranceNumber() ?? "").Trim())
              && args.GenerateNINumbers)
            {
              payrollEmployee.NINumber = PayrollConnectionWrapper.GenerateNINumbers(args.Employee, args.EsafeUsername, args.SageErrorManager);
            }
            else
            {
              payrollEmployee.NINumber = (args.Employee.getNationalInsuranceNumber() ?? "").Replace(" ", "");
            }
          }
          catch (Exception ex) { SageErrorsManagerData.LogException("Could not transfer job details for " + args.Employee, ex, args.AdoConnectionManager, args.EsafeUsername); }
        }

        if (XferEmpPersonal)
        {
          try
          {
            payrollEmployee.DateOfBirth = args.Employee.getDateOfBirth();
            payrollEmployee.EthnicOrigin = OptionManagerData.GetOptionTextSafely(args.Employee.getEthnicOriginID(), args.AdoConnectionManager);
            payrollEmployee.Forename = args.Employee.getForename();
            payrollEmployee.Surname = args.Employee.getSurname();
            // Initials longer than two characters, spaces included, are regenerated from the
            // employee: J S (three characters) is regenerated, JS is kept.
            payrollEmployee.Initials = (args.Employee.getInitials() ?? "").Length > 2
              ? EmployeeManagerData.GenerateInitials(args.Employee) : (args.Employee.getInitials() ?? "").Replace(" ", "");
            payrollEmployee.Title = OptionManagerData.GetOptionTextSafely(args.Employee.getTitleID(), args.AdoConnectionManager);
            // getGender true maps to Male, false to Female.
            payrollEmployee.Gender = args.Employee.getGender() ? GenderEnum.Male : GenderEnum.Female;
            payrollEmployee.MaritalStatus = EmployeeManagerData.GetMaritalStatus(args.Employee, args.OptionManager);
            payrollEmployee.Nationality = OptionManagerData.GetOptionTextSafely(args.Employee.getNationalityID(), args.OptionManager);
            payrollEmployee.Disabled = args.Employee.getDisabled();
          }
          catch (Exception ex) { SageErrorsManagerData.LogException("Could not transfer personal details for " + args.Employee, ex, args.AdoConnectionManager, args.EsafeUsername); }
        }
        
        System.Diagnostics.Stopwatch sw2 = System.Diagnostics.Stopwatch.StartNew();
        // Called once for all groups with the same four flags, even when a group failed partway.
        payrollEmployee.Update(XferEmpPersonal, XferEmpJob, XferEmpContact, XferEmpBank, transferOptionValue);
        System.Diagnostics.Trace.WriteLineIf(extendedLogging, "payrollEmployee.Update() took " + sw2.ElapsedMilliseconds + "ms");
      }
      catch (Exception ex)
      {
        SageErrorsManagerData.LogException("Error updating Sage employee",
          ex, args.AdoConnectionManager, args.EsafeUsername);
        return false;
      }
      return true;

    }

    /// <summary>
    /// Validates the NI number, picks the first contact and bank rows matching args.Employee, and
    /// asks args.Connection to create the Sage record. Only PayrollDuplicateException is turned
    /// into an error row with Success false; any other exception propagates to the caller.
    /// </summary>
    private static PayrollEmployee CreateSageEmployee(TransferArguments args,
      ref EmployeeContactDetailsData contactDetailsForSage, 
      ref EmployeeBankData bankDetailsForSage, out bool Success)
    {
      // Reset first so a previous employee's rows cannot carry over when no match is found.
      contactDetailsForSage = null; bankDetailsForSage = null;

      #region Validate NINumber
      // An empty NI number skips validation and goes on to creation; only a present but invalid
      // number stops it with an error row.
      if (!String.IsNullOrEmpty(args.Employee.getNationalInsuranceNumber()) &&
        !args.EmployeeManager.areNIDetailsValid(args.Employee))
      {
        SageErrorsData error = new SageErrorsData();
        error.setCalrinixUsername(args.EsafeUsername);
        error.setInformation("Employee " + args.Employee.ToString() + " does not have a valid NI number. Please update the NI number for this employee. This employee has not been created in Sage Payroll.");
        error.setTimeStamp(System.DateTime.Now);
        args.SageErrorManager.save(ref error);
        Success = false;
        return null;
      }
      #endregion

      #region Populate contact and bank args from Esafe
      // First match by Calrinix ID; either reference may stay null and is then passed on as null.
      foreach (EmployeeContactDetailsData empContact in args.AllEsafeContactDetails)
      {
        if (empContact.getCalrinixID() == args.Employee.getID())
        {
          contactDetailsForSage = empContact;
          break;
        }
      }

      foreach (EmployeeBankData empBank in args.AllEsafeBankDetails)
      {
        if (empBank.getCalrinixID() == args.Employee.getID())
        {
          bankDetailsForSage = empBank;
          break;
        }
      }
      #endregion

      {
        PayrollEmployee sageEmployee;
        try
        {
          sageEmployee = args.Connection.CreatePayrollEmployee(
            args.Employee, args.OptionManager, contactDetailsForSage, bankDetailsForSage, 
            args.GenerateNINumbers, args.EsafeUsername, args.SageErrorManager);
        }
        catch (Calrinix.SageLink.Exceptions.PayrollDuplicateException)
        {
          SageErrorsData error = new SageErrorsData();
          error.setCalrinixUsername(args.EsafeUsername);
          error.setInformation("Employee " +
            args.Employee.ToString() + " already exists in Payroll. Please map " +
            ((args.Employee.getForename().Length > 1)
            ? args.Employee.getForename() : args.Employee.ToString()) + " to a Sage employee in the configuration tool.");
          error.setTimeStamp(System.DateTime.Now);
          args.SageErrorManager.save(ref error);
          Success = false;
          return null;
        }
        Success = true;
        return sageEmployee;
      }
    }
    private static void ReportProgress(object sender, double progress)
    {
      // With no subscribers the event is null, so this check lets progress be skipped silently.
      if (TransferProgress != null)
      {
        TransferProgress(sender, progress);
      }
    }
  }
}
