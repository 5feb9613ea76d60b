using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Data;
using Infragistics.Win.UltraWinToolbars;

namespace Desktop.Tests
{
    /// <summary>
    /// The program's main window as its constructor builds it after the licence check (which the licence stand-in
    /// always refuses): Main's start-up fields, InitializeComponent, the user's ApplicationData; shown, so Load and
    /// Shown run (the answerer cancels the client id prompt). The working directory is the program's folder, as
    /// start.sh runs it. Closed on Dispose.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly string directory = Environment.CurrentDirectory;
        public readonly CalrinixForm Window;

        private static void Set(object owner, string name, object value)
        {
            typeof(CalrinixForm).GetField(name, Any).SetValue(owner, value);
        }

        public MainWindow(DesktopDatabase db, MessageBoxAnswerer answerer)
        {
            answerer.Answer("ClientIdForm", dialog => dialog.DialogResult = DialogResult.Cancel);
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(CalrinixForm).Assembly.Location);
            Set(null, "ado", db.Ado);
            Set(null, "loginName", "ADMIN");
            Set(null, "companyDetails", CompanyManagerData.CompanySetup(db.Ado));
            ((CompanyManagerData)typeof(CalrinixForm).GetField("companyManager", Any).GetValue(null)).setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());

            Window = (CalrinixForm)FormatterServices.GetUninitializedObject(typeof(CalrinixForm));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(Window, null);
            Set(Window, "ForceClose", false);
            Set(Window, "ShutdownTasksTakenPlace", false);
            Set(Window, "absenceEventManager", new AbsenceEventManagerData());
            Set(Window, "optionManager", new OptionManagerData());
            typeof(CalrinixForm).GetMethod("InitializeComponent", Any).Invoke(Window, null);
            Set(Window, "MaxEmployees", 50);
            Set(Window, "connectionType", (short)0);
            Set(Window, "datasource", "CALRINIX");
            Window.Tag = db.AppData("ADMIN");
            Window.Show();
            Application.DoEvents();
        }

        /// <summary>Clicks the menu item of this key, as the toolbar manager hands it to the window.</summary>
        public void Click(string menu, string key)
        {
            Screen.Call(Window, menu, null, new ToolClickEventArgs(new ButtonTool(key), null));
        }

        public void Dispose()
        {
            if (!Window.IsDisposed)
                Window.Close();
            Environment.CurrentDirectory = directory;
        }
    }
}
