using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Reports;
using Calrinix.Printing;
using Calrinix.QueryTool;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// A printer for the print preview, as the users' machines have one (Mono previews only for a valid printer): the
    /// run's (CUPS_SERVER set) or a print server of its own (cupsd, package cups-daemon) with one queue that prints
    /// to nothing. The print client reads CUPS_SERVER once per thread, so the tests preview on a thread of their own.
    /// </summary>
    public class PrintServer : IDisposable
    {
        private const string Ppd = "*PPD-Adobe: \"4.3\"\n*FormatVersion: \"4.3\"\n*FileVersion: \"1.0\"\n*LanguageVersion: English\n" +
            "*LanguageEncoding: ISOLatin1\n*PCFileName: \"CALRINIX.PPD\"\n*Manufacturer: \"Generic\"\n*Product: \"(Generic)\"\n" +
            "*ModelName: \"Generic PostScript\"\n*ShortNickName: \"Generic PostScript\"\n*NickName: \"Generic PostScript\"\n" +
            "*PSVersion: \"(3010.000) 0\"\n*LanguageLevel: \"3\"\n*ColorDevice: False\n*DefaultColorSpace: Gray\n*FileSystem: False\n" +
            "*Throughput: \"1\"\n*LandscapeOrientation: Plus90\n*TTRasterizer: Type42\n" +
            "*OpenUI *PageSize: PickOne\n*OrderDependency: 10 AnySetup *PageSize\n*DefaultPageSize: A4\n" +
            "*PageSize A4/A4: \"<</PageSize[595 842]>>setpagedevice\"\n*CloseUI: *PageSize\n" +
            "*OpenUI *PageRegion: PickOne\n*OrderDependency: 10 AnySetup *PageRegion\n*DefaultPageRegion: A4\n" +
            "*PageRegion A4/A4: \"<</PageSize[595 842]>>setpagedevice\"\n*CloseUI: *PageRegion\n" +
            "*DefaultImageableArea: A4\n*ImageableArea A4/A4: \"18 18 577 824\"\n*DefaultPaperDimension: A4\n*PaperDimension A4/A4: \"595 842\"\n";

        private readonly string folder;
        private readonly Process cupsd;

        public PrintServer()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("CUPS_SERVER")))
                return;
            // kept short: the server's socket path has a length limit
            folder = Path.Combine(Path.GetTempPath(), "cps-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string socket = Path.Combine(folder, "cups.sock");
            Directory.CreateDirectory(Path.Combine(folder, "ppd"));
            File.WriteAllText(Path.Combine(folder, "cupsd.conf"), "Listen " + socket + "\nBrowsing No\n<Location />\n  Order allow,deny\n  Allow all\n</Location>\n");
            File.WriteAllText(Path.Combine(folder, "cups-files.conf"), "ServerRoot " + folder + "\nRequestRoot " + folder + "\nCacheDir " + folder +
                "\nStateDir " + folder + "\nErrorLog " + folder + "/error_log\nAccessLog /dev/null\nPageLog /dev/null\nFileDevice Yes\n");
            File.WriteAllText(Path.Combine(folder, "printers.conf"), "<DefaultPrinter Calrinix>\nDeviceURI file:///dev/null\nState Idle\nAccepting Yes\n</DefaultPrinter>\n");
            File.WriteAllText(Path.Combine(folder, "ppd", "Calrinix.ppd"), Ppd);
            // the printer takes PostScript as it is (the server has no filters)
            File.WriteAllText(Path.Combine(folder, "mime.convs"), "application/postscript application/vnd.cups-postscript 0 -\n");

            ProcessStartInfo info = new ProcessStartInfo("/usr/sbin/cupsd", "-f -c " + folder + "/cupsd.conf -s " + folder + "/cups-files.conf");
            info.UseShellExecute = false;
            cupsd = Process.Start(info);
            for (int i = 0; i < 100 && !File.Exists(socket); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("CUPS_SERVER", socket);
        }

        /// <summary>Runs the action on a new thread of its own (as a UI thread) and hands back what it throws.</summary>
        public void Run(Action action)
        {
            Exception thrown = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { thrown = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (thrown != null)
                throw new AggregateException(thrown);
        }

        [DllImport("libcups.so.2")]
        private static extern int cupsGetJobs(out IntPtr jobs, string name, int myjobs, int whichjobs);

        /// <summary>How many jobs the print server holds, done or not (call it on a thread of Run).</summary>
        public static int Jobs()
        {
            IntPtr jobs;
            return cupsGetJobs(out jobs, null, 0, -1);
        }

        public void Dispose()
        {
            if (cupsd == null)
                return;
            cupsd.Kill();
            cupsd.WaitForExit();
            Environment.SetEnvironmentVariable("CUPS_SERVER", null);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }

    /// <summary>A report's Print button and the query tool's Print: the print or page setup dialog, then the print preview of the pages.</summary>
    [Collection("desktop")]
    public class PrintTests : IClassFixture<PrintServer>
    {
        private readonly DesktopDatabase db;
        private readonly PrintServer printer;

        public PrintTests(DesktopDatabase db, PrintServer printer)
        {
            this.db = db;
            this.printer = printer;
        }

        [Fact]
        public void PrintPreviewShowsEveryRowOfTheReportOverItsPages()
        {
            // more starters than one page holds
            for (int i = 0; i < 45; i++)
                Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), Screen.Unique("Pickles"), new DateTime(1987, 3, 2)));

            List<int> rowsOnPage = new List<int>();
            int pagePixels = 0;
            int rowCount = 0;
            printer.Run(() =>
            {
                using (ReportsNewStarterForm report = new ReportsNewStarterForm())
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    report.setApplicationData(db.AppData("ADMIN"));
                    report.setConnectionManager(db.Ado);
                    report.Show();
                    Screen.Field<UltraCalendarCombo>(report, "startDate").Value = new DateTime(1987, 3, 1);
                    Screen.Field<UltraCalendarCombo>(report, "endDate").Value = new DateTime(1987, 3, 31);
                    rowCount = Screen.Field<CalrinixUltraGrid>(report, "dataGrid").getRowCount();

                    // each page the preview renders: the grid rows it printed on it
                    CalrinixPrinting printing = Screen.Field<CalrinixPrinting>(report, "calrinixPrinting");
                    UltraPrintDocument document = Screen.Field<UltraPrintDocument>(report, "ultraPrintDocument");
                    int printed = 0;
                    bool rendered = false;
                    document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                    {
                        rowsOnPage.Add(printing.startRow - printed);
                        printed = printing.startRow;
                    };
                    document.EndPrint += delegate { rendered = true; };

                    // the print dialog's OK clicked, the preview closed once it shows its pages
                    answerer.Answer("DialogForm", dialog => ((Button)dialog.AcceptButton).PerformClick());
                    answerer.Answer("UltraPrintPreviewDialog", dialog =>
                    {
                        if (!rendered)
                            return;
                        PrintPreviewControl preview = ((PrintPreviewDialog)dialog).PrintPreviewControl;
                        using (Bitmap shown = new Bitmap(preview.Width, preview.Height))
                        {
                            preview.DrawToBitmap(shown, new Rectangle(Point.Empty, shown.Size));
                            for (int x = 0; x < shown.Width; x += 4)
                                for (int y = 0; y < shown.Height; y += 4)
                                    if (shown.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                                        pagePixels++;
                        }
                        dialog.Close();
                    });
                    Screen.Call(report, "printButton_Click", null, EventArgs.Empty);
                    report.Close();
                }
            });

            Assert.True(rowCount >= 45);
            Assert.True(pagePixels > 100, "page pixels in the preview: " + pagePixels);
            Assert.True(rowsOnPage.Count > 1, "pages: " + rowsOnPage.Count);
            Assert.DoesNotContain(0, rowsOnPage);
            int total = 0;
            foreach (int rows in rowsOnPage)
                total += rows;
            Assert.Equal(rowCount, total);
        }

        [Fact]
        public void GridWithAnEmptyTickBoxPrints()
        {
            using (Form form = new Form())
            {
                CalrinixUltraGrid grid = new CalrinixUltraGrid();
                form.Controls.Add(grid);
                grid.addColumn("Name", "System.String");
                grid.addColumn("Done", "System.Boolean");
                grid.addRow(new object[] { "Hartley", DBNull.Value });
                form.Show();

                CalrinixPrinting printing = new CalrinixPrinting();
                printing.columnType = new Type[] { typeof(string), typeof(bool) };
                Rectangle page = new Rectangle(50, 50, 700, 1000);
                using (Bitmap paper = new Bitmap(800, 1100))
                using (Graphics g = Graphics.FromImage(paper))
                {
                    printing.getColumnPositions(grid, page);
                    Assert.True(printing.printGrid(grid, page, g) > 0);
                }
            }
        }

        [Fact]
        public void PreviewsPrintButtonSendsTheReportToThePrinter()
        {
            int before = 0, after = 0;
            string file = Path.Combine(Path.GetTempPath(), Screen.Unique("job") + ".ps");
            printer.Run(() =>
            {
                using (ReportsAbsenceSummaryForm report = new ReportsAbsenceSummaryForm())
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    report.setApplicationData(db.AppData("ADMIN"));
                    report.setConnectionManager(db.Ado);
                    report.Show();
                    before = PrintServer.Jobs();
                    // the print dialog's OK, then the preview's Print (the first button of its toolbar), the job's
                    // PostScript kept in a file as well
                    answerer.Answer("DialogForm", dialog => ((Button)dialog.AcceptButton).PerformClick());
                    answerer.Answer("UltraPrintPreviewDialog", dialog =>
                    {
                        ((PrintPreviewDialog)dialog).Document.PrinterSettings.PrintToFile = true;
                        ((PrintPreviewDialog)dialog).Document.PrinterSettings.PrintFileName = file;
                        ToolBar toolbar = (ToolBar)dialog.Controls[0];
                        Screen.Call(toolbar, "OnButtonClick", new ToolBarButtonClickEventArgs(toolbar.Buttons[0]));
                        dialog.Close();
                    });
                    Screen.Call(report, "printButton_Click", null, EventArgs.Empty);
                    after = PrintServer.Jobs();
                    report.Close();
                }
            });
            Assert.Equal(before + 1, after);

            // the paper carries the page as the preview draws it, a picture of the A4 page's 827 x 1169 hundredths of
            // an inch, and no text of Mono's PostScript pages, which set it in points among lines set in hundredths
            string page = File.ReadAllText(file);
            File.Delete(file);
            Assert.Matches(@"/Width 827\s+/Height 1169", page);
            Assert.DoesNotMatch(new Regex(@"^\S.* Tm$", RegexOptions.Multiline), page);
        }

        [Fact]
        public void QueryToolsPrintSendsTheResultsToThePrinter()
        {
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), Screen.Unique("Query"), new DateTime(2001, 5, 1)));
            int before = 0, after = 0;
            printer.Run(() =>
            {
                // the query tool's data source, as its start sets it
                SAController controller = (SAController)typeof(Main).Assembly.GetType("Calrinix.QueryTool.Program").GetField("saController").GetValue(null);
                controller.DSNStr = "CALRINIX";
                controller.setConnStr();
                using (Main form = new Main())
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    form.Show();
                    Screen.Call(form, "addNodeToQuery", Screen.Field<UltraTree>(form, "fieldsTree").GetNodeByKey("EMPLOYEE.SURNAME"));
                    UltraToolbarsManager toolbars = Screen.Field<UltraToolbarsManager>(form, "ultraToolbarsManagerMenu");
                    Screen.Call(toolbars.Tools["Search"], "OnToolClick");
                    before = PrintServer.Jobs();
                    // the page setup's OK, then the preview's Print
                    answerer.Answer("DialogForm", dialog => ((Button)dialog.AcceptButton).PerformClick());
                    answerer.Answer("UltraPrintPreviewDialog", dialog =>
                    {
                        ToolBar toolbar = (ToolBar)dialog.Controls[0];
                        Screen.Call(toolbar, "OnButtonClick", new ToolBarButtonClickEventArgs(toolbar.Buttons[0]));
                        dialog.Close();
                    });
                    Screen.Call(toolbars.Tools["Print"], "OnToolClick");
                    after = PrintServer.Jobs();
                }
            });
            Assert.Equal(before + 1, after);
        }

        [Fact]
        public void LandscapeReportPreviewsOnALandscapePage()
        {
            Size page = Size.Empty;
            printer.Run(() =>
            {
                using (ReportsBradfordFactorForm report = new ReportsBradfordFactorForm())
                {
                    report.setApplicationData(db.AppData("ADMIN"));
                    report.setConnectionManager(db.Ado);
                    report.Show();
                    UltraPrintDocument document = Screen.Field<UltraPrintDocument>(report, "ultraPrintDocument");
                    PreviewPrintController preview = new PreviewPrintController();
                    document.PrintController = preview;
                    document.Print();
                    page = preview.GetPreviewPageInfo()[0].Image.Size;
                    report.Close();
                }
            });
            Assert.True(page.Width > page.Height, "page image: " + page);
        }

        [Fact]
        public void ExportedPageShowsTheReportsChart()
        {
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Sutcliffe"), new DateTime(1998, 1, 5)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            AttendanceTests.RecordAbsence(db, employees.getEmployee(employeeID).getID(), new DateTime(1998, 6, 1));
            OptionPropertiesManagerData properties = new OptionPropertiesManagerData();
            properties.setOptionPropertiesManagerAdo(db.Ado.getOptionPropertiesManagerAdo());
            Color colour = Color.FromArgb(properties.getPropertiesForOption(14).getPlannerColour());   // Medical Appointment

            string file = Path.Combine(Path.GetTempPath(), Screen.Unique("page") + ".png");
            printer.Run(() =>
            {
                using (ReportsAbsenceSummaryForm report = new ReportsAbsenceSummaryForm())
                {
                    report.setApplicationData(db.AppData("ADMIN"));
                    report.setConnectionManager(db.Ado);
                    report.Show();
                    Screen.Field<UltraCalendarCombo>(report, "startDate").Value = new DateTime(1998, 6, 1);
                    Screen.Field<UltraCalendarCombo>(report, "endDate").Value = new DateTime(1998, 6, 30);
                    // the first page as Export writes it as a picture
                    UltraPrintDocument document = Screen.Field<UltraPrintDocument>(report, "ultraPrintDocument");
                    document.PrintController = new PrintExportController(System.Drawing.Imaging.ImageFormat.Png, 1f, 100, file);
                    document.Print();
                    report.Close();
                }
            });

            // the pie chart's one slice, in the absence reason's planner colour
            int slice = 0;
            using (Bitmap page = new Bitmap(file))
            {
                for (int x = 0; x < page.Width; x += 2)
                    for (int y = 0; y < page.Height; y += 2)
                        if (page.GetPixel(x, y).ToArgb() == colour.ToArgb())
                            slice++;
            }
            File.Delete(file);
            Assert.True(slice > 100, "pixels of the slice on the page: " + slice);
        }
    }
}
