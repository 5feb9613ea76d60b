/*
 * Shows a browser alert or yes/no confirm box once the page loads, and turns the confirm answer
 * into server events. A page calls ShowMessage or ShowConfirmation before pre-render. OnPreRender
 * then registers one shared script whose onload handler reads global variables, and Render writes
 * a small script that sets those variables for this request. When a confirm answer posts back,
 * RaisePostBackEvent splits the argument into its three-character prefix and the caller's key,
 * then raises YesChosen or NoChosen.
 */
using System;
using System.Web.UI;
using System.Text;

namespace ServerControls.MsgBox
{
    [ToolboxData("<{0}:MsgBox runat=server></{0}:MsgBox>")]
    public class MsgBox : System.Web.UI.WebControls.WebControl, IPostBackEventHandler
    {
        /// <summary>
        /// Both prefixes are three characters long ("No_" is padded) so every argument splits at
        /// index 3; with key "del42" a Yes answer posts "Yesdel42".
        /// </summary>
        private const string _YES = "Yes";
        private const string _NO = "No_";

        /// <summary>
        /// These are plain fields, not kept in view state, so they hold only what the Show methods
        /// set during the current request.
        /// </summary>
        private string _Message = "";
        private string _PostOKClickUrl = "";
        private string _Key = "";
        private bool _PostBackOnYes;
        private bool _PostBackOnNo;
        private bool _IsConfirmation;

        public delegate void YesChosenHandler(object sender, StrEventArgs key);
        public event YesChosenHandler YesChosen;

        public delegate void NoChosenHandler(object sender, StrEventArgs key);
        public event NoChosenHandler NoChosen;

        public void OnYesChosen(StrEventArgs e)
        {
            if (YesChosen != null)
                YesChosen(new object(), e);
        }

        public void OnNoChosen(StrEventArgs e)
        {
            if (NoChosen != null)
                NoChosen(new object(), e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (DesignMode)
            {
                base.Render(writer);
            }
            else
            {
                string out_string;

                // Type 1 marks a confirmation and type 2 a plain message, matching the
                // MsgBoxTypeMessage==2 test in the registered script.
                if (_IsConfirmation)
                    out_string = "<script>MsgBoxTypeMessage=1; MsgBoxTextMessage=\"" + JsStringEncode(_Message) + "\";</script>";
                else
                {
                    out_string = "<script>MsgBoxTypeMessage=2; MsgBoxTextMessage=\"" + JsStringEncode(_Message) + "\"; ";
                    out_string += "MsgBoxPostDismissalUrl=\"" + JsStringEncode(_PostOKClickUrl) + "\"; ";
                    out_string += "</script>";
                }

                writer.Write(out_string);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The block is registered once per page under one key, so with several MsgBox controls
            // the first to pre-render supplies the Yes/No scripts and the dismissal URL; Show
            // calls must come before this step.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("___MsgBox"))
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "___MsgBox", JavaScriptFunction());
        }

        private string JavaScriptFunction()
        {
            string YesButton = "MsgBoxTextMessage=\"\";";
            string NoButton = "MsgBoxTextMessage=\"\";";

            // Without its postback flag a button only clears the message text.
            if (_PostBackOnYes == true)
                YesButton = this.Page.ClientScript.GetPostBackEventReference(this, _YES + _Key);
            if (_PostBackOnNo == true)
                NoButton = this.Page.ClientScript.GetPostBackEventReference(this, _NO + _Key);

            StringBuilder mb = new StringBuilder();
            mb.Append("<script language=\"javascript\"> \n");
            mb.Append("var MsgBoxTypeMessage; \n");
            mb.Append("var MsgBoxTextMessage; \n");
            mb.Append("var MsgBoxPostDismissalUrl; \n");
            mb.Append("window.onload=function() { MsgBoxShowMessage();} ; \n");
            mb.Append("function MsgBoxShowMessage() { \n");
            mb.Append("if (MsgBoxTextMessage) { \n");
            mb.Append("if (MsgBoxTextMessage != \"\") { \n");
            mb.Append("if (MsgBoxTypeMessage==2) { \n");
            mb.Append("alert(MsgBoxTextMessage); \n");

            // The URL is fixed into the shared script here at pre-render, separately from
            // MsgBoxPostDismissalUrl written by Render.
            if (!string.IsNullOrEmpty(_PostOKClickUrl))
                mb.Append("location.href=\"" + JsStringEncode(_PostOKClickUrl) + "\"; \n");

            mb.Append("} else { \n");
            mb.Append("if (confirm(MsgBoxTextMessage)) { \n");
            mb.Append(YesButton);
            mb.Append("} else { \n");
            mb.Append(NoButton);
            // Clearing the text afterwards stops a later call of MsgBoxShowMessage from showing
            // the box again.
            mb.Append("}} MsgBoxTextMessage=\"\"; \n");
            mb.Append("}}} </script> \n");

            return mb.ToString();
        }

        private static string JsStringEncode(string value)
        {
            if (value == null)
                return "";

            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9')
                    || ch == ' ' || ch == '.' || ch == ',' || ch == '_' || ch == '-' || ch == '/'
                    || ch == ':' || ch == '?' || ch == '=' || ch == '!')
                    sb.Append(ch);
                else
                    sb.Append("\\u").Append(((int)ch).ToString("x4"));
            }
            return sb.ToString();
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            // Text after the three-character prefix is passed back as the key; any other prefix
            // raises nothing.
            switch (eventArgument.Substring(0, 3))
            {
                case _YES:
                    // Raised only when a handler is attached.
                    if (YesChosen != null)
                        YesChosen(this, new StrEventArgs(eventArgument.Substring(3)));
                    break;
                case _NO:
                    if (NoChosen != null)
                        NoChosen(this, new StrEventArgs(eventArgument.Substring(3)));
                    break;
            }
        }

        public void ShowConfirmation(string InMessage, string InKey, bool InPostBackOnYes, bool InPostBackOnNo)
        {
            _Message = InMessage;
            _Key = InKey;
            _PostBackOnNo = InPostBackOnNo;
            _PostBackOnYes = InPostBackOnYes;
            _IsConfirmation = true;
        }

        public void ShowMessage(string InMessage)
        {
            _Message = InMessage;
            _IsConfirmation = false;
        }

        /// <summary>
        /// The one-argument overload leaves any URL from an earlier call in place.
        /// </summary>
        public void ShowMessage(string InMessage, string PostOKClickUrl)
        {
            _Message = InMessage;
            _IsConfirmation = false;
            _PostOKClickUrl = PostOKClickUrl;
        }
    }

    /// <summary>
    /// Carries the key given to ShowConfirmation back to the Yes/No handlers.
    /// </summary>
    public class StrEventArgs : EventArgs
    {
        public string key;

        public StrEventArgs(string InKey)
        {
            this.key = InKey;
        }
    }
}
