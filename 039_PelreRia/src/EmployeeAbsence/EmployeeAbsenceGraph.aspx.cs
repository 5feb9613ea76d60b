/*
 * Draws a doughnut chart of total absence days per absence reason, using the absence rows held in
 * the session. On load the option manager is taken from the page's connection manager, and a size
 * check may hand control back to the parent frame; otherwise the chart is styled and then bound.
 * CreateDataSource looks up each row's reason id through the option manager and merges rows that
 * share a reason name, summing their days, so the chart gets one slice per reason.
 */
#region Using

using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Infragistics.UltraChart.Shared.Styles;
using PelreRia.Common.Classes;
using DataAccess.Common;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using ResourceManager;

using Messages = ResourceManager.Messages;

#endregion //Using

namespace PelreRia.EmployeeAbsence
{
    public partial class EmployeeAbsenceGraph : clsBasePage
    {
        /// <summary>
        /// Created with each page instance from the ODBC connection string; SetupManagers takes the
        /// option manager from it on every load.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        /// <summary>
        /// Stays null until SetupManagers runs; while it is null, CreateDataSource skips all
        /// aggregation.
        /// </summary>
        private IOptionManagerAdo optionManager;

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetupManagers(ado);
            // This check runs before ConfigureChart sets 208 by 383 pixels, so it sees the size
            // the chart had on entry. At exactly 100 by 100 the parent's EmployeeAbsenceGraph
            // frame is sent back to this page, and no chart is configured or bound.
            if (webChart.Height == Unit.Pixel(100) && webChart.Width == Unit.Pixel(100))
            {
                Response.Write("<script>parent.EmployeeAbsenceGraph.location.href='EmployeeAbsenceGraph.aspx';</script>");
                return;
            }
            try
            {
                webChart.BackgroundImageFileName = Server.MapPath("../EmployeeAbsence/chart_gray_bg.jpg");
            }
            catch (HttpException ie)
            {
                throw ie;
            }
            ConfigureChart();
            CreateDataSource();
        }

        #endregion //Event Handlers

        #region Private Methods

        private void SetupManagers(AdoConnectionManager ado)
        {
            optionManager = ado.getOptionManagerAdo();         
        }

        private void ConfigureChart()
        {
            webChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart;
            webChart.DeploymentScenario.Scenario = ImageDeploymentScenario.Session;
            webChart.Transform3D.Perspective = 50;
            webChart.Transform3D.ZRotation = 0;
            webChart.Transform3D.Scale = 80;
            webChart.Transform3D.XRotation = 41;
            webChart.Transform3D.YRotation = -18;
            webChart.Height = 208;

            webChart.Width = 383;

            webChart.PieChart3D.Labels.Format = PieLabelFormat.Value_Percent;
            webChart.Data.EmptyStyle.LineStyle.EndStyle = LineCapStyle.ArrowVeryLarge;
            webChart.Data.EmptyStyle.LineStyle.DrawStyle = LineDrawStyle.DashDot;
            webChart.Data.EmptyStyle.LineStyle.StartStyle = LineCapStyle.ArrowVeryLarge;


            webChart.Legend.Visible = true;
            webChart.Legend.DataAssociation = ChartTypeData.Secondary_Values;

            webChart.Tooltips.Format = TooltipStyle.Value_Percent;
            webChart.Tooltips.Font.Name = "Tahoma";
            webChart.Tooltips.Font.Size = FontUnit.Point(7);
        }

        private void CreateDataSource()
        {
            // set up array to populate with the results of the query
            DataTable dt = new DataTable();
            dt.Columns.Add("Absence", typeof(string));
            dt.Columns.Add("Days", typeof(double));

            DataTable absencesDt = SessionManager.Instance.EmployeeAbsenceSet;
            if (absencesDt != null && optionManager != null)
            {
                string reason;
                DataRow dr;

                foreach (DataRow row in absencesDt.Rows)
                {
                    // The reason id is read as text and then parsed, so an empty or non-numeric
                    // value throws. Reasons with no option or a blank name are left out of the
                    // totals.
                    OptionData option = optionManager.getOption(Convert.ToInt32(row["reasonid"].ToString())); ;
                    if (option != null)
                    {
                        reason = option.getName();
                        if (!string.IsNullOrEmpty(reason))
                        {
                            DataRow[] rows;
                            // Quotes are doubled for the filter expression, so a reason such as
                            // Doctor's note becomes 'Doctor''s note' and still matches its own
                            // row.
                            rows = dt.Select(string.Format(" Absence = '{0}'", reason.Replace("'", "''")));
                            if (rows.Length > 0)
                                dr = rows[0];
                            else
                                dr = dt.Rows.Add(new object[] { reason, 0 });

                            // A new reason row starts at 0, so two rows for one reason of 1.5 and
                            // 2 days end as a single row of 3.5.
                            dr["Days"] = Convert.ToDouble(dr["Days"]) + Convert.ToDouble(row["durationdays"]);
                        }
                    }
                }
            }

            // With no rows the chart is hidden, but it is still bound to the empty table.
            if (dt.Rows.Count == 0)
                webChart.Visible = false;

            webChart.Data.DataSource = dt;
            webChart.Data.DataBind();
        }
        
        #endregion //Private Methods

    }
}
