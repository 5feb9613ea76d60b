using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.DataTransfer;
using Calrinix.DataTransfer.DataTransferService;

namespace Calrinix.Forms
{
	/// <summary>
	/// Runs one data transfer with CALRINIX in the background and shows its progress. Uploads
	/// (Upload, Employersafe, HSeSafe) send the program's file version information; Downloads and
	/// GRATemplates fetch the stationery packs or the risk assessment templates. The form closes
	/// with OK when the transfer succeeded, otherwise it shows the error and closes with Abort.
	/// </summary>
	public class DataTransferForm : System.Windows.Forms.Form
	{
		private DataTransferType dataTransferType = DataTransferType.Upload;
		private AdoConnectionManager adoManager;
		private BackgroundWorker worker = new BackgroundWorker();
		private Exception transferException = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ProgressBar progressBar;

		public DataTransferForm()
		{
			InitializeComponent();
			worker.WorkerReportsProgress = true;
			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				worker.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.statusLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(12, 12);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(356, 32);
			this.statusLabel.TabIndex = 0;
			this.statusLabel.Text = "Connecting to CALRINIX, please wait...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 50);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(356, 20);
			this.progressBar.TabIndex = 1;
			// 
			// DataTransferForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(380, 84);
			this.ControlBox = false;
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DataTransferForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data Transfer";
			this.Shown += new System.EventHandler(this.DataTransferForm_Shown);
			this.ResumeLayout(false);
		}
		#endregion

		public DataTransferType DataTransferType
		{
			get { return dataTransferType; }
			set { dataTransferType = value; }
		}

		public AdoConnectionManager AdoManager
		{
			get { return adoManager; }
			set { adoManager = value; }
		}

		/// <summary>
		/// The error that stopped the last transfer, null when it succeeded.
		/// </summary>
		public Exception TransferException
		{
			get { return transferException; }
		}

		private void DataTransferForm_Shown(object sender, EventArgs e)
		{
			worker.RunWorkerAsync();
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Exception exception = null;
			using (DataTransferManager manager = new DataTransferManager())
			{
				if (dataTransferType == DataTransferType.Downloads || dataTransferType == DataTransferType.GRATemplates)
				{
					manager.FileDownloaded += delegate(object s, DownloadEventArgs args) { worker.ReportProgress(args.PercentComplete, args.Message); };
					e.Result = manager.AttemptDownload(adoManager, worker, dataTransferType, out exception);
				}
				else
				{
					worker.ReportProgress(0, "Sending information to CALRINIX...");
					e.Result = manager.AttemptSend(adoManager, CalrinixDataTransferType.CalrinixDefault, getUploadXml(), false, out exception);
					worker.ReportProgress(100, "Information sent.");
				}
			}
			transferException = exception;
		}

		/// <summary>
		/// The information uploaded: the version of each of the program's files.
		/// </summary>
		private string getUploadXml()
		{
			string file = Path.GetTempFileName();
			try
			{
				new FileVersionManagerData().exportToXml(file);
				return File.ReadAllText(file);
			}
			finally
			{
				File.Delete(file);
			}
		}

		private void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
			if (e.UserState != null)
			{
				statusLabel.Text = e.UserState.ToString();
			}
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				transferException = e.Error;
			}

			if (e.Error == null && e.Result is bool && (bool)e.Result)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("The data transfer with CALRINIX failed" + (transferException != null ? ":\n\n" + transferException.Message : "."), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.DialogResult = DialogResult.Abort;
			}
		}
	}
}
