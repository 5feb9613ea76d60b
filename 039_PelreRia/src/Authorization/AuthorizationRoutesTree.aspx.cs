using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.Shared;
using System.Drawing;
using BusinessRules.Employee;
using BusinessRules.Location;
using BusinessRules.SystemTables;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesTree : clsBasePage
    {
        /// <summary>
        /// The tree is built only on the first load and is not rebuilt on postbacks.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                this.ConfigureTree();
                this.LoadTree();
            }
        }

        private void ConfigureTree()
        {
            webTree.Width = Unit.Percentage(100);
            webTree.Height = Unit.Percentage(100);
            webTree.Cursor = Cursors.Hand;
            webTree.BorderStyle = BorderStyle.None;
            webTree.Font.Size = FontUnit.Point(8);
            webTree.Font.Name = "Verdana";
            // 2641560 is passed straight to FromArgb as a packed ARGB value.
            webTree.ForeColor = Color.FromArgb(2641560);
            webTree.ImageDirectory = string.Empty;
            webTree.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Minus.gif";
            webTree.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Plus.gif";
            webTree.Editable = false;
        }

        /// <summary>
        /// A DataSet is built with a location table and an employee job table, joined by a relation
        /// so the tree can nest jobs under locations.
        /// </summary>
        private void LoadTree()
        {
            // Initialize an empty dataset
            DataSet data = new DataSet();

            DataTable table;

            clsValidLocationSet locationSet = new clsValidLocationSet();

            // Clone the Locations structure
            table = locationSet.CreateTable();

            // Add the Locations table to the dataset
            data.Tables.Add(table);

            // Create the Employee table in the dataset
            clsEmployeeJobSet jobSet = new clsEmployeeJobSet();
            jobSet.OrderBy = "departmentID";

            // Clone the Employee structure
            table = jobSet.CreateTable();

            // Add the EmployeeJob table to the dataset
            data.Tables.Add(table);

            // Relate the EmployeeJob table to the Locations table (no constraints: the option rows
            // repeat their typeid)
            data.Relations.Add("Location", data.Tables["dataoption"].Columns["typeid"], data.Tables["EmployeeJob"].Columns["locationID"], false);

           

            // Specify the dataset as the source for the tree
            this.webTree.DataSource = data;

            // Tell the tree how to find the first level in the dataset
            this.webTree.Levels[0].RelationName = "Location";
            // Level 0 shows location names and follows the "Location" relation to level 1, which
            // shows departmentID.
            this.webTree.Levels[0].ColumnName = "name";

            this.webTree.Levels[1].ColumnName = "departmentID";

            // Tell the tree to use the Locations table
            this.webTree.DataMember = "dataoption";

            // Bind the tree to its data source
            webTree.DataBind();
        }
    }
}
