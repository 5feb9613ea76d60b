/*
 * Brings every running process with a given name to the foreground through the user32
 * SetForegroundWindow call. An empty name does nothing, and exceptions are written to Trace and
 * not thrown.
 */
#region Using Directives
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
#endregion

namespace Calrinix.Utils
{
    public static class WindowManagement
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public static void BringWindowSafelyToTop(string ProcessName)
        { 
            if (string.IsNullOrEmpty(ProcessName))
            {
                return;
            }

            try
            {
                // GetProcessesByName takes the name without ".exe". Every match is handled, and
                // the bool result of SetForegroundWindow is ignored.
                System.Diagnostics.Process[] pc = System.Diagnostics.Process.GetProcessesByName(ProcessName);
                foreach (System.Diagnostics.Process pros in pc)
                {       
                    IntPtr handle = pros.MainWindowHandle;
                    SetForegroundWindow(handle);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(
                    "Failed to bring instance of " + ProcessName + " into the foreground: " + ex.Message);
            }
        }
    }
}
