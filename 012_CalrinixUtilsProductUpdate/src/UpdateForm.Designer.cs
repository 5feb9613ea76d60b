namespace Calrinix.Utils.ProductUpdate
{
    partial class UpdateForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.lblBlurb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNewVersionInfo = new System.Windows.Forms.Label();
            this.linkMoreInfo = new System.Windows.Forms.LinkLabel();
            this.btnInstall = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlUpdateAvailable = new System.Windows.Forms.Panel();
            this.pnlCheckUpdate = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pnlError = new System.Windows.Forms.Panel();
            this.lblErrorLabel = new System.Windows.Forms.Label();
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.lblDownloadPercent = new System.Windows.Forms.Label();
            this.btnCancelDownload = new System.Windows.Forms.Button();
            this.lblDownloading = new System.Windows.Forms.Label();
            this.downloadProgress = new System.Windows.Forms.ProgressBar();
            this.pnlNoUpdates = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlUpdateAvailable.SuspendLayout();
            this.pnlCheckUpdate.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.pnlDownload.SuspendLayout();
            this.pnlNoUpdates.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBlurb
            // 
            this.lblBlurb.Location = new System.Drawing.Point(3, 5);
            this.lblBlurb.Name = "lblBlurb";
            this.lblBlurb.Size = new System.Drawing.Size(330, 39);
            this.lblBlurb.TabIndex = 0;
            this.lblBlurb.Text = "A newer version of {0} is available. If you wish, you may click the Install button below to download and install the update.";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "New version:";
            // 
            // lblNewVersionInfo
            // 
            this.lblNewVersionInfo.Location = new System.Drawing.Point(90, 53);
            this.lblNewVersionInfo.Name = "lblNewVersionInfo";
            this.lblNewVersionInfo.Size = new System.Drawing.Size(203, 26);
            this.lblNewVersionInfo.TabIndex = 2;
            this.lblNewVersionInfo.Text = "[lblNewVersionInfo]";
            // 
            // linkMoreInfo
            // 
            this.linkMoreInfo.AutoSize = true;
            this.linkMoreInfo.Location = new System.Drawing.Point(90, 92);
            this.linkMoreInfo.Name = "linkMoreInfo";
            this.linkMoreInfo.Size = new System.Drawing.Size(94, 13);
            this.linkMoreInfo.TabIndex = 3;
            this.linkMoreInfo.TabStop = true;
            this.linkMoreInfo.Text = "More information...";
            this.linkMoreInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMoreInfo_LinkClicked);
            // 
            // btnInstall
            // 
            this.btnInstall.Location = new System.Drawing.Point(93, 118);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(75, 23);
            this.btnInstall.TabIndex = 4;
            this.btnInstall.Text = "Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(183, 178);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(75, 23);
            this.btnOptions.TabIndex = 5;
            this.btnOptions.Text = "Options...";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Visible = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(264, 178);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(7, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 168);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // pnlUpdateAvailable
            // 
            this.pnlUpdateAvailable.Controls.Add(this.lblBlurb);
            this.pnlUpdateAvailable.Controls.Add(this.label2);
            this.pnlUpdateAvailable.Controls.Add(this.linkMoreInfo);
            this.pnlUpdateAvailable.Controls.Add(this.lblNewVersionInfo);
            this.pnlUpdateAvailable.Controls.Add(this.btnInstall);
            this.pnlUpdateAvailable.Location = new System.Drawing.Point(26, 209);
            this.pnlUpdateAvailable.Name = "pnlUpdateAvailable";
            this.pnlUpdateAvailable.Size = new System.Drawing.Size(250, 125);
            this.pnlUpdateAvailable.TabIndex = 8;
            this.pnlUpdateAvailable.VisibleChanged += new System.EventHandler(this.pnlUpdateAvailable_VisibleChanged);
            // 
            // pnlCheckUpdate
            // 
            this.pnlCheckUpdate.Controls.Add(this.btnCancel);
            this.pnlCheckUpdate.Controls.Add(this.label1);
            this.pnlCheckUpdate.Controls.Add(this.progressBar1);
            this.pnlCheckUpdate.Location = new System.Drawing.Point(282, 209);
            this.pnlCheckUpdate.Name = "pnlCheckUpdate";
            this.pnlCheckUpdate.Size = new System.Drawing.Size(250, 125);
            this.pnlCheckUpdate.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(22, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Checking for updates...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(22, 45);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(284, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.lblErrorLabel);
            this.pnlError.Location = new System.Drawing.Point(26, 340);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(250, 171);
            this.pnlError.TabIndex = 10;
            this.pnlError.Visible = false;
            // 
            // lblErrorLabel
            // 
            this.lblErrorLabel.Location = new System.Drawing.Point(3, 5);
            this.lblErrorLabel.Name = "lblErrorLabel";
            this.lblErrorLabel.Size = new System.Drawing.Size(330, 144);
            this.lblErrorLabel.TabIndex = 1;
            this.lblErrorLabel.Text = "Could not check for updates for the following reason:\r\n\r\n{0}\r\n\r\nPlease contact the CALRINIX Helpdesk on 01632 960000 if you require assistance.";
            // 
            // pnlDownload
            // 
            this.pnlDownload.Controls.Add(this.lblTimeRemaining);
            this.pnlDownload.Controls.Add(this.lblDownloadPercent);
            this.pnlDownload.Controls.Add(this.btnCancelDownload);
            this.pnlDownload.Controls.Add(this.lblDownloading);
            this.pnlDownload.Controls.Add(this.downloadProgress);
            this.pnlDownload.Location = new System.Drawing.Point(282, 340);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.Size = new System.Drawing.Size(250, 125);
            this.pnlDownload.TabIndex = 11;
            this.pnlDownload.Visible = false;
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.Location = new System.Drawing.Point(19, 80);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(96, 13);
            this.lblTimeRemaining.TabIndex = 9;
            this.lblTimeRemaining.Text = "[lblTimeRemaining]";
            // 
            // lblDownloadPercent
            // 
            this.lblDownloadPercent.AutoSize = true;
            this.lblDownloadPercent.Location = new System.Drawing.Point(283, 51);
            this.lblDownloadPercent.Name = "lblDownloadPercent";
            this.lblDownloadPercent.Size = new System.Drawing.Size(21, 13);
            this.lblDownloadPercent.TabIndex = 6;
            this.lblDownloadPercent.Text = "0%";
            // 
            // btnCancelDownload
            // 
            this.btnCancelDownload.Location = new System.Drawing.Point(22, 106);
            this.btnCancelDownload.Name = "btnCancelDownload";
            this.btnCancelDownload.Size = new System.Drawing.Size(75, 23);
            this.btnCancelDownload.TabIndex = 8;
            this.btnCancelDownload.Text = "Cancel";
            this.btnCancelDownload.UseVisualStyleBackColor = true;
            this.btnCancelDownload.Click += new System.EventHandler(this.btnCancelDownload_Click);
            // 
            // lblDownloading
            // 
            this.lblDownloading.AutoSize = true;
            this.lblDownloading.Location = new System.Drawing.Point(19, 15);
            this.lblDownloading.Name = "lblDownloading";
            this.lblDownloading.Size = new System.Drawing.Size(95, 13);
            this.lblDownloading.TabIndex = 7;
            this.lblDownloading.Text = "Downloading {0}...";
            // 
            // downloadProgress
            // 
            this.downloadProgress.Location = new System.Drawing.Point(22, 45);
            this.downloadProgress.Name = "downloadProgress";
            this.downloadProgress.Size = new System.Drawing.Size(252, 23);
            this.downloadProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.downloadProgress.TabIndex = 6;
            // 
            // pnlNoUpdates
            // 
            this.pnlNoUpdates.Controls.Add(this.label3);
            this.pnlNoUpdates.Location = new System.Drawing.Point(26, 517);
            this.pnlNoUpdates.Name = "pnlNoUpdates";
            this.pnlNoUpdates.Size = new System.Drawing.Size(250, 125);
            this.pnlNoUpdates.TabIndex = 12;
            this.pnlNoUpdates.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(229, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "No updates were found.";
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(727, 691);
            this.Controls.Add(this.pnlNoUpdates);
            this.Controls.Add(this.pnlDownload);
            this.Controls.Add(this.pnlError);
            this.Controls.Add(this.pnlCheckUpdate);
            this.Controls.Add(this.pnlUpdateAvailable);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UpdateForm";
            this.Load += new System.EventHandler(this.UpdateForm_Load);
            this.pnlUpdateAvailable.ResumeLayout(false);
            this.pnlUpdateAvailable.PerformLayout();
            this.pnlCheckUpdate.ResumeLayout(false);
            this.pnlCheckUpdate.PerformLayout();
            this.pnlError.ResumeLayout(false);
            this.pnlDownload.ResumeLayout(false);
            this.pnlDownload.PerformLayout();
            this.pnlNoUpdates.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblBlurb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNewVersionInfo;
        private System.Windows.Forms.LinkLabel linkMoreInfo;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlUpdateAvailable;
        private System.Windows.Forms.Panel pnlCheckUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.Label lblErrorLabel;
        private System.Windows.Forms.Panel pnlDownload;
        private System.Windows.Forms.Button btnCancelDownload;
        private System.Windows.Forms.Label lblDownloading;
        private System.Windows.Forms.ProgressBar downloadProgress;
        private System.Windows.Forms.Label lblDownloadPercent;
        private System.Windows.Forms.Label lblTimeRemaining;
        private System.Windows.Forms.Panel pnlNoUpdates;
        private System.Windows.Forms.Label label3;
    }
}
