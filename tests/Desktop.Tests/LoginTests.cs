using System.Windows.Forms;
using Calrinix.Forms;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The login at start-up (LoginForm over the logins in the database, as Main uses it): the result Main acts on.
    /// </summary>
    [Collection("desktop")]
    public class LoginTests
    {
        private readonly DesktopDatabase db;

        public LoginTests(DesktopDatabase db)
        {
            this.db = db;
        }

        private LoginForm Login(string user, string password)
        {
            LoginForm form = new LoginForm();
            form.setLoginManagerAdo(db.Ado.getLoginManagerAdo());
            form.Show();
            Screen.Field<TextBox>(form, "usernameText").Text = user;
            Screen.Field<TextBox>(form, "passwordText").Text = password;
            Screen.Field<Button>(form, "okButton").PerformClick();
            return form;
        }

        [Fact]
        public void AdminLogsInWithItsPassword()
        {
            using (LoginForm form = Login("admin", "ADMIN"))
            {
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("ADMIN", form.getUsername());
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (LoginForm form = Login("ADMIN", "guess"))
            {
                // Main answers any result but OK and Cancel with its incorrect-login message
                Assert.Equal(DialogResult.Abort, form.DialogResult);
                Assert.Equal(string.Empty, form.getUsername());
            }
        }
    }
}
