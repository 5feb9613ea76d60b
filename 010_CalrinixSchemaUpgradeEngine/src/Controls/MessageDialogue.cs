using System;
using System.Drawing;
using System.Windows.Forms;
using Calrinix.Data.Enums;
using Calrinix.Utils;

namespace Calrinix.Controls
{
    /// <summary>
    /// A message box with a subject line, an optional negative response button (Yes/No instead
    /// of OK/Cancel if asked) and, when a registry key is given, a "Do not show this message
    /// again" tick box that stores "1" under that key.
    /// It is kept in the schema upgrade engine's assembly (below the desktop parts), so the
    /// engine needs no reference to them and the desktop parts can use it from here.
    /// </summary>
    public class MessageDialogue : Form
    {
        private string message = string.Empty;
        private string messageSubject = string.Empty;
        private CalrinixRegistryKey doNotShowMessageAgainKey = CalrinixRegistryKey.Undefined;
        private bool showYesNoInsteadOfOkCancel = false;
        private bool showNegativeResponseButton = false;

        private Label subjectLabel = new Label();
        private Label messageLabel = new Label();
        private CheckBox doNotShowAgainCheckBox = new CheckBox();
        private Button positiveButton = new Button();
        private Button negativeButton = new Button();

        public MessageDialogue()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(440, 220);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            subjectLabel.Font = new Font(this.Font, FontStyle.Bold);
            subjectLabel.SetBounds(12, 12, 416, 20);
            messageLabel.SetBounds(12, 40, 416, 120);
            doNotShowAgainCheckBox.Text = "Do not show this message again";
            doNotShowAgainCheckBox.SetBounds(12, 186, 250, 20);
            positiveButton.SetBounds(272, 184, 75, 24);
            negativeButton.SetBounds(353, 184, 75, 24);

            this.Controls.AddRange(new Control[] { subjectLabel, messageLabel, doNotShowAgainCheckBox, positiveButton, negativeButton });
            this.AcceptButton = positiveButton;
            this.Load += new EventHandler(MessageDialogue_Load);
            this.FormClosed += new FormClosedEventHandler(MessageDialogue_FormClosed);
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public string MessageSubject
        {
            get { return messageSubject; }
            set { messageSubject = value; }
        }

        public CalrinixRegistryKey DoNotShowMessageAgainKey
        {
            get { return doNotShowMessageAgainKey; }
            set { doNotShowMessageAgainKey = value; }
        }

        public bool ShowYesNoInsteadOfOkCancel
        {
            get { return showYesNoInsteadOfOkCancel; }
            set { showYesNoInsteadOfOkCancel = value; }
        }

        public bool ShowNegativeResponseButton
        {
            get { return showNegativeResponseButton; }
            set { showNegativeResponseButton = value; }
        }

        private void MessageDialogue_Load(object sender, EventArgs e)
        {
            subjectLabel.Text = messageSubject;
            messageLabel.Text = message;

            positiveButton.Text = showYesNoInsteadOfOkCancel ? "Yes" : "OK";
            positiveButton.DialogResult = showYesNoInsteadOfOkCancel ? DialogResult.Yes : DialogResult.OK;
            negativeButton.Text = showYesNoInsteadOfOkCancel ? "No" : "Cancel";
            negativeButton.DialogResult = showYesNoInsteadOfOkCancel ? DialogResult.No : DialogResult.Cancel;
            negativeButton.Visible = showNegativeResponseButton;
            if (showNegativeResponseButton == false)
            {
                positiveButton.Left = negativeButton.Left;
            }

            //
            // Without a registry key to store the choice in, there is nothing to tick
            doNotShowAgainCheckBox.Visible = doNotShowMessageAgainKey != CalrinixRegistryKey.Undefined;
        }

        private void MessageDialogue_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (doNotShowAgainCheckBox.Visible && doNotShowAgainCheckBox.Checked)
            {
                RegistryHelper.SetValue(doNotShowMessageAgainKey, "1");
            }
        }
    }
}
