using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Calrinix.Utils.ProductUpdate;
using Xunit;

namespace Utils.Tests
{
    // The appSetting ProductUpdateReleasesUrl of this project's config points the check at
    // releases.xml beside this file ("Calrinix Test" offers 2.1.0.0); nothing goes to the network.
    public class ProductUpdateTests
    {
        [Fact]
        public void UpdateChecker_OffersANewerVersionFromTheReleasesFile()
        {
            UpdateDetails details;
            Assert.True(UpdateChecker.IsUpdateAvailable("Calrinix Test", "2.0.5.0", new WebProxy(), "1234", false, out details));

            Assert.Equal("2.1.0.0", details.UpdateVersion);
            Assert.Equal("0123456789abcdef0123456789abcdef", details.UpdateMD5Checksum);
            Assert.Equal(new DateTime(2026, 11, 30), details.UpdateReleaseDate);
            Assert.Equal("http://127.0.0.1/notes/2.1.html", details.UpdateReleaseNotesUrl);
            // only http:// mirrors are offered
            Assert.Equal(new[] { "http://127.0.0.1/calrinix-2.1.0.0.exe" }, details.UpdateDownloadUrls.ToArray());
        }

        [Fact]
        public void UpdateChecker_OffersNothingWhenUpToDateOrProductUnknown()
        {
            UpdateDetails details;
            Assert.False(UpdateChecker.IsUpdateAvailable("Calrinix Test", "2.1.0.0", new WebProxy(), null, false, out details));
            Assert.False(UpdateChecker.IsUpdateAvailable("Calrinix Test", "3.0.0.0", new WebProxy(), null, false, out details));
            Assert.False(UpdateChecker.IsUpdateAvailable("Other Product", "1.0.0.0", new WebProxy(), null, false, out details));
            Assert.Null(details.updateException);
        }

        [Fact]
        public void UpdateChecker_DevBuildVersion0000_IsAlwaysOfferedTheTestUpdate()
        {
            UpdateDetails details;
            Assert.True(UpdateChecker.IsUpdateAvailable("Calrinix Test", "0.0.0.0", new WebProxy(), null, false, out details));
            Assert.Equal("9.9.9.9", details.UpdateVersion);
        }

        [Fact]
        public void UpdateForm_ShowsTheOfferedVersion()
        {
            string shown = null;
            var thread = new Thread(() =>
            {
                using (var form = new UpdateForm())
                {
                    form.updateDetails = new UpdateDetails { UpdateVersion = "2.1.0.0", UpdateReleaseDate = new DateTime(2026, 11, 30) };
                    form.Shown += (s, e) =>
                    {
                        shown = form.Controls.Find("lblNewVersionInfo", true)[0].Text;
                        form.Close();
                    };
                    form.ShowDialog();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000));

            Assert.Contains("v2.1.0.0", shown);
            Assert.Contains("released 30 Nov 2026", shown);
        }
    }
}
