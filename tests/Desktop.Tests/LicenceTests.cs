using System.Drawing;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Utils;
using DeployLX.Licensing.v3;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The licence check of the main window: with no licence the window is not made, and Main answers the
    /// refusal with its "No licence available" message; and the screen-size check that follows it.
    /// </summary>
    [Collection("desktop")]
    public class LicenceTests
    {
        private readonly DesktopDatabase db;

        public LicenceTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void MainWindowIsRefusedWithoutLicence()
        {
            // Main has made the program's connection manager before it makes the window
            typeof(CalrinixForm).GetField("ado", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, db.Ado);

            Assert.Throws<NoLicenseException>(() => new CalrinixForm("CALRINIX", 0, "ADMIN"));
        }

        [Fact]
        public void ScreenTooSmallIsToldWithBothResolutions()
        {
            Size screen = SystemInformation.PrimaryMonitorSize;
            FormWindowState state = FormWindowState.Normal;
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                StartupChecks.CheckScreen(new Size(screen.Width + 100, screen.Height + 50), ref state);
                Assert.Equal(string.Format("This program requires a minimum screen resolution of {0} by {1}, but the current resolution of {2} by {3} was detected on the primary monitor.",
                    screen.Width + 100, screen.Height + 50, screen.Width, screen.Height), Assert.Single(answerer.Texts));
            }
            Assert.Equal(FormWindowState.Maximized, state);
        }
    }
}
