using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Infragistics.Win.Misc;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The program's main window as CalrinixForm's constructor builds it after the licence check (which the DeployLX
    /// stand-in always refuses), used through its menus, toolbar and panes as a user would.
    /// </summary>
    [Collection("desktop")]
    public class MainWindowTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly DesktopDatabase db;

        public MainWindowTests(DesktopDatabase db)
        {
            this.db = db;
        }

        private static void Set(object window, string name, object value)
        {
            typeof(CalrinixForm).GetField(name, Any).SetValue(window, value);
        }

        /// <summary>
        /// Main's start-up steps before the window, then the constructor after Validate: InitializeComponent, the
        /// ApplicationData, the head-count a licence would give. The prompts of Shown (client id, self-service
        /// notice) are jobs of their own and left out.
        /// </summary>
        internal static CalrinixForm Open(DesktopDatabase db)
        {
            Set(null, "ado", db.Ado);
            Set(null, "loginName", "ADMIN");
            Set(null, "companyDetails", CompanyManagerData.CompanySetup(db.Ado));
            CalrinixForm window = (CalrinixForm)FormatterServices.GetUninitializedObject(typeof(CalrinixForm));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(window, null);
            Set(window, "ForceClose", false);
            Set(window, "ShutdownTasksTakenPlace", false);
            Set(window, "absenceEventManager", new AbsenceEventManagerData());
            Set(window, "optionManager", new OptionManagerData());
            typeof(CalrinixForm).GetMethod("InitializeComponent", Any).Invoke(window, null);
            Set(window, "MaxEmployees", 1000);
            Set(window, "connectionType", (short)0);
            Set(window, "datasource", "CALRINIX");
            ((CompanyManagerData)typeof(CalrinixForm).GetField("companyManager", Any).GetValue(null)).setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            window.Tag = db.AppData("ADMIN");
            window.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "CalrinixForm_Shown");
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>The item standing for a tool on the window's menu bar or toolbar.</summary>
        internal static ToolStripItem Item(CalrinixForm window, string key)
        {
            foreach (ToolStrip strip in Screen.Field<Control>(window, "_CalrinixForm_Toolbars_Dock_Area_Top").Controls)
            {
                ToolStripItem[] items = strip.Items.Find(key, true);
                if (items.Length > 0)
                    return items[0];
            }
            throw new ArgumentException("no item " + key);
        }

        [Fact]
        public void HomePageAndSearchPaneShowWhole()
        {
            using (CalrinixForm window = Open(db))
            {
                // the home page fills the window up to the fly-out tabs (the empty docking areas take no room)
                Panel centre = Screen.Field<Panel>(window, "CalrinixForm_Fill_Panel");
                Control tabs = Screen.Field<Control>(window, "_CalrinixFormUnpinnedTabAreaRight");
                Assert.Equal(tabs.Left, centre.Right);
                Assert.True(centre.Left >= 0 && centre.Width > window.ClientSize.Width / 2, centre.Bounds.ToString());
                Assert.True(Screen.Field<Control>(window, "calrinixControl").Visible);

                // toolbar Employee Details flies the search pane out, with its buttons and result columns inside it
                Item(window, "fileOpenItem").PerformClick();
                Application.DoEvents();
                EmployeeSearchControl search = Screen.Field<EmployeeSearchControl>(window, "employeeSearchControl");
                Control pane = Screen.Field<Control>(window, "_CalrinixFormAutoHideControl");
                Assert.True(search.Visible && pane.Visible);
                // between the toolbars and the status bar, beside the tabs
                int top = Screen.Field<Control>(window, "_CalrinixForm_Toolbars_Dock_Area_Top").Bottom;
                int bottom = Screen.Field<Control>(window, "ultraStatusBar").Top;
                Assert.True(pane.Top >= top && pane.Bottom <= bottom && pane.Right <= tabs.Left, pane.Bounds.ToString());
                foreach (string name in new string[] { "printButton", "searchButton", "selectButton", "resultsGrid" })
                {
                    Control part = Screen.Field<Control>(search, name);
                    Assert.True(part.Right <= search.ClientSize.Width && part.Bottom <= search.ClientSize.Height, name + " " + part.Bounds + " in " + search.ClientSize);
                }
            }
        }

        [Fact]
        public void OpeningAnEmployeeEnablesItsTools()
        {
            string surname = Screen.Unique("Toolbar");
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), surname, new DateTime(2024, 5, 6)));
            using (CalrinixForm window = Open(db))
            {
                Assert.False(Item(window, "fileSaveItem").Enabled);

                // toolbar Employee Details, search for the surname, Select
                Item(window, "fileOpenItem").PerformClick();
                EmployeeSearchControl search = Screen.Field<EmployeeSearchControl>(window, "employeeSearchControl");
                Screen.Field<Control>(search, "surname").Text = surname;
                Screen.Field<UltraButton>(search, "searchButton").PerformClick();
                Screen.Field<UltraButton>(search, "selectButton").PerformClick();
                Application.DoEvents();

                Assert.True(Screen.Field<Control>(window, "employeeControl").Visible);
                foreach (string key in new string[] { "employeeItem", "fileSaveItem", "fileDeleteItem", "employeeScreensItem" })
                    Assert.True(Item(window, key).Enabled, key);
                Assert.Equal("Main Details", Item(window, "employeeScreensItem").Text);
            }
        }
    }
}
