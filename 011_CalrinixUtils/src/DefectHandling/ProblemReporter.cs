using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Calrinix.Utils.DefectHandling
{
    /// <summary>
    /// Reports a problem (an exception) to CALRINIX: the report is written to the trace and sent as
    /// the payload of a heartbeat to the defect-handling service. Handled is true when the caller
    /// caught the exception, false when it reached an unhandled-exception handler.
    /// </summary>
    public static class ProblemReporter
    {
        /// <summary>
        /// Reports the problem, then tells the user that it happened and was reported.
        /// </summary>
        public static void ReportProblemGUI(Exception ex, bool handled)
        {
            ReportProblemSilent(ex, handled);

            MessageBox.Show(Application.ProductName + " has encountered a problem, which has been reported to CALRINIX." +
                            Environment.NewLine + Environment.NewLine + ex.Message,
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reports the problem without showing anything to the user.
        /// </summary>
        public static void ReportProblemSilent(Exception ex, bool handled)
        {
            string report = "Product: " + Application.ProductName + " " + Application.ProductVersion + Environment.NewLine +
                            "Machine: " + Environment.MachineName + Environment.NewLine +
                            "Handled: " + (handled ? "yes" : "no") + Environment.NewLine +
                            ex.GetType().FullName + ": " + ExceptionHelpers.GetStackTraceRecursive(ex);

            Trace.WriteLine("Problem reported at " + DateTime.Now + Environment.NewLine + report);

            HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter(HeartbeatConstants.ProblemReported, null, report));
        }
    }
}
