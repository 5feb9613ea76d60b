/*
 * Finds the payroll installation, checks its version against the company's expected version, and
 * installs the PaySDO DLLs from this application's folder into it. RetrieveSageInformation returns
 * candidate install folders, taken from registry subkeys or, failing those, the Program Files
 * default. SetupSage uses the first of these folders and runs four steps in order: unregister
 * non-matching PaySDO DLLs, copy, register with regsvr32, then a COM instantiation test. Failures
 * are traced, then shown in message boxes or saved as error records; some paths choose between
 * these with an interactive flag. GetPayrollDllPaths and FindPayrollDlls both scan the top level
 * of the install folder for PaySDO*.dll.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Enums;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Calrinix.Data.Exceptions;
using Calrinix.Ado;
using PAYSDOLib;

namespace Calrinix.SageLink.Payroll
{
    public static class PayrollDLLRegistration
    {
        /// <summary>
        /// Returns an empty list when the vendor key or its payroll subkey is missing. Otherwise
        /// the subkey names are themselves install paths, and each is kept only if it looks
        /// drive-rooted and holds Payroll.exe.
        /// </summary>
        public static List<string> RetrieveSageInformation()
        {
            var sageRegInfo = new List<string>();
            const String hklmRegKey = "SOFTWARE\\Sage";
            var regKey = Registry.LocalMachine;
            var sageSubKey = regKey.OpenSubKey(hklmRegKey, RegistryKeyPermissionCheck.ReadSubTree);

            if (sageSubKey == null)
                return sageRegInfo;

            // Look through all sub keys of "HKEY_LOCAL_MACHINE\SOFTWARE\Sage\Sage Payroll For Windows\" looking for all the Payroll Install locations.
            var payrollSubKey = sageSubKey.OpenSubKey("Sage Payroll For Windows\\");
            if (payrollSubKey == null)
                return sageRegInfo;

            var subKeyNames = payrollSubKey.GetSubKeyNames();
            foreach (string subKeyName in subKeyNames)
            {
                // Case-insensitive drive prefix followed by a forward slash: "c:/Payroll" matches,
                // while "C:\Payroll" or "Settings" does not.
                const string pattern = @"^[A-Z]:/";
                var options = RegexOptions.None;
                options |= RegexOptions.IgnoreCase;

                var match = Regex.Match(subKeyName, pattern, options);
                if (match.Success && PayrollEXEExists(subKeyName))
                {
                    sageRegInfo.Add(subKeyName);
                }
            }

            // The default-folder fallback runs only when no registry entry qualified, so it adds
            // at most one path, under this process's Program Files folder.
            if (sageRegInfo.Count == 0)
            {
                var progFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                var programFilesPayrollInstallDir = Path.Combine(progFiles, "Sage Payroll");
                if (Directory.Exists(programFilesPayrollInstallDir) && PayrollEXEExists(programFilesPayrollInstallDir))
                {
                    Trace.WriteLine("Payroll.exe location wasn't stored in the registry but was found in the default location. Using that.");
                    sageRegInfo.Add(programFilesPayrollInstallDir);
                }
            }
            return sageRegInfo;
        }

        /// <summary>
        /// Any exception from building or probing the path, such as invalid path characters, is
        /// traced and treated as not found. A malformed subkey name therefore just drops out of the
        /// list.
        /// </summary>
        private static bool PayrollEXEExists(string payrollSubKey)
        {
            try
            {
                return File.Exists(Path.Combine(payrollSubKey, "Payroll.exe"));
            }
            catch (System.Exception e)
            {
                Trace.WriteLine("Exception while checking if Payroll.exe exists: " + e);
                return false;
            }
        }

        /// <summary>
        /// Creating the COM connection object throws when the class is not registered, which is how
        /// SetupSage detects a registration that did not take.
        /// </summary>
        public static void PayrollTest()
        {
            new ConnectionClass();
        }

        /// <summary>
        /// Only payrollInstallPaths[0] is used; an empty list throws inside the inner try and is
        /// logged like any other step failure. Returns true only when every step, including
        /// PayrollTest, finished without throwing.
        /// </summary>
        public static bool SetupSage(AdoConnectionManager ado, List<string> payrollInstallPaths, CompanyData companydetails, string loginName, bool Interactive)
        {
            //register it based on registry info
            try
            {
                // The error manager is wired to its ADO object before the steps run, so the inner
                // catch can save failures.
                var errorsManager = new SageErrorsManagerData();
                var allowedMachinesManager = new SageAllowedMachinesManagerData();
                errorsManager.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());
                allowedMachinesManager.setSageAllowedMachinesManagerAdo(ado.getSageAllowedMachinesManagerAdo());
                try
                {
                    // Order matters: stale DLLs are unregistered before the files are overwritten,
                    // and registration follows the copy so regsvr32 sees the new file.
                    UnregisterPaySDODLL(companydetails, payrollInstallPaths[0]);
                    CopyDLLs(companydetails, payrollInstallPaths[0], Interactive);
                    RegisterPaySDODLL(companydetails, payrollInstallPaths[0]);
                    // RegisterPaySDODLL starts regsvr32 without waiting for it to exit, so this
                    // pause comes before PayrollTest tries to create the COM object.
                    Thread.Sleep(1500);

                    PayrollTest();

                    return true;
                }
                catch (Exception ex)
                {
                    // For step failures, the message box appears only in interactive mode, but an
                    // error record with the message and a timestamp is saved in both modes.
                    if (Interactive)
                        MessageBox.Show(ex.Message + "\nAdministrative rights are required to copy the Sage Payroll DLLs to the Sage Payroll Installation Folder.");

                    var se = new SageErrorsData();
                    se.setInformation(ex.Message + "\nAdministrative rights are required to copy the Sage Payroll DLLs to the Sage Payroll Installation Folder.");
                    se.setTimeStamp(DateTime.Now);
                    errorsManager.save(ref se);
                }
            }
            catch (Exception e)
            {
                // This outer catch covers setup failures, such as the ADO getters or a save that
                // throws in the inner catch. Interactive runs get a message box; otherwise an
                // error record with the login name and the base message is saved.
                string baseMessage = "There was an error while registering Sage Payroll with Employersafe: ";
                Trace.WriteLine(baseMessage + e);
                if (Interactive)
                {
                    MessageBox.Show(String.Format("{0}\n\n{1}\n\n", baseMessage, e.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    var se = new SageErrorsManagerData();
                    se.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());
                    var sed = new SageErrorsData();
                    sed.setCalrinixUsername(loginName);
                    sed.setInformation(baseMessage);
                    sed.setTimeStamp(DateTime.Now);
                    se.save(ref sed);
                }
            }
            return false;
        }

        /// <summary>
        /// This public overload always runs in interactive mode, so copy failures are shown to the
        /// user.
        /// </summary>
        public static bool CopyDLLs(CompanyData data, String sageInstallPath)
        {
            return CopyDLLs(data, sageInstallPath, true);
        }

        /// <summary>
        /// Returns false without copying when data is null, the install path is empty, or either
        /// source DLL is missing beside this executable.
        /// </summary>
        private static bool CopyDLLs(CompanyData data, String sageInstallPath, bool interactive)
        {
            var success = false;

            if (data == null || String.IsNullOrEmpty(sageInstallPath))
                return false;

            #region setup data
            var calrinixInstallDir = Application.ExecutablePath;
            // Keeps the directory together with its trailing backslash, e.g. "C:\App\prog.exe"
            // becomes "C:\App\", so file names can be appended directly.
            var indexOfLastBackslash = calrinixInstallDir.LastIndexOf(@"\");
            calrinixInstallDir = calrinixInstallDir.Substring(0, indexOfLastBackslash + 1);
            var calrinixPaySDOFilePath = calrinixInstallDir + data.getPaySDOFileName();
            var calrinixPaySDOUIFilePath = calrinixInstallDir + data.getPaySDOUIFilename();
            // Destination paths are joined with "/", which Windows file APIs accept in place of
            // "\".
            var sagePaySdoFilePath = sageInstallPath + "/" + data.getPaySDOFileName();
            var sagePaySdoUiFilePath = sageInstallPath + "/" + data.getPaySDOUIFilename();
            #endregion

            //make sure both PaySDO and PaySDOUI are there
            if (!File.Exists(calrinixPaySDOFilePath) || !File.Exists(calrinixPaySDOUIFilePath))
                return false;

            try
            {
                // Overwrite is on, so a DLL of the same name already in the install folder is
                // replaced.
                File.Copy(calrinixPaySDOFilePath, sagePaySdoFilePath, true);
                File.Copy(calrinixPaySDOUIFilePath, sagePaySdoUiFilePath, true);
                Trace.WriteLine("Payroll DLLs copied to the Sage Payroll installation folder");
                Thread.Sleep(1500);
                success = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error copying Payroll DLLs " + e.Message);
                if (interactive)
                    MessageBox.Show(e.Message + "\nIt appears that you may not have the necessary privilleges to copy the Sage Payroll DLLs to the Sage Payroll Installation Directory\nPlease log in using an acccount that has administrator rights to complete the registration of the Sage Payroll DLL.\n\n(" + e.Message + ")");
            }

            return success;
        }

        /// <summary>
        /// Returns true as soon as regsvr32 is launched, not when registration succeeds. Only a
        /// failure to start the process returns false, after a message box that is shown in every
        /// mode.
        /// </summary>
        public static bool RegisterPaySDODLL(CompanyData data, String sageInstallPath)
        {
            if (data == null || String.IsNullOrEmpty(sageInstallPath))
                return false;
            // The path is lowercased and its forward slashes become backslashes: "C:/Payroll" with
            // "PaySDO.dll" gives /s "c:\payroll\paysdo.dll". The /s switch keeps regsvr32 from
            // showing dialogs.
            var args = "/s \"" + sageInstallPath.ToLower().Replace("/", "\\") + "\\" + data.getPaySDOFileName().ToLower() + "\"";

            try
            {
                Trace.WriteLine("Registering \"" + sageInstallPath.ToLower().Replace("/", "\\") + "\\" + data.getPaySDOFileName().ToLower() + "\"");
                Process.Start("regsvr32", args);
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error registering Payroll DLL " + e.Message);
                MessageBox.Show("You do not have the necessary privilleges to register the Sage Payroll DLLs.\nPlease log in using an acccount that has administrator rights to complete the registration of the Sage Payroll DLL.", Application.ProductName, MessageBoxButtons.OK);
            }

            return false;
        }

        /// <summary>
        /// Unregisters the PaySDO DLLs in the install folder whose version differs from the
        /// company's expected version. It waits for each regsvr32 /u to exit, so later steps see
        /// the result. Returns quietly when the path is empty or no DLLs are found; companyDetails
        /// must be non-null.
        /// </summary>
        public static void UnregisterPaySDODLL(CompanyData companyDetails, String sageInstallPath)
        {
            if (String.IsNullOrEmpty(sageInstallPath))
                return;

            var paySDODllPaths = GetPayrollDllPaths(sageInstallPath);
            if (paySDODllPaths == null) return;

            try
            {
                // The expected version string is parsed here; an ArgumentException raised from
                // here on is caught below and shown.
                var calrinixPaySDOVersion = new Version(companyDetails.getInstalledSagePayrollVersion());
                foreach (var paySDODllPath in paySDODllPaths)
                {
                    var paySDOVersionInfo = FileVersionInfo.GetVersionInfo(paySDODllPath);
                    // skip any "PaySDO" DLLs that match the Version required by Calrinix Services
                    if (paySDOVersionInfo.FileMajorPart == calrinixPaySDOVersion.Major &&
                        (paySDOVersionInfo.FileMinorPart == calrinixPaySDOVersion.Minor ||
                        Path.GetFileNameWithoutExtension(paySDODllPath).Contains("UI") ||
                        !File.Exists(paySDODllPath)))
                        continue;

                    // The /u switch unregisters and /s keeps regsvr32 silent; the path is
                    // normalised the same way as in RegisterPaySDODLL.
                    var args = "/u /s \"" + paySDODllPath.ToLower().Replace("/", "\\") + "\"";
                    try
                    {
                        Trace.WriteLine("Unregistering " + paySDODllPath);
                        using (var process = Process.Start("regsvr32", args))
                        {
                            // Process.Start can return null when no new process is started, so the
                            // result is checked before waiting.
                            if (process != null)
                                process.WaitForExit();
                        }
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        // Raised when regsvr32 cannot be started; after the message the loop moves
                        // on to the next DLL.
                        MessageBox.Show("You do not have the necessary privilleges to unregister the Sage Payroll DLLs.\nPlease log in using an acccount that has administrator rights to complete the registration of the Sage Payroll DLL.", Application.ProductName, MessageBoxButtons.OK);
                    }
                }
            }
            catch (ArgumentException e)
            {
                MessageBox.Show("There was an error unregistering the Payroll DLL.\n\n" + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static bool PayrollCompatibleWithESafe(CompanyData companyDetails, List<string> payrollInstallPaths, out bool Error)
        {
            Error = false;
            if ((payrollInstallPaths != null && payrollInstallPaths.Count > 0) && 
                companyDetails != null &&
                File.Exists(String.Format("{0}/Payroll.exe", payrollInstallPaths[0])))
            {
                try
                {
                    var payExeInfo = FileVersionInfo.GetVersionInfo(String.Format("{0}/Payroll.exe", payrollInstallPaths[0]));
                    var sageVersionString = payExeInfo.FileVersion;
                    return sageVersionString == companyDetails.getInstalledSagePayrollVersion();
                }
                catch (FileNotFoundException e)
                {
                    // FileNotFoundException derives from IOException, so its catch has to come
                    // first to get its own message.
                    Error = true;
                    Trace.WriteLine(e.Message);
                    MessageBox.Show(
                        String.Format("Could not find the file {0}/Payroll.exe .\nPlease check that Sage Payroll is installed at this location.", payrollInstallPaths[0]),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (IOException e)
                {
                    Error = true;
                    Trace.WriteLine(e.Message);
                    MessageBox.Show(
                        String.Format("The following error occurred trying to access the file version for Sage Payroll:\n{0}", e.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the full paths of the top-level PaySDO*.dll files. It returns null when the path
        /// is empty, nothing matches, or the folder cannot be read, so callers test for null rather
        /// than an empty array.
        /// </summary>
        public static String[] GetPayrollDllPaths(String payrollInstallPath)
        {
            if (!String.IsNullOrEmpty(payrollInstallPath))
            {
                try
                {
                    // Any DLL whose name starts with PaySDO matches, including ones with "UI" in
                    // the name, which UnregisterPaySDODLL treats separately.
                    var files = Directory.GetFiles(payrollInstallPath, "PaySDO*.dll");
                    if (files != null && files.Length > 0)
                        return files;
                }
                catch (DirectoryNotFoundException e)
                {
                    // Each handled failure shows the same message and falls through to the null
                    // return; other exception types propagate.
                    MessageBox.Show(
                        String.Format("The following error occurred when attempting to find Payroll DLLs.\n\n{0}\n\nPlease contact the Employersafe Helpdesk on 0100 000 0000 for assistance.", e.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (ArgumentException e)
                {
                    MessageBox.Show(
                        String.Format("The following error occurred when attempting to find Payroll DLLs.\n\n{0}\n\nPlease contact the Employersafe Helpdesk on 0100 000 0000 for assistance.", e.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (UnauthorizedAccessException e)
                {
                    MessageBox.Show(
                        String.Format("The following error occurred when attempting to find Payroll DLLs.\n\n{0}\n\nPlease contact the Employersafe Helpdesk on 0100 000 0000 for assistance.", e.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the same scan as GetPayrollDllPaths but returns a count. A result of 0 covers no
        /// matches, an empty path and any handled error.
        /// </summary>
        public static int FindPayrollDlls(String payrollInstallPath)
        {
            if (!String.IsNullOrEmpty(payrollInstallPath))
            {
                Trace.WriteLine("Looking in " + payrollInstallPath + " for Payroll DLLs");
                try
                {
                    var files = Directory.GetFiles(payrollInstallPath, "PaySDO*.dll", SearchOption.TopDirectoryOnly);
                    if (files != null && files.Length > 0)
                    {
                        // The pause happens only when DLLs were found; an empty result returns 0
                        // at once.
                        Thread.Sleep(1500);
                        return files.Length;
                    }
                }
                catch (DirectoryNotFoundException e)
                {
                    MessageBox.Show(
                        String.Format("The following error occurred when attempting to find Payroll DLLs.\n\n{0}\n\nPlease contact the Employersafe Helpdesk on 0100 000 0000 for assistance.", e.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (ArgumentException e)
                {
                    MessageBox.Show(
                        String.Format("The following error occurred when attempting to find Payroll DLLs.\n\n{0}\n\nPlease contact the Employersafe Helpdesk on 0100 000 0000 for assistance.", e.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (UnauthorizedAccessException e)
                {
                    MessageBox.Show(
                        String.Format("The following error occurred when attempting to find Payroll DLLs.\n\n{0}\n\nPlease contact the Employersafe Helpdesk on 0100 000 0000 for assistance.", e.Message),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            return 0;
        }
    }
}
