using Calrinix;
using DeployLX.Licensing.v3;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The licence check of the main window: with no licence the window is not made, and Main answers the
    /// refusal with its "No licence available" message.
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
    }
}
