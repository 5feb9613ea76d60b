/*
 * A modal dialog that shows when data was last transferred and lets the user switch transfer on
 * shutdown on or off. It stores both values in FTP settings row 0, which it reads through the
 * connection manager given to SetManager. Load reads that row, creating it if it is missing, and
 * fills the text box and checkbox. OK writes the checkbox back to the row. Transfer Now runs a
 * transfer dialog, and when that dialog ends with OK it saves the current time as the last upload.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Forms;
using Calrinix.Ado;
using Infragistics.Win.Misc;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Utils;

namespace Calrinix.Controls
{
  public class DataTransferSettingsForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Stays null until SetManager is called, and while it is null Load returns early and the
    /// controls keep their designer defaults.
    /// </summary>
    private Calrinix.Ado.AdoConnectionManager ado = null;
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraButton ok;
    private Infragistics.Win.Misc.UltraButton cancel;
    private CalrinixGroupBox calrinixGroupBox1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLastTransfer;
    private UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableAutoTransfer;
    private Infragistics.Win.Misc.UltraButton transferNow;

    public DataTransferSettingsForm()
    {
			InitializeComponent();
		}

    /// <summary>
    /// Must be called before the form is shown, because the Load handler reads the settings through
    /// this manager.
    /// </summary>
    public void SetManager(AdoConnectionManager adoManager)
    {
      ado = adoManager;
    }

    #region private declarations
    /// <summary>
    /// On success this sets DialogResult, which closes the modal dialog; on any exception it only
    /// shows the message, so the dialog stays open and the user can retry or cancel.
    /// </summary>
    private void ok_Click(object sender, System.EventArgs e)
    {
      try
      {
        FtpSettingsManagerData man = new FtpSettingsManagerData();
        man.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());

        // get the base settings
        FtpSettingsData settings = man.getFtpSettings(0L);
        // Only the allow-upload flag is set on the row that was read before it is passed to
        // update.
        settings.setAllowUpload(chkEnableAutoTransfer.Checked);
        man.update(settings);
        this.DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        MessageBox.Show("Error saving settings: " + Environment.NewLine +
          Environment.NewLine + ex.Message +
          Environment.NewLine + Environment.NewLine +
          "Please contact the CALRINIX Helpdesk on 01632 960000 for assistance.", "", MessageBoxButtons.OK);
      }
		}

    /// <summary>
    /// Closes the modal dialog without writing anything.
    /// </summary>
    private void cancel_Click(object sender, System.EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    private void DataTransferSettingsForm_Shown(object sender, EventArgs e)
    {
      
    }

    /// <summary>
    /// The fallback to FtpSetup guarantees a settings object before the getters run, so a fresh
    /// database still shows a value instead of failing.
    /// </summary>
    private void DataTransferSettingsForm_Load(object sender, EventArgs e)
    {
      if (ado == null)
      {
        return;
      }

      FtpSettingsManagerData man = new FtpSettingsManagerData();
      man.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());

      // get the base settings
      FtpSettingsData settings = man.getFtpSettings(0L);

      // if there is no settings row, create one
      if (settings == null)
      {
        settings = FtpSettingsManagerData.FtpSetup(ado);
      }

      // display the last upload settings
      DateTime lastTransfer = settings.getLastUpload();

      // A last-upload value that was never set is shown as "none" by this helper.
      SetLastTransferTextbox(lastTransfer);

      // display the auto transfer setting
      chkEnableAutoTransfer.Checked = settings.getAllowUpload();
    }

    /// <summary>
    /// Answering anything but Yes returns before any transfer, and the last-upload time is saved
    /// only when the transfer dialog itself returns OK.
    /// </summary>
    private void transferNow_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Are you sure you wish to transfer data with CALRINIX now?", string.Empty,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
        return;
      }

      // The transfer type comes from the application's product name: two exact names map to
      // Employersafe and HSeSafe, and any other name gives Undetermined.
      DataTransferForm frm = new DataTransferForm
      {
        DataTransferType = Application.ProductName == "CALRINIX Employersafe"  
          ? Data.Enums.DataTransferType.Employersafe  
          : Application.ProductName == "CALRINIX Health and Safety"  
            ? Data.Enums.DataTransferType.HSeSafe
            : Data.Enums.DataTransferType.Undetermined,
        AdoManager = this.ado
      };
      
      if (frm.ShowDialog(this) == DialogResult.OK)
      {
        FtpSettingsManagerData man = new FtpSettingsManagerData();
        man.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());

        // get the base settings
        FtpSettingsData settings = man.getFtpSettings(0L);

        // if there is no settings row, create one
        if (settings == null)
        {
          // The row is fetched again after the transfer dialog closes, and created if it is still
          // missing.
          settings = FtpSettingsManagerData.FtpSetup(ado);
        }

        // update the last transfer setting and save it
        DateTime transferTime = DateTime.Now;

        // The stamp is local time taken when the transfer dialog returns, not when the transfer
        // began.
        settings.setLastUpload(transferTime);
        man.update(settings);

        // display the last upload settings
        SetLastTransferTextbox(transferTime);
      }
    }

    /// <summary>
    /// Both DateTime.MinValue and the MSAccessMinValue extension's result are treated as never
    /// transferred; any other value is shown as day/month/year and 24-hour hour:minute.
    /// </summary>
    private void SetLastTransferTextbox( DateTime dt )
    {
      if (dt == DateTime.MinValue || dt == default(DateTime).MSAccessMinValue())
      {
        txtLastTransfer.Text = "none";
      }
      else
      {
        txtLastTransfer.Text = string.Format("{0:dd/MM/yyyy HH:mm}", dt);
      }
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components can be null when no designer component needed a container.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.ok = new Infragistics.Win.Misc.UltraButton();
      this.cancel = new Infragistics.Win.Misc.UltraButton();
      this.calrinixGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
      this.chkEnableAutoTransfer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.txtLastTransfer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.transferNow = new Infragistics.Win.Misc.UltraButton();
      ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).BeginInit();
      this.calrinixGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtLastTransfer)).BeginInit();
      this.SuspendLayout();
      // 
      // ok
      // 
      this.ok.Location = new System.Drawing.Point(92, 162);
      this.ok.Name = "ok";
      this.ok.Size = new System.Drawing.Size(75, 23);
      this.ok.TabIndex = 0;
      this.ok.Text = "OK";
      this.ok.Click += new System.EventHandler(this.ok_Click);
      // 
      // cancel
      // 
      this.cancel.Location = new System.Drawing.Point(173, 162);
      this.cancel.Name = "cancel";
      this.cancel.Size = new System.Drawing.Size(75, 23);
      this.cancel.TabIndex = 1;
      this.cancel.Text = "Cancel";
      this.cancel.Click += new System.EventHandler(this.cancel_Click);
      // 
      // calrinixGroupBox1
      // 
      appearance1.FontData.BoldAsString = "True";
      this.calrinixGroupBox1.Appearance = appearance1;
      this.calrinixGroupBox1.BackColor = System.Drawing.Color.Transparent;
      appearance2.BorderColor = System.Drawing.Color.SteelBlue;
      this.calrinixGroupBox1.ContentAreaAppearance = appearance2;
      this.calrinixGroupBox1.Controls.Add(this.transferNow);
      this.calrinixGroupBox1.Controls.Add(this.chkEnableAutoTransfer);
      this.calrinixGroupBox1.Controls.Add(this.ultraLabel1);
      this.calrinixGroupBox1.Controls.Add(this.txtLastTransfer);
      this.calrinixGroupBox1.Location = new System.Drawing.Point(13, 13);
      this.calrinixGroupBox1.Name = "calrinixGroupBox1";
      this.calrinixGroupBox1.Size = new System.Drawing.Size(316, 138);
      this.calrinixGroupBox1.TabIndex = 2;
      this.calrinixGroupBox1.Text = "Data Transfer Settings";
      // 
      // chkEnableAutoTransfer
      // 
      this.chkEnableAutoTransfer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkEnableAutoTransfer.Location = new System.Drawing.Point(18, 58);
      this.chkEnableAutoTransfer.Name = "chkEnableAutoTransfer";
      this.chkEnableAutoTransfer.Size = new System.Drawing.Size(169, 20);
      this.chkEnableAutoTransfer.TabIndex = 2;
      this.chkEnableAutoTransfer.Text = "Enable transfer on shutdown";
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(18, 35);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(100, 13);
      this.ultraLabel1.TabIndex = 1;
      this.ultraLabel1.Text = "Last transfer";
      // 
      // txtLastTransfer
      // 
      this.txtLastTransfer.Location = new System.Drawing.Point(174, 31);
      this.txtLastTransfer.Name = "txtLastTransfer";
      this.txtLastTransfer.ReadOnly = true;
      this.txtLastTransfer.Size = new System.Drawing.Size(109, 21);
      this.txtLastTransfer.TabIndex = 0;
      // 
      // transferNow
      // 
      this.transferNow.Location = new System.Drawing.Point(113, 94);
      this.transferNow.Name = "transferNow";
      this.transferNow.Size = new System.Drawing.Size(91, 23);
      this.transferNow.TabIndex = 3;
      this.transferNow.Text = "Transfer Now";
      this.transferNow.Click += new System.EventHandler(this.transferNow_Click);
      // 
      // DataTransferSettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
      this.ClientSize = new System.Drawing.Size(341, 197);
      this.Controls.Add(this.calrinixGroupBox1);
      this.Controls.Add(this.cancel);
      this.Controls.Add(this.ok);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DataTransferSettingsForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Data Transfer Settings";
      this.Load += new System.EventHandler(this.DataTransferSettingsForm_Load);
      this.Shown += new System.EventHandler(this.DataTransferSettingsForm_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).EndInit();
      this.calrinixGroupBox1.ResumeLayout(false);
      this.calrinixGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtLastTransfer)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
