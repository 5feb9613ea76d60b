using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Excellence;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The Help menu and the jobs beside it: About, Software Update options, Online Help / Self Service guides,
    /// the Training pane, Employer of Excellence (home tile) and System→Enter New Serial Number.
    /// </summary>
    [Collection("desktop")]
    public class HelpMenuTests
    {
        private readonly DesktopDatabase db;

        public HelpMenuTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void AboutShowsTheProgramAndItsVersion()
        {
            using (AboutForm form = new AboutForm("Employersafe"))
            {
                form.Show();
                Assert.Equal("About Employersafe", form.Text);
                Assert.Equal("Employersafe", Screen.Field<Label>(form, "productLabel").Text);
                Assert.Equal("Version " + Application.ProductVersion, Screen.Field<Label>(form, "versionLabel").Text);
            }
        }

        [Fact]
        public void UpdateCheckChosenIsKeptForTheCompany()
        {
            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            CompanyData company = (CompanyData)companies.getCompanyList()[0];
            int before = company.getAutoUpdateState();
            try
            {
                using (AutoUpdateStateForm form = new AutoUpdateStateForm())
                {
                    form.SetManagers(db.Ado);
                    form.Show();
                    Screen.Field<RadioButton>(form, "prereleaseCheck").Checked = true;
                    Screen.Field<Button>(form, "okButton").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // the start-up runs the update check when the state is above zero
                Assert.Equal((int)AutoUpdateState.PrereleaseCheck, ((CompanyData)companies.getCompanyList()[0]).getAutoUpdateState());
                using (AutoUpdateStateForm form = new AutoUpdateStateForm())
                {
                    form.SetManagers(db.Ado);
                    form.Show();
                    Assert.True(Screen.Field<RadioButton>(form, "prereleaseCheck").Checked);
                }
            }
            finally
            {
                company = (CompanyData)companies.getCompanyList()[0];
                company.setAutoUpdateState(before);
                companies.update(company);
            }
        }

        [Fact]
        public void GuidesAreOpenedFromBesideTheProgram()
        {
            // the main window's Help menu handler, on a window object holding nothing (the menu items use none of it)
            CalrinixForm window = (CalrinixForm)FormatterServices.GetUninitializedObject(typeof(CalrinixForm));
            GC.SuppressFinalize(window);
            string program = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                Screen.Call(window, "processHelpMenu", null, new ToolClickEventArgs(new ButtonTool("helpOnlineHelpItem"), null));
                Screen.Call(window, "processHelpMenu", null, new ToolClickEventArgs(new ButtonTool("helpSelfService"), null));

                // the runner is the program here and has no guides beside it: the program names the files it looked for
                Assert.Equal(2, answerer.Texts.Count);
                Assert.StartsWith("Failed to open " + Path.Combine(program, @"help\EmployersafeHR.pdf") + ".", answerer.Texts[0]);
                Assert.StartsWith("Failed to open " + Path.Combine(program, @"Self Service\CALRINIX Self Service installation instructions.pdf") + ".", answerer.Texts[1]);
            }
        }

        [Fact]
        public void TrainingPaneShowsTheTrainingLink()
        {
            using (Form host = new Form())
            {
                CalrinixTrainingControl training = new CalrinixTrainingControl();
                host.Controls.Add(training);
                host.Show();
                Assert.NotNull(Screen.Field<UltraPictureBox>(training, "ultraPictureBox1").Image);
                Assert.NotNull(Screen.Field<UltraPictureBox>(training, "ultraPictureBox2").Image);
                // the phone numbers picture is the link to the training site
                UltraPictureBox link = Screen.Field<UltraPictureBox>(training, "ultraPictureBox3");
                Assert.NotNull(link.Image);
                Assert.Equal(Cursors.Hand, link.Cursor);
            }
        }

        [Fact]
        public void ExcellenceApplicationIsWrittenAndSent()
        {
            // the registration service as the program finds it with no setting: on this machine
            List<string> received = new List<string>();
            HttpListener service = new HttpListener();
            service.Prefixes.Add("http://127.0.0.1:80/");
            service.Start();
            Thread serving = new Thread(delegate ()
            {
                try
                {
                    while (service.IsListening)
                    {
                        HttpListenerContext context = service.GetContext();
                        string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                        string reply = "";
                        if (context.Request.Url.AbsolutePath == "/ExcellenceService.asmx")
                        {
                            lock (received) received.Add(request);
                            reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                                    "<RegisterForSchemeResponse xmlns=\"http://tempuri.org/\"><RegisterForSchemeResult>true</RegisterForSchemeResult></RegisterForSchemeResponse></soap:Body></soap:Envelope>";
                            context.Response.ContentType = "text/xml; charset=utf-8";
                        }
                        else
                        {
                            context.Response.StatusCode = 404;
                        }
                        byte[] body = Encoding.UTF8.GetBytes(reply);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            });
            serving.IsBackground = true;
            serving.Start();

            // the application is kept beside the program (the runner here)
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml");
            bool madeFolder = !Directory.Exists(folder);
            ExcellenceManagerData excellence = new ExcellenceManagerData();
            try
            {
                Assert.Equal(ExcellenceManagerData.StatusFlag.SignUpRequired, excellence.getStatus());
                string company = Screen.Unique("Mills ");
                using (EmployerOfExcellenceSignUpForm form = new EmployerOfExcellenceSignUpForm())
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    form.setConnectionManager(db.Ado);
                    form.Show();
                    Screen.Field<UltraTextEditor>(form, "contactName").Text = "Robin Hartley";
                    Screen.Field<UltraTextEditor>(form, "company").Text = company;
                    Screen.Field<UltraTextEditor>(form, "phone").Text = "0113 496 0000";
                    Screen.Field<UltraTextEditor>(form, "email").Text = "hr@example.com";
                    Screen.Field<UltraTextEditor>(form, "emailConfirm").Text = "hr@example.com";
                    Screen.Field<UltraCheckEditor>(form, "confirmation").Checked = true;
                    Screen.Field<UltraButton>(form, "applyButton").PerformClick();

                    DateTime until = DateTime.Now.AddSeconds(30);
                    while (form.DialogResult == DialogResult.None && DateTime.Now < until)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    Assert.Contains("Thankyou for your application. It will be processed as soon as possible.", answerer.Texts);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Assert.Equal(ExcellenceManagerData.StatusFlag.Applied, excellence.getStatus());
                Assert.Equal("hr@example.com", excellence.getExcellenceStatus().getEmail());
                // the home tile now opens the status screen
                using (EmployerOfExcellenceForm form = new EmployerOfExcellenceForm())
                {
                    form.setApplicationData(db.AppData("ADMIN"));
                    form.setConnectionManager(db.Ado);
                    form.Show();
                    Assert.Equal("Awaiting acceptance", Screen.Field<Control>(form, "dateAwardedLabel").Text);
                }
                lock (received)
                {
                    Assert.Single(received);
                    Assert.Contains(company, received[0]);
                    Assert.Contains(FtpSettingsManagerData.GetClientId(db.Ado), received[0]);
                }
            }
            finally
            {
                service.Stop();
                service.Close();
                File.Delete(Path.Combine(folder, "Excellence.xml"));
                if (madeFolder && Directory.Exists(folder))
                    Directory.Delete(folder);
            }
        }

        /// <summary>
        /// The program as a new serial number restarts it (calrinix.exe CALRINIX 0, in a domain of its own over
        /// its own settings), with its dialogs answered: ADMIN logs in, a migration wizard offered is cancelled.
        /// </summary>
        public class ProgramRun : MarshalByRefObject
        {
            private MessageBoxAnswerer answerer;

            public void Answer()
            {
                answerer = new MessageBoxAnswerer();
                answerer.Answer("LoginForm", login =>
                {
                    Screen.Field<TextBox>(login, "usernameText").Text = "ADMIN";
                    Screen.Field<TextBox>(login, "passwordText").Text = "ADMIN";
                    Screen.Field<Button>(login, "okButton").PerformClick();
                });
                answerer.Answer("MigrationWizardForm", wizard => wizard.Close());
            }

            public string[] Texts()
            {
                answerer.Dispose();
                return answerer.Texts.ToArray();
            }
        }

        [Fact]
        public void NewSerialNumberMeetsTheLicenceRefusal()
        {
            // Enter New Serial Number clears the licence's serial and restarts the program, whose licence check then
            // asks for one: the stand-in has none to give, so the restarted program refuses with its own message
            string bin = Path.GetDirectoryName(typeof(HelpMenuTests).Assembly.Location);
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "calrinix.exe.config") };
            AppDomain program = AppDomain.CreateDomain("calrinix", null, setup);
            try
            {
                ProgramRun run = (ProgramRun)program.CreateInstanceAndUnwrap(typeof(ProgramRun).Assembly.FullName, typeof(ProgramRun).FullName);
                run.Answer();
                program.ExecuteAssembly(Path.Combine(bin, "calrinix.exe"), new string[] { "CALRINIX", "0" });

                string[] texts = run.Texts();
                Assert.Equal("No licence available. Please contact the Employersafe Helpdesk on 01632 960000 for assistance.", texts[texts.Length - 1]);
            }
            finally
            {
                AppDomain.Unload(program);
            }
        }
    }
}
