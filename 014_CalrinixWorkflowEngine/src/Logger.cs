using System;
using System.Text;
using System.IO;
using System.Configuration;

namespace Calrinix.WorkflowEngine
{
    /// <summary>
    /// Appends plain-text lines to a single file. Its path is read once, when the class is first
    /// used.
    /// </summary>
    public sealed class Logger
    {
        //File to log message to: the appSetting WorkflowLogFile, else welog.txt in the temp folder
        private static string filePath = ConfigurationManager.AppSettings["WorkflowLogFile"] ?? Path.Combine(Path.GetTempPath(), "welog.txt");
        /// <summary>
        /// Variable to ensure synchronization
        /// </summary>
        private static bool bWriting = false;

        /// <summary>
        /// Logs the Exception message provided to file
        /// </summary>
        /// <param name="ex">Exception to be logged</param>
        public static void Log(Exception ex)
        {
            Log("Error: " + ex.GetType().ToString() + " : " + ex.Message);
        }

        /// <summary>
        /// Logs the message provided to the file
        /// </summary>
        /// <param name="msg">Message to be written</param>
        public static void Log(string msg)
        {
            try
            {
                // Spins while another Log call holds bWriting. The finally block clears the flag
                // even when writing fails.
                do
                {
                } while (bWriting == true);
                bWriting = true;

                StreamWriter sw;
                StringBuilder sb;

                // The first write creates the file with a timestamp header line. The message
                // itself is always appended afterwards.
                if (!File.Exists(filePath))
                {
                    sw = File.CreateText(filePath);

                    sb = new StringBuilder();
                    sb.Append("Log File Created At " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"));
                    sb.Append(Environment.NewLine);
                    
                    sw.Write(sb.ToString());
                    sw.Close();
                }

                sw = File.AppendText(filePath);
              
                sw.Write(msg);
                sw.Write(Environment.NewLine);

                sw.Close();
            }
            catch
            {               
                // Any I/O failure sends the message to Trace instead, so Log does not throw.
                System.Diagnostics.Trace.WriteLine(msg);
            }
            finally
            {
                bWriting = false;
            }
        }

        public static void LogInfo(string infoMsg)
        {
            LogInfo(infoMsg, false);
        }

        /// <summary>
        /// Writes only when bLog is true. The one-argument overload therefore writes nothing.
        /// </summary>
        public static void LogInfo(string infoMsg, bool bLog)
        {
            if (bLog)
            {
                Log("Information: " + infoMsg);
            }
        }
    }
}
