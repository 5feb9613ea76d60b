/*
 * Runs a product-update dialog: it optionally checks for an update, offers it, downloads the
 * installer to a temporary file and launches it. Five state panels are stacked in one group box,
 * and toggling their Visible flags picks the screen. When SelfCheckForUpdates is set, Load starts
 * a BackgroundWorker, which starts a dedicated thread that calls UpdateChecker and leaves its
 * outcome in updateDetails or updateThreadException; the worker's completion handler then chooses
 * the panel. Install starts an asynchronous HTTP request whose callbacks run off the UI thread,
 * write chunks to tempExeFile and raise private events that marshal back through Invoke. The close
 * paths set the shared DownloadCancellationPending flag, which the read callback polls so the
 * download stops at the next chunk.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Calrinix.Utils.ProductUpdate
{
    public partial class UpdateForm : Form
    {
        /// <summary>
        /// Minimum time the checking panel stays up; shorter runs are padded with Sleep. For
        /// example, a check that finishes in 300 ms sleeps another 700 ms.
        /// </summary>
        private const int MinProgressBarDisplayTimeMs = 1000;

        private BackgroundWorker updateWorker = new BackgroundWorker();
        /// <summary>
        /// Static, so it is shared by every instance. It is opened on the first received chunk and
        /// released on completion, cancellation, a read IOException, or disposal of the form.
        /// </summary>
        private static FileStream fs = null;
        private const int BUFFER_SIZE = 1024;
        /// <summary>
        /// Computed once per process when the type initializes, so every form instance in the
        /// process writes to the same file name; the GUID keeps it distinct from other processes.
        /// </summary>
        private static string tempExeFile = Path.Combine(Path.GetTempPath(), "calrinix-" + Guid.NewGuid() + ".exe");

        /// <summary>
        /// Applied to the download request's proxy and passed to the check thread as part of its
        /// start parameter.
        /// </summary>
        private NetworkCredential proxyCreds = null;

        public NetworkCredential ProxyCredentials {
            get { return proxyCreds; }
            set { proxyCreds = value; }
        }

        public string ClientID { get; set; }

        private delegate void DownloadCompleteDelegate(bool Cancelled);
        private event DownloadCompleteDelegate DownloadComplete;
        private delegate void DownloadDataReceivedDelegate(int percentComplete);
        private event DownloadDataReceivedDelegate DownloadDataReceived;
        public delegate void OptionButtonClickedDelegate(Object sender, EventArgs e);
        public event OptionButtonClickedDelegate OptionButtonClicked;

        public delegate void ProxyDetailsRequiredDelegate(Object sender, EventArgs e);
        public event ProxyDetailsRequiredDelegate ProxyDetailsRequired;

        /// <summary>
        /// When false, Load shows the update-available panel straight away, so the caller must
        /// already have set updateDetails.
        /// </summary>
        public bool SelfCheckForUpdates = false;

        /// <summary>
        /// Written by the check thread and read by the UI handlers; null after a check means no
        /// update was found or the check failed.
        /// </summary>
        public UpdateDetails updateDetails = null;

        private Thread updateThread;
        private Exception updateThreadException;
        /// <summary>
        /// Set by the cancel, close and window-close paths on the UI thread and read by
        /// ReadCallBack on a callback thread, which clears it once it has stopped.
        /// </summary>
        private bool DownloadCancellationPending = false;
        /// <summary>
        /// Set just before BeginGetResponse, so the time-remaining estimate also includes the wait
        /// for the response headers.
        /// </summary>
        private DateTime downloadStartTime;
        private delegate void UpdateDownloadProgressDelegate(int percent);                                              
        private UpdateDownloadProgressDelegate updateDownloadProgressDelegate;

        /// <summary>
        /// Fills the {0} placeholders in the title and blurb once with Application.ProductName,
        /// reparents the panels and wires the worker and download events. These events must be
        /// attached before any check or download starts.
        /// </summary>
        public UpdateForm()
        {
            this.InitializeComponent();
            this.Text = Application.ProductName + " Updates";
            this.lblBlurb.Text = string.Format(this.lblBlurb.Text, Application.ProductName);

            this.lblTimeRemaining.Text = "";

            // The designer places the panels directly on the form; moving each one into groupBox1
            // with Fill docking makes them overlay, so only the Visible flags decide what shows.
            if (!this.groupBox1.Controls.Contains(this.pnlCheckUpdate))
                this.groupBox1.Controls.Add(this.pnlCheckUpdate);
            this.pnlCheckUpdate.Dock = DockStyle.Fill;

            if (!this.groupBox1.Controls.Contains(this.pnlUpdateAvailable))
                this.groupBox1.Controls.Add(this.pnlUpdateAvailable);
            this.pnlUpdateAvailable.Dock = DockStyle.Fill;

            if (!this.groupBox1.Controls.Contains(this.pnlDownload))
                this.groupBox1.Controls.Add(this.pnlDownload);
            this.pnlDownload.Dock = DockStyle.Fill;

            if (!this.groupBox1.Controls.Contains(this.pnlError))
                this.groupBox1.Controls.Add(this.pnlError);
            this.pnlError.Dock = DockStyle.Fill;

            if (!this.groupBox1.Controls.Contains(this.pnlNoUpdates))
                this.groupBox1.Controls.Add(this.pnlNoUpdates);
            this.pnlNoUpdates.Dock = DockStyle.Fill;

            updateWorker.DoWork += new DoWorkEventHandler(updateWorker_DoWork);
            updateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(updateWorker_RunWorkerCompleted);

            updateWorker.WorkerSupportsCancellation = true;

            this.DownloadComplete += new DownloadCompleteDelegate(this.UpdateForm_DownloadComplete);
            this.DownloadDataReceived += new DownloadDataReceivedDelegate(this.UpdateForm_DownloadDataReceived);
            updateDownloadProgressDelegate = updateDownloadProgressBar;

            this.Disposed += new EventHandler(this.UpdateForm_Disposed);
        }

        /// <summary>
        /// Releases the static stream if the form is disposed while a download is still writing.
        /// </summary>
        private void UpdateForm_Disposed(Object sender, EventArgs e)
        {
            if (fs != null)
            {
                fs.Dispose();
                fs = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. The estimate scales elapsed time by 100/percent.
        /// For example, 20% after 30 s gives 150 s in total, leaving about 120 s; Minutes is then
        /// 2, so the label reads "2 minutes remaining". Up to 5% the label stays blank.
        /// </summary>
        private void updateDownloadProgressBar(int percent)
        {
            this.downloadProgress.Value = percent;
            this.lblDownloadPercent.Text = percent + "%";
            if (percent > 5)
            {
                TimeSpan timeElapsed = DateTime.Now - this.downloadStartTime;
                // The percent > 5 guard keeps the divisor nonzero. Ticks per percent multiplied by
                // 100 gives the projected total duration.
                long inverse = timeElapsed.Ticks / percent;

                long estimatedTotalTime = inverse * 100;

                TimeSpan estimatedTotalTimeSpan = new TimeSpan(estimatedTotalTime);
                DateTime estimatedCompletionTime = this.downloadStartTime.Add(estimatedTotalTimeSpan);

                TimeSpan timeRemaining = estimatedCompletionTime - DateTime.Now;

                // TimeSpan.Hours excludes whole days. A negative remaining time, reached when the
                // projection has already passed, falls through to the final branch.
                if (timeRemaining.Hours > 0)
                {
                    this.lblTimeRemaining.Text = string.Format("{0:D2}h {1:D2}m remaining", timeRemaining.Hours, timeRemaining.Minutes, timeRemaining.Seconds);
                }
                else if (timeRemaining.Minutes > 1)
                {
                    this.lblTimeRemaining.Text = timeRemaining.Minutes + " minutes remaining";
                }
                else if (timeRemaining.Minutes == 1)
                {
                    this.lblTimeRemaining.Text = "1 minute remaining";
                }
                else if (timeRemaining.Seconds > 30)
                {
                    this.lblTimeRemaining.Text = "Less than 1 minute remaining";
                }
                else if (timeRemaining.Seconds > 15)
                {
                    this.lblTimeRemaining.Text = "Less than 30 seconds remaining";
                }
                else
                {
                    this.lblTimeRemaining.Text = "Less than 15 seconds remaining";
                }
            }
            else
                this.lblTimeRemaining.Text = "";
        }

        /// <summary>
        /// Runs on a worker pool thread. It starts the check thread and polls it every 100 ms so a
        /// CancelAsync from the Cancel button is noticed. The result is true only when
        /// updateDetails exists and carries no exception.
        /// </summary>
        private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            updateThread = new Thread(updateThreadWorker);
            try
            {
                updateThread.IsBackground = true;
                updateThread.Name = "Update thread";
                updateThread.Priority = ThreadPriority.BelowNormal;
                updateThread.Start(new CalrinixUpdateParameters { ProxyAuthenticationCredentials = this.proxyCreds });

                while (updateThread.IsAlive)
                {
                    if (updateWorker.CancellationPending)
                    {
                        // Aborting the check thread lands in its ThreadAbortException handler,
                        // which clears updateDetails. e.Cancel makes the completion handler set
                        // DialogResult.Cancel.
                        updateThread.Abort();
                        e.Cancel = true;
                        return;
                    }

                    System.Threading.Thread.Sleep(100);
                }

                if (updateDetails != null && updateDetails.updateException == null)
                    e.Result = true;
                else
                    e.Result = false;

                stopwatch.Stop();
                // The check thread has already padded its own run to the minimum, so this wait is
                // usually zero.
                if (stopwatch.ElapsedMilliseconds < MinProgressBarDisplayTimeMs)
                    System.Threading.Thread.Sleep(MinProgressBarDisplayTimeMs - (int)stopwatch.ElapsedMilliseconds);
            }
            finally
            {
                updateThread = null;
            }
        }

        /// <summary>
        /// A null argument is accepted and means no proxy credentials; any other type is rejected.
        /// Exceptions are stored in updateThreadException instead of escaping, so the completion
        /// handler can show them on the error panel.
        /// </summary>
        private void updateThreadWorker(Object arg)
        {
            if (arg != null && !(arg is CalrinixUpdateParameters))
            {
                throw new ArgumentException("Supplied argument was not an instance of CalrinixUpdateParameters", "arg");
            }

            NetworkCredential proxyCreds = arg != null ? ((CalrinixUpdateParameters)arg).ProxyAuthenticationCredentials : null;

            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                this.updateDetails = new UpdateDetails();

                // The proxy comes from the registry, while the credentials passed in are written
                // back to the form field that the download later uses.
                IWebProxy proxy = ProxyOptions.GetCredentialsFromRegistry();

                this.proxyCreds = proxyCreds;

                // A false return clears updateDetails but keeps any exception the checker
                // reported. With no exception either, the completion handler shows the no-updates
                // panel.
                if (!UpdateChecker.IsUpdateAvailable(proxy, this.ClientID, true, out updateDetails))
                {
                    if (updateDetails.updateException != null)
                        updateThreadException = updateDetails.updateException;
                    updateDetails = null;
                }

                stopwatch.Stop();
                if (stopwatch.ElapsedMilliseconds < MinProgressBarDisplayTimeMs)
                    System.Threading.Thread.Sleep(MinProgressBarDisplayTimeMs - (int)stopwatch.ElapsedMilliseconds);
            }
            catch (ThreadAbortException)
            {
                updateDetails = null;
            }
            catch (Exception x)
            {
                updateDetails = null;
                updateThreadException = x;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Order matters: cancellation first, then success, then a recorded
        /// exception, and otherwise the no-updates panel. Showing the available panel fires its
        /// VisibleChanged handler, which fills in the version details.
        /// </summary>
        private void updateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                DialogResult = DialogResult.Cancel;
            else if (this.updateDetails != null && e != null && e.Result != null && e.Result is bool && ((bool)e.Result))
            {
                this.pnlCheckUpdate.Visible = false;
                this.pnlUpdateAvailable.Visible = true;
            }
            else if (this.updateThreadException != null)
            {
                this.pnlCheckUpdate.Visible = false;
                this.pnlError.Visible = true;

                string msg = updateThreadException.Message;

                // The exception text is lowercased and matched by substring, and a hint about
                // connectivity is appended for these three messages.
                if ((msg.ToLower().Contains("the remote name could not be resolved") ||
                    msg.ToLower().Contains("the operation has timed out") ||
                    msg.ToLower().Contains("unable to connect to the remote server"))
                    )
                {
                    msg += Environment.NewLine + Environment.NewLine
                        + "Do you have a working internet connection?";
                }
                else if (msg.ToLower().Contains("proxy authentication required"))
                {
                    // With a subscriber, the form hides and the subscriber takes over; DoEvents
                    // lets the hide be processed first. Without a subscriber, the hint depends on
                    // whether a user name was supplied.
                    if (ProxyDetailsRequired == null)
                    {
                        if (proxyCreds == null || (proxyCreds != null && string.IsNullOrEmpty(proxyCreds.UserName)))
                            msg += Environment.NewLine + Environment.NewLine
                                + "Your network has a proxy server for internet access which requires a password.";
                        else
                            msg += Environment.NewLine + Environment.NewLine
                                + "Invalid username/password for your proxy server.";
                    }
                    else
                    {
                        this.Hide();
                        Application.DoEvents();
                        this.ProxyDetailsRequired(sender, e);
                    }
                }

                // The label still holds the designer template with {0}, and this fills it with the
                // message plus any appended hint.
                lblErrorLabel.Text = string.Format(lblErrorLabel.Text, msg);
            }
            else
            {
                this.pnlCheckUpdate.Visible = false;
                this.pnlNoUpdates.Visible = true;
            }
        }

        /// <summary>
        /// Chooses the first visible panel; the worker receives the credentials as its argument,
        /// although DoWork reads the field directly.
        /// </summary>
        private void UpdateForm_Load(object sender, EventArgs e)
        {
            if (SelfCheckForUpdates)
            {
                this.pnlUpdateAvailable.Visible = false;
                this.pnlCheckUpdate.Visible = true;

                updateWorker.RunWorkerAsync(this.proxyCreds);
            }
            else
            {
                this.pnlUpdateAvailable.Visible = true;
                this.pnlCheckUpdate.Visible = false;
            }
        }

        /// <summary>
        /// Opens the release-notes URL through the shell; any failure is reported in a message box
        /// rather than thrown.
        /// </summary>
        private void linkMoreInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (updateDetails != null &&
                !string.IsNullOrEmpty(updateDetails.UpdateReleaseNotesUrl))
            {
                try
                {
                    Process.Start(updateDetails.UpdateReleaseNotesUrl);
                }
                catch (Exception x)
                {
                    MessageBox.Show("Could not show release notes for the following reason:\n\n" + x.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Disabling the button stops repeated requests; the DoWork poll loop notices the
        /// cancellation within about 100 ms.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter("AutoUpdateCancelled", ClientID));
            this.btnCancel.Enabled = false;
            updateWorker.CancelAsync();
        }

        /// <summary>
        /// Runs whenever the panel's visibility changes, but acts only when it becomes visible with
        /// details loaded. The Options button appears only if someone subscribed to
        /// OptionButtonClicked.
        /// </summary>
        private void pnlUpdateAvailable_VisibleChanged(object sender, EventArgs e)
        {
            if (this.pnlUpdateAvailable.Visible == true && updateDetails != null)
            {
                this.btnOptions.Visible = OptionButtonClicked != null;
                this.linkMoreInfo.Enabled = !string.IsNullOrEmpty(updateDetails.UpdateReleaseNotesUrl);
                this.lblNewVersionInfo.Text = Application.ProductName + " v" + updateDetails.UpdateVersion;

                // DateTime.MinValue is treated like a missing date; otherwise the date is shown in
                // "d MMM yyyy" form on a second line.
                if (updateDetails.UpdateReleaseDate.HasValue && updateDetails.UpdateReleaseDate.Value != DateTime.MinValue)
                {
                    this.lblNewVersionInfo.Text += Environment.NewLine + "released " + updateDetails.UpdateReleaseDate.Value.ToString("d MMM yyyy");
                }
            }
        }

        /// <summary>
        /// Switches to the download panel and picks one of UpdateDownloadUrls at random;
        /// Random.Next's upper bound is exclusive, so the index runs from 0 to Count-1.
        /// RespCallback continues the download once the response arrives.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter("AutoUpdateDownloadStarted", ClientID));

            this.btnOptions.Visible = false;
            this.pnlCheckUpdate.Visible = false;
            this.pnlError.Visible = false;
            this.pnlUpdateAvailable.Visible = false;
            this.pnlDownload.Visible = true;

            this.lblDownloading.Text = string.Format(this.lblDownloading.Text, Application.ProductName + " v" + updateDetails.UpdateVersion);

            Random random = new Random();
            int index = random.Next(0, updateDetails.UpdateDownloadUrls.Count);

            string fetchFrom = updateDetails.UpdateDownloadUrls[index];

            System.Console.WriteLine("Fetching " + fetchFrom);

            RequestState requestState = new RequestState();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fetchFrom);

            requestState.request = request;
            // When no credentials were set, the request keeps its default proxy settings.
            if (proxyCreds != null)
                request.Proxy.Credentials = proxyCreds;

            downloadStartTime = DateTime.Now;
            request.BeginGetResponse(new AsyncCallback(RespCallback), requestState);
        }

        /// <summary>
        /// Runs on a callback thread. It obtains the response stream, sizes downloadedData from
        /// ContentLength, which is clamped to 0 when the length is unknown (-1), and starts the
        /// first BUFFER_SIZE read.
        /// </summary>
        private void RespCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                RequestState requestState = (RequestState)asynchronousResult.AsyncState;
                WebRequest request = requestState.request;
                requestState.response = request.EndGetResponse(asynchronousResult);
                Stream responseStream = requestState.response.GetResponseStream();
                requestState.responseStream = responseStream;
                requestState.downloadedData = new byte[Math.Max(requestState.response.ContentLength, 0L)];
                IAsyncResult newAsynchronousResult = responseStream.BeginRead(requestState.bufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), requestState);
            }
            catch (WebException x)
            {
                MessageBox.Show("There was an error when downloading the update. Please try again later.\n\n" + x.Message);
            }
        }

        /// <summary>
        /// Each call finishes one read and starts the next, so only one read is pending at a time.
        /// Cancellation is checked before EndRead. An IOException is reported as a cancelled
        /// download, and a zero-byte read marks the end of the stream, reported as a completed
        /// download.
        /// </summary>
        private void ReadCallBack(IAsyncResult asyncResult)
        {
            RequestState requestState = (RequestState)asyncResult.AsyncState;
            Stream responseStream = requestState.responseStream;
            int read = 0;

            if (DownloadCancellationPending)
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }

                responseStream.Close();
                responseStream.Dispose();
                DownloadCancellationPending = false;

                if (DownloadComplete != null)
                    DownloadComplete(true);
                return;
            }

            try { read = responseStream.EndRead(asyncResult); }
            catch (IOException)
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }

                responseStream.Close();
                responseStream.Dispose();

                if (DownloadComplete != null)
                    DownloadComplete(true);
                return;
            }

            if (read > 0)
            {
                if (fs == null)
                {
                    // The file is created on the first chunk, not when the request starts, so
                    // nothing is written if the response never delivers data.
                    fs = File.OpenWrite(tempExeFile);
                    System.Console.WriteLine("Writing to " + tempExeFile);
                }

                fs.Write(requestState.bufferRead, 0, read);
                if (DownloadDataReceived != null)
                {
                    // Bytes written so far over the declared length. For example, 512,000 of
                    // 2,048,000 bytes gives 25. The 100L keeps the multiplication in long
                    // arithmetic.
                    int percent = (int)((fs.Length * 100L) / requestState.response.ContentLength);
                    DownloadDataReceived(percent);
                }
                IAsyncResult asynchronousResult = responseStream.BeginRead(requestState.bufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), requestState);
            }
            else
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }

                responseStream.Close();
                responseStream.Dispose();

                if (DownloadComplete != null)
                    DownloadComplete(false);
            }
        }

        private void UpdateForm_DownloadDataReceived(int percent)
        {
            // Forwards only increases, and only from a non-UI thread. Invoke blocks the read chain
            // until the bar is updated.
            if (percent > this.downloadProgress.Value && this.InvokeRequired)
            {
                try
                {
                    this.Invoke(this.updateDownloadProgressDelegate, percent);
                }
                catch (ObjectDisposedException)
                {
                    //Thrown when the user pressed cancel, will ignore safely
                }
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread. If the form is already disposed or has no handle,
        /// Invoke throws, and the temp file is deleted instead. On the UI thread, a successful
        /// download is optionally verified, then confirmed with No as the default button.
        /// </summary>
        private void UpdateForm_DownloadComplete(bool DownloadCancelled)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new DownloadCompleteDelegate(this.UpdateForm_DownloadComplete), DownloadCancelled);
                }
                catch (ObjectDisposedException)
                {
                    try { File.Delete(tempExeFile); } catch { }
                }
                catch (InvalidOperationException)
                {
                    try { File.Delete(tempExeFile); } catch { }
                }
                return;
            }

            if (DownloadCancelled == false)
            {
                // The MD5 comparison runs only for a 32-character checksum; any other value skips
                // verification.
                if (!String.IsNullOrEmpty(updateDetails.UpdateMD5Checksum) && updateDetails.UpdateMD5Checksum.Length == 32)
                {
                    if (!FileUtils.MD5Matches(updateDetails.UpdateMD5Checksum, tempExeFile))
                    {
                        MessageBox.Show("The downloaded update appears to have become corrupt during download. Please try again later.\n\n"
                        + "If this issue persists, please contact the CALRINIX Helpdesk on 01632 960000 for assistance.",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
                
                DialogResult updateDialog = MessageBox.Show("Are you sure you want to update "
                    + Application.ProductName + " to version " + updateDetails.UpdateVersion + "?",
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (updateDialog == DialogResult.Yes)
                {
                    try
                    {
                        Process.Start(tempExeFile);
                        try
                        {
                            // Exit runs only after Process.Start has returned without throwing, so
                            // the downloaded installer is already running when the process ends
                            // with code 0.
                            Environment.Exit(0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Could not exit " + Application.ProductName + " for the following reason:\n\n" + ex.Message, this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("Could not launch updater for the following reason: \n\n" + x.Message, this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    try
                    {
                        File.Delete(tempExeFile); //clean up temp file
                    }
                    catch { }
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                try
                {
                    File.Delete(tempExeFile); //clean up temp file
                }
                catch { }
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The form closes at once; the next ReadCallBack sees the flag and raises
        /// DownloadComplete(true), and by then the Invoke there fails and the temp file is deleted.
        /// </summary>
        private void btnCancelDownload_Click(object sender, EventArgs e)
        {
            HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter("AutoUpdateCancelled", ClientID));
            DownloadCancellationPending = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // No heartbeat is sent when closing from the no-updates or error panels.
            if (!this.pnlNoUpdates.Visible && !this.pnlError.Visible)
                HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter("AutoUpdateCancelled", ClientID));

            DownloadCancellationPending = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            // Closing from the title bar or system menu also flags cancellation, so an in-progress
            // download stops at its next chunk.
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
            {
                DownloadCancellationPending = true;
                base.WndProc(ref m);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Forwards the click to the subscriber; the button is shown only when one exists.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            if (OptionButtonClicked != null)
                OptionButtonClicked(sender, e);
        }
    }
}
