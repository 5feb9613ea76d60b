using System.IO;
using System.Web.UI;
using Xunit;

namespace WebLibraries.Tests
{
    // ServerControls.MsgBox: the script a page gets for an alert or a confirmation.
    public class MsgBoxTests
    {
        private static string Render(ServerControls.MsgBox.MsgBox box)
        {
            StringWriter output = new StringWriter();
            box.RenderControl(new HtmlTextWriter(output));
            return output.ToString();
        }

        [Fact]
        public void MessageRendersAlertScriptWithRedirect()
        {
            ServerControls.MsgBox.MsgBox box = new ServerControls.MsgBox.MsgBox();
            box.ShowMessage("Saved.", "../Common/Dummy.aspx");

            Assert.Equal("<script>MsgBoxTypeMessage=2; MsgBoxTextMessage=\"Saved.\"; MsgBoxPostDismissalUrl=\"../Common/Dummy.aspx\"; </script>", Render(box));
        }

        [Fact]
        public void ConfirmationRendersTypeOneAndEncodesQuotes()
        {
            ServerControls.MsgBox.MsgBox box = new ServerControls.MsgBox.MsgBox();
            box.ShowConfirmation("Delete \"A\"?", "del", true, false);

            Assert.Equal("<script>MsgBoxTypeMessage=1; MsgBoxTextMessage=\"Delete \\u0022A\\u0022?\";</script>", Render(box));
            // the user picks Yes on a page that handles no YesChosen
            ((IPostBackEventHandler)box).RaisePostBackEvent("Yesdel");
        }
    }
}
