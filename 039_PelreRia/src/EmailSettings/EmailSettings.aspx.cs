/*
 * Loads, validates, saves and tests the SMTP settings used for outgoing mail. The first request
 * sets up the form and fills it from the stored settings, with the port falling back to 25. Save
 * and Test both run ValidateInput first and report its message through MsgBox. Save writes the
 * entered values through clsEmailSettings, while Test sends one message from the From address to
 * the To address using the entered values without saving them. Errors from either action are shown
 * as the exception message rather than being passed on.
 */
using System;
using System.Net.Mail;
using BusinessRules.EmailSettings;
using Calrinix.Ado;
using Calrinix.Data.Enums;
using Infragistics.WebUI.WebDataInput;
using DataAccess.Common;
using PelreRia.Common.Classes;

namespace PelreRia.EmailSettings
{
	public class EmailSettings : clsBasePage
	{
        protected System.Web.UI.HtmlControls.HtmlForm frmEmailSettings;
        protected TitleLabel titleLabel;
        protected System.Web.UI.WebControls.Label lblSMTPServer;
        protected System.Web.UI.WebControls.TextBox txtSMTPServer;
        protected System.Web.UI.WebControls.Label lblSMTPServerNote;
        protected System.Web.UI.WebControls.Label lblSMTPUsername;
        protected System.Web.UI.WebControls.TextBox txtSMTPUsername;
        protected System.Web.UI.WebControls.Label lblSMTPPassword;
        protected WebTextEdit txtSMTPPassword;
        protected System.Web.UI.WebControls.Label lblSMTPPort;
        protected System.Web.UI.WebControls.TextBox txtSMTPPort;
        protected System.Web.UI.WebControls.Label lblSMTPPortNote;
        protected System.Web.UI.WebControls.Label lblTestInstruction;
        protected WebImageButton btnSave;
        protected System.Web.UI.WebControls.Label lblFrom;
        protected System.Web.UI.WebControls.TextBox txtFrom;
        protected System.Web.UI.WebControls.Label lblTo;
        protected System.Web.UI.WebControls.TextBox txtTo;
        protected WebImageButton btnTest;
        protected ServerControls.MsgBox.MsgBox MsgBox;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Handlers are attached in OnInit so the buttons' postback click events reach them.
            btnSave.Click += SaveClick;
            btnTest.Click += TestClick;
        }

