/*
 * Sends a usage heartbeat to a web service on a separate thread and manages proxy credentials for
 * that service. SendHeartbeatAsync starts a thread running SendHeartbeat, which fills a
 * CalrinixInfo from the caller's HeartbeatParameter and the running application, then calls the
 * HeartbeatListener service through the proxy from ProxyOptions.GetCredentialsFromRegistry.
 * ProxyOptions pings the same service to find out whether the proxy wants authentication, and if
 * so shows ProxyAuthForm no more than once every 14 days, recording the prompt time in the
 * registry. Outcomes and failures are written to Trace, not thrown to the caller.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Calrinix.Utils.HeartbeatSvc;
using System.Net;
using Calrinix.Data.Enums;
using System.ComponentModel;
using Calrinix.Utils.Controls;

namespace Calrinix.Utils
{
    public static class HeartbeatSender
    {
        public static void SendHeartbeatAsync(HeartbeatParameter arg)
        {
            // Defaults to a background thread, so a pending heartbeat does not keep the process
            // alive at exit.
            SendHeartbeatAsync(arg, true);
        }

        public static void SendHeartbeatAsync(HeartbeatParameter arg, bool background)
        {
            try
            {
                // ParameterizedThreadStart hands the argument over as object, which is why
                // SendHeartbeat checks its type and casts it.
                var heartbeatThread = new Thread(new ParameterizedThreadStart(SendHeartbeat));
                heartbeatThread.IsBackground = background;
                heartbeatThread.Start(arg);
            }
            catch (Exception ex)
            {
                // Only failures in creating or starting the thread land here; exceptions raised
                // inside SendHeartbeat happen on the new thread and are not caught by this block.
                Trace.WriteLine("Exception while sending heartbeat at " + DateTime.Now + Environment.NewLine + ex.Message + Environment.NewLine);
            }
        }

        static void SendHeartbeat(object arg)
        {
            // This check runs before the argument is validated, so such builds return without
            // looking at arg.
            if ((Application.ProductVersion ?? "") == "0.0.0.0")
            {
                Trace.WriteLine("Heartbeat not sent - we're a debug build (version is 0.0.0.0)");
                return;
            }

            if ((arg == null) || !(arg is HeartbeatParameter))
                throw new System.ArgumentException("Invalid argument supplied to SendHeartbeat", "arg");

            // Only the exact lowercase string "yes" disables sending; values such as "Yes" or
            // "true" still let the heartbeat go out.
            if (System.Configuration.ConfigurationManager.AppSettings["DisableHeartbeat"] != null &&
                System.Configuration.ConfigurationManager.AppSettings["DisableHeartbeat"] == "yes")
            {
                Trace.WriteLine("Heartbeat NOT sent because config file said not to");
                return;
            }

            Trace.WriteLine("Sending heartbeat");

            Stopwatch sw = Stopwatch.StartNew();
            var p = (HeartbeatParameter)arg;
            try
            {
                var calrinixInfo = new CalrinixInfo();
                calrinixInfo.Action = p.Action;
                calrinixInfo.CompanyName = p.Company;
                calrinixInfo.MachineName = Environment.MachineName;
                calrinixInfo.ProductName = Application.ProductName;
                calrinixInfo.Version = Application.ProductVersion;
                calrinixInfo.SecurityKey = new Guid("{00000000-0000-0000-0000-000000000000}");
                
                string retVal;

                using (var ws = new HeartbeatListener())
                {
                    // Timeout is in milliseconds, so the service call may take up to 15 seconds
                    // before it fails into the catch below.
                    ws.Timeout = 15000;

                    // Proxy support 
                    ws.Proxy = Calrinix.Utils.ProxyOptions.GetCredentialsFromRegistry();

                    // A non-empty Payload selects the payload variant of the call; null or ""
                    // falls back to the plain call.
                    if (!String.IsNullOrEmpty(p.Payload))
                        retVal = ws.RecordHeartbeatWithPayload(calrinixInfo, p.Payload);
                    else
                        retVal = ws.RecordHeartbeat(calrinixInfo);
                }

                // Writes only when the service returned text, so an empty or null reply leaves no
                // trace line.
                Trace.WriteLineIf(!String.IsNullOrEmpty(retVal), "Heartbeat service returned: " + retVal);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception while sending heartbeat at " + 
                                DateTime.Now + 
                                " after " + sw.ElapsedMilliseconds + "ms " + Environment.NewLine + 
                                ex.Message + Environment.NewLine);
            }
            // Runs after the catch as well, so on failure the elapsed time is logged twice.
            Trace.WriteLine("Heartbeat sending took " + sw.ElapsedMilliseconds + "ms");
        }
    }



    public class ProxyOptions
    {
        #region public methods
        /// <summary>
        /// Checks to see if the proxy authentication details are correct, and if not, shows a GUI to the user to collect new ones. (Max interval is 14 days between GUIs).
        /// </summary>
        public static void BeginCheckAutoProxyWithGUI()
        {
            // The check runs on a worker thread with no owner window, so the dialog, if shown,
            // opens without a parent.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerAsync();
        }

        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            CheckAuthProxyWithGUI();
        }
        #endregion

        /// <summary>
        /// Checks to see if the proxy authentication details are correct, and if not, shows a GUI to the user to collect new ones. (Max interval is 14 days between GUIs).
        /// </summary>
        public static void CheckAuthProxyWithGUI()
        {
            CheckAuthProxyWithGUI(null);
        }

        /// <summary>
        /// Checks to see if the proxy authentication details are correct, and if not, shows a GUI to the user to collect new ones. (Max interval is 14 days between GUIs).
        /// </summary>
        public static void CheckAuthProxyWithGUI(IWin32Window owner)
        {
            Trace.WriteLine("ProxyAuth: CheckAuthProxyWithGUI started");

            #region main logic
            // Prompting depends first on a live ping; when the ping succeeds or fails for another
            // reason, nothing is shown and the nag time is left unchanged.
            if (AreNewProxyAuthDetailsRequired())
            {
                string lastProxyAuthNag = RegistryHelper.GetValue(CalrinixRegistryKey.LastProxyAuthNag);
                Trace.WriteLine("ProxyAuth: last nag was " + (lastProxyAuthNag ?? "[null]"));
                
                DateTime dt;
                // Prompts when no nag time is stored, or when it parses and is more than 14 days
                // old; for example, a value from 20 days ago passes, one from 3 days ago does not,
                // and a value that fails to parse never prompts.
                if (String.IsNullOrEmpty(lastProxyAuthNag) ||
                    (DateTime.TryParse(lastProxyAuthNag, out dt) && DateTime.Now - dt > TimeSpan.FromDays(14)))
                {
                    Trace.WriteLine("ProxyAuth: last nag qualifies for a GUI prompt");
                    // update nag time
                    RegistryHelper.SetValue(CalrinixRegistryKey.LastProxyAuthNag, DateTime.Now.ToString());

                    // show GUI
                    ProxyAuthForm part = new ProxyAuthForm() { TopMost = true };
                    if (owner == null)
                    {
                        Trace.WriteLine("ProxyAuth: showing GUI with null owner");
                        part.ShowDialog();
                    }
                    else
                    {
                        Trace.WriteLine("ProxyAuth: showing GUI with non-null owner");
                        part.ShowDialog(owner);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// The ping goes through the same registry-based proxy that heartbeats use, so it tests the
        /// credentials actually stored.
        /// </summary>
        public static bool AreNewProxyAuthDetailsRequired()
        {
            HeartbeatListener hb = new HeartbeatListener();
            hb.Proxy = GetCredentialsFromRegistry();

            try
            {
                Trace.WriteLine("ProxyAuth: sending ping");
                hb.Timeout = 5000;
                hb.Ping();
                Trace.WriteLine("ProxyAuth: ping successful");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ProxyAuth: ping failed: " + ex.Message);
                // Matches on message text, lowercased, so only errors whose message contains
                // "proxy authentication required" count as needing new details.
                if (ex.Message.ToLower().Contains("proxy authentication required"))
                {
                    Trace.WriteLine("ProxyAuth: stating that new proxy auth details ARE required");
                    return true;
                }
                
                Trace.WriteLine("ProxyAuth: stating that new proxy auth details are NOT required");
                return false;
            }

            return false;
        }

        /// <summary>
        /// Gets auth details from HKCU\Software\CALRINIX\ProxyUsername etc if they're present
        /// </summary>
        /// <returns>Auth details parsed in an object, or null</returns>
        public static System.Net.IWebProxy GetCredentialsFromRegistry()
        {
            try
            {
                // The object returned is the one WebRequest.DefaultWebProxy hands out, so the
                // credentials assigned below apply to that shared proxy.
                IWebProxy retVal = WebRequest.DefaultWebProxy;
                //use this proxy object
                if (retVal != null)
                {
                    NetworkCredential networkcred = null;
                    string sProxyEnabled = Calrinix.Utils.RegistryHelper.GetValue(CalrinixRegistryKey.ProxyEnable);
                    // Only the exact string "1" enables credentials; any other value, or a missing
                    // one, leads to null credentials being assigned.
                    if ((sProxyEnabled != null) && (sProxyEnabled.Equals("1")))
                    {
                        networkcred = new NetworkCredential()
                        {
                            UserName = Calrinix.Utils.RegistryHelper.GetValue(CalrinixRegistryKey.ProxyUsername),
                            Password = Calrinix.Utils.RegistryHelper.GetValue(CalrinixRegistryKey.ProxyPassword),
                            Domain = Calrinix.Utils.RegistryHelper.GetValue(CalrinixRegistryKey.ProxyDomain)
                        };

                        // Fix the outstanding issue of Sage(RT) with the proxy Proposal/Contract creation protocol problem (407/ Error !.No allowed)
                        ServicePointManager.Expect100Continue = false;
                    }

                    // When the registry does not enable the proxy, this sets Credentials to null,
                    // clearing any credentials the default proxy held.
                    retVal.Credentials = networkcred;
                    return retVal;
                }
                // Null is returned when no default proxy exists or on any exception, and callers
                // assign it straight to the service's Proxy property.
                return null;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
                return null;
            }
        }
    }

}
