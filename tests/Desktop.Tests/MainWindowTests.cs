using System;
using System.Windows.Forms;
using Calrinix;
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
        private readonly DesktopDatabase db;

        public MainWindowTests(DesktopDatabase db)
        {
            this.db = db;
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
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (MainWindow main = new MainWindow(db, answerer))
            {
                CalrinixForm window = main.Window;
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
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            using (MainWindow main = new MainWindow(db, answerer))
            {
                CalrinixForm window = main.Window;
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
