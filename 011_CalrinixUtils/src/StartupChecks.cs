using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Calrinix.Utils.Properties;
using Microsoft.Win32;

namespace Calrinix.Utils
{
    public static class StartupChecks
    {
        /// <summary>
        /// Checks primary monitor resolution against minimum required resolution.
        /// </summary>
        /// <param name="minRequiredSize">Minimum required resolution</param>
        /// <param name="formWindowState">Interface for checking and changing the form's window state.</param>
        public static void CheckScreen(Size minRequiredSize, ref FormWindowState formWindowState)
        {
            Size primaryMonitor = SystemInformation.PrimaryMonitorSize;

            bool resolutionTooLow = ( 
                primaryMonitor.Width < minRequiredSize.Width || 
                primaryMonitor.Height < minRequiredSize.Height);

            if (resolutionTooLow)
            {
                // Format arguments are current width, current height, required width, required
                // height, in that order as the resource string expects.
                MessageBox.Show(
                    string.Format(
                        Calrinix.Utils.Properties.Resources.UI_ResolutionTooLow, 
                        primaryMonitor.Width, 
                        primaryMonitor.Height,
                        minRequiredSize.Width,
                        minRequiredSize.Height),
                    Application.ProductName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk);

                formWindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Checks for read-only flag, and with assurance of any write permissions to the database.
        /// </summary>
        /// <param name="databaseFilePath">Full path of database file, .mdb extension optional.</param>
        /// <returns>True if there are write permissions on the database and its path, false if not.</returns>
        public static bool ReadOnlyCheck(string databaseFilePath)
        {
            if (databaseFilePath == null)
            {
                throw new ArgumentNullException(databaseFilePath);
            }

            // The extension is added when absent, so "data" and "data.mdb" check the same file.
            if (!databaseFilePath.EndsWith(".mdb", StringComparison.InvariantCultureIgnoreCase))
            {
                databaseFilePath += ".mdb";
            }

            try
            {
                // Check for read-only file attribute, as this is much more certain than File.OpenWrite
                if ((File.GetAttributes(databaseFilePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    MessageBox.Show(
                        string.Format(Calrinix.Utils.Properties.Resources.UI_PermissionsError_File, 
                            Application.ProductName, 
                            databaseFilePath), 
                        Application.ProductName, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);

                    return false;
                }

                // Next check directory, it may or may not be read-only, go cautious and check that too.
                
                // We attempt to write a file, the filename of which must be random and eerily improbable to already exist in
                // the directory.
                string filename = Guid.NewGuid().ToString();
                string fullPath = Path.Combine(Path.GetDirectoryName(databaseFilePath), string.Format("{0}.tmp", filename));
                
                Trace.WriteLine(fullPath);

                FileInfo fi = new FileInfo(fullPath);
                FileStream fs = fi.Open(FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);
                fs.Close();
                // The one-second pause makes this check slow; it runs on the calling thread.
                System.Threading.Thread.Sleep(1000);

                if (File.Exists(fullPath))
                {
                    Trace.WriteLine("Now deleting the temp file...");
                    File.Delete(fullPath);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception during read-only database check: " + e.Message);

                MessageBox.Show(string.Format(Calrinix.Utils.Properties.Resources.UI_PermissionsError_Directory,
                        Application.ProductName,
                        Path.GetDirectoryName(databaseFilePath)),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                
                return false;           
            }

            return true;
        }

        /// <summary>
        /// Checks whether the program is able to write any files into the provided directory.
        /// </summary>
        /// <param name="directory">User-provided directory path to be checked</param>
        /// <returns>Whether the path is writable by the application</returns>
        public static bool PathWritable(string directory)
        {
            if (string.IsNullOrEmpty(directory))
            {
                throw new ArgumentException("Specified directory was null or empty", directory);
            }

            try
            {
                // A missing directory is turned into an exception so it is traced and reported as
                // not writable like any other failure.
                if (!Directory.Exists(directory))
                {
                    throw new DirectoryNotFoundException(directory + " not found");
                }

                string filename = Guid.NewGuid().ToString();
                string fullPath = Path.Combine(directory, string.Format("{0}.tmp", filename));

                FileInfo fi = new FileInfo(fullPath);
                using (FileStream fs = fi.Open(FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None))
                {
                    fs.Close();
                }

                // The probe file is deleted at once; a failure to delete also makes the result
                // false.
                File.Delete(fullPath);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }

            return true;
        }

        public static string GetInstallLocation(string productKey, string exeName)
        {
            if (string.IsNullOrEmpty(productKey) || string.IsNullOrEmpty(exeName))
            {
                throw new ArgumentException("ProductKey or EXEName not specified.");
            }

            // Paths come from the registry; the location counts only if the directory and the
            // named executable both exist there, otherwise an empty string is returned.
            string installLocation = RegistryHelper.GetProductInstallLocation(productKey);

            if (!string.IsNullOrEmpty(installLocation) &&
                Directory.Exists(installLocation) &&
                File.Exists(Path.Combine(installLocation, exeName)))
            {
                return installLocation;
            }

            return string.Empty;
        }        
    }
}
