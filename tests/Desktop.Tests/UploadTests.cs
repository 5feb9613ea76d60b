using System;
using System.IO;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Data transfer with CALRINIX: the client id prompt of the start-up (ClientIdForm) and System→Upload
    /// Information (DataTransferForm) against the data transfer stand-in on the address of the program's setting.
    /// </summary>
    [Collection("desktop")]
    public class UploadTests
    {
        private readonly DesktopDatabase db;

        public UploadTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void ClientIdIsStoredOnlyWhenValid()
        {
            string before = FtpSettingsManagerData.GetClientId(db.Ado);
            try
            {
                using (ClientIdForm form = new ClientIdForm())
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    form.SetManagers(db.Ado);
                    form.Show();
                    TextBox clientId = Screen.Field<TextBox>(form, "clientId");

                    clientId.Text = "1001";
                    Screen.Field<Button>(form, "okButton").PerformClick();
                    Assert.Contains("The client id is not valid. Please check it and try again.", answerer.Texts);
                    Assert.Equal(before, FtpSettingsManagerData.GetClientId(db.Ado));

                    clientId.Text = "5150";
                    Screen.Field<Button>(form, "okButton").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Assert.Equal("5150", FtpSettingsManagerData.GetClientId(db.Ado));
                Assert.True(FtpSettingsManagerData.ClientIdValid(db.Ado));
            }
            finally
            {
                FtpSettingsManagerData manager = new FtpSettingsManagerData();
                manager.setFtpSettingsManagerAdo(db.Ado.getFtpSettingsManagerAdo());
                FtpSettingsData settings = manager.getFtpSettings(0);
                settings.setClientID(before);
                manager.update(settings);
            }
        }

        [Fact]
        public void UploadSendsTheProgramsInformation()
        {
            string data = Path.Combine(Path.GetTempPath(), Screen.Unique("dts-"));
            string clientId = FtpSettingsManagerData.GetClientId(db.Ado);
            using (DataTransferServer.DataTransferServer server = new DataTransferServer.DataTransferServer(new Calrinix.DataTransfer.DataTransferService.Listener().Url, data))
            {
                server.Start();
                using (DataTransferForm form = new DataTransferForm { DataTransferType = DataTransferType.Upload, AdoManager = db.Ado })
                {
                    form.Show();
                    DateTime until = DateTime.Now.AddSeconds(30);
                    while (form.DialogResult == DialogResult.None && DateTime.Now < until)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    Assert.Null(form.TransferException);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                string[] sent = Directory.GetFiles(Path.Combine(data, clientId, "CalrinixDefault"));
                Assert.Single(sent);
                // the versions of the program's files (here the runner is the entry program)
                string program = Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location);
                Assert.Contains(program, File.ReadAllText(sent[0]), StringComparison.OrdinalIgnoreCase);
                Assert.Contains("ended", File.ReadAllText(Path.Combine(data, clientId, "transfers.log")));
            }
            Directory.Delete(data, true);
        }
    }
}