        #region events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Setup and loading happen only on the first request; on postback the boxes keep what
            // was typed, which Save and Test then read.
            if (!Page.IsPostBack)
            {
                ConfigureForm();
                LoadDetail();
            }
        }
        #endregion

        #region methods
        private void ConfigureForm()
        {
            //Added 25/04/08 to Send a resource along with image path
            this.titleLabel.Text = ResourceManager.Messages.MSG.SMTP_SETTINGS;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc." + "&Res=ViewDetails.gif";
         
            // Uses the UniqueID so the form puts focus on the server box when the page opens.
            frmEmailSettings.DefaultFocus = txtSMTPServer.UniqueID;

            WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.SMTP_SETTINGS), true);

            lblSMTPServer.Text = ResourceManager.Messages.MSG.SMTP_SERVER;
            lblSMTPServerNote.Text = "SMTP Server name";
            txtSMTPServer.Columns = 50;
            txtSMTPServer.Rows = 50;
            txtSMTPServer.MaxLength = 50;

            lblSMTPUsername.Text = ResourceManager.Messages.MSG.USERNAME;
            txtSMTPUsername.Columns = 50;
            txtSMTPUsername.MaxLength = 50;

            lblSMTPPassword.Text = ResourceManager.Messages.MSG.PASSWORD;
            txtSMTPPassword.MaxLength = 50;

            // v7.8.5 Changes
            lblSMTPPort.Text = ResourceManager.Messages.MSG.SMTP_PORT;
            lblSMTPPortNote.Text = "SMTP port number (default is 25)";
            txtSMTPPort.Columns = 10;
            txtSMTPPort.Rows = 10;
            txtSMTPPort.MaxLength = 10;

            lblFrom.Text = "From";
            lblTo.Text = "To";
            txtFrom.Columns = 50;
            txtFrom.MaxLength = 50;
            txtTo.Columns = 50;
            txtTo.MaxLength = 50;

            WebImageButtonSetup(btnTest, ResourceManager.Messages.BTN.TEST, ResourceManager.Messages.TOOLTIP.TEST_EMAIL_SETTINGS, true);
            lblTestInstruction.Text = ResourceManager.Messages.MSG.EMAIL_TEST_INSTRUCTION + Environment.NewLine + ResourceManager.Messages.MSG.EMAIL_TEST_RESULT;
        }

        /// <summary>
        /// Sends a single message with subject and body "SMTP Test" using the values on the form,
        /// not the stored ones, so settings can be tried before saving. A non-numeric port makes
        /// Convert.ToInt32 throw, and an empty or malformed From or To makes MailAddress throw;
        /// each is caught below and its message is shown.
        /// </summary>
        private void TestClick(object sender, ButtonEventArgs e)
        {
            if (!ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }
            try
            {
                // v7.8.5 - allow sending using other port apart from 25
               
                SmtpClient client = new SmtpClient();

                client.Host = txtSMTPServer.Text;
                if (txtSMTPPort.Text.Length > 0)
                {
                    client.Port = Convert.ToInt32(txtSMTPPort.Text);
                }

                // Credentials are set only when both username and password are filled; otherwise
                // the client sends without them.
                if (!String.IsNullOrEmpty(txtSMTPPassword.Text) && !String.IsNullOrEmpty(txtSMTPUsername.Text))
                {
                    client.Credentials = new System.Net.NetworkCredential(txtSMTPUsername.Text, txtSMTPPassword.Text);
                }

                MailAddress _from = new MailAddress(txtFrom.Text);
                MailAddress _to = new MailAddress(txtTo.Text);

                MailMessage MyMsg = new MailMessage();
                MyMsg.From = _from;
                MyMsg.To.Add(_to);
                MyMsg.Subject = "SMTP Test";
                MyMsg.Body = "SMTP Test";

                client.Send(MyMsg);

                MsgBox.ShowMessage("Test email sent successfully.");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stops at the first validation failure; otherwise Update saves and reports the outcome
        /// itself.
        /// </summary>
        private void SaveClick(object sender, ButtonEventArgs e)
        {
            if (!ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }
            Update();
        }

        /// <summary>
        /// Copies the four settings into a new clsEmailSettings and persists them. The port is
        /// stored exactly as typed, so an entry of 587 is saved as the string "587".
        /// </summary>
        private void Update()
        {   
            clsEmailSettings clsEmailSettings = new clsEmailSettings();
            clsEmailSettings.SMTPServer = txtSMTPServer.Text;
            clsEmailSettings.SMTPUsername = txtSMTPUsername.Text;
            clsEmailSettings.SMTPPassword = txtSMTPPassword.Text;
            clsEmailSettings.SMTPPort = txtSMTPPort.Text;
            try
            {
                clsEmailSettings.Update();
                MsgBox.ShowMessage("Email settings saved.");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Checks the server, then the port, for empty text and returns false at the first missing
        /// one, leaving its message in _Error_Msg for the caller. From, To, username and password
        /// are not checked here.
        /// </summary>
        private bool ValidateInput()
		{
			_Error_Msg = null;
			if (String.IsNullOrEmpty(txtSMTPServer.Text))
			{
                // The label text names the missing field in the message.
                _Error_Msg = String.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblSMTPServer.Text);;
				return false;
			}
            if (String.IsNullOrEmpty(txtSMTPPort.Text))
            {
                _Error_Msg = String.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblSMTPPort.Text);
                return false;
            }

		    return true;
		}

        private void LoadDetail()
        {
            // IsPersisted tells whether stored settings exist; when they do not, only the port is
            // filled.
            clsEmailSettings clsEmailSettings = new clsEmailSettings(string.Empty);
            if (clsEmailSettings.IsPersisted)
            {
                txtSMTPServer.Text = clsEmailSettings.SMTPServer;
                txtSMTPUsername.Text = clsEmailSettings.SMTPUsername;
                txtSMTPPassword.Text = clsEmailSettings.SMTPPassword;
                // A stored but empty port shows 25, the same default used when nothing is stored.
                if (String.IsNullOrEmpty(clsEmailSettings.SMTPPort))
                {
                    txtSMTPPort.Text = "25"; // default to 25
                }
                else
                {
                    txtSMTPPort.Text = clsEmailSettings.SMTPPort;
                }
                 
                
            }
            else
            {
                // default to 25
                txtSMTPPort.Text = "25";
            }
        }        

        #endregion
	}
}
