/*
 * Builds a three-level tree on the first load only: locations, the departments found in each
 * location's job records, and the current employees of each department. The whole tree is loaded
 * up front, with one job query per location and one job and employee query per department. Each
 * node's Tag holds the id that the next level uses to filter its query. AutoPostBack makes node
 * clicks post back, but OnLoad does not rebuild the tree on postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebNavigator;
using PelreRia.Common.Classes;
using BusinessRules.Employee;
using BusinessRules.Department;
using BusinessRules.Location;
using ResourceManager;

namespace PelreRia.EmployeeSearch
{
    public class CompanyHierarchy : clsBasePage
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected UltraWebTree webTree;

        #region Overrides

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!this.Page.IsPostBack)
            {
                this.ConfigureTree();
                this.LoadRootNodes();
            }

        }

        #endregion Overrides

        #region Methods
        private void ConfigureTree()
        {
            this.webTree.Width = Unit.Percentage(100);
            this.webTree.Height = Unit.Percentage(100);
            // Nodes show a hand cursor and cannot be edited in place.
            this.webTree.Cursor = Infragistics.WebUI.Shared.Cursors.Hand;
            this.webTree.BorderStyle = BorderStyle.None;
            this.webTree.Font.Size = FontUnit.Point(8);
            this.webTree.Font.Name = "Verdana";
            this.webTree.ForeColor = System.Drawing.Color.FromArgb(0x284E98);
            this.webTree.ImageDirectory = String.Empty;
            this.webTree.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Minus.gif";
            this.webTree.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Plus.gif";
            this.webTree.Editable = false;
            // Node clicks post back to the server.
            this.webTree.AutoPostBack = true;
        }

        private void LoadRootNodes()
        {
            clsValidLocationSet locationSet = new clsValidLocationSet();
            DataTable dt = new DataTable();
            Node n;

            dt = locationSet.CreateTable();

            foreach (DataRow dr in dt.Rows)
            {
                n = new Node();
                // A separate clsValidLocation is built from each typeid to get its description for
                // the node text.
                n.Text = new clsValidLocation(dr["typeid"].ToString()).LocDesc;
                // The typeid string stored here becomes the Location filter in
                // LoadDepartmentNodes.
                n.Tag = dr["typeid"].ToString();
                this.webTree.Nodes.Add(n);

                this.LoadDepartmentNodes(n);
            }
        }

        private void LoadDepartmentNodes(Node n)
        {
            clsEmployeeJobSet jobSet = new clsEmployeeJobSet();
            DataTable dt = new DataTable();
            Node newNode;
            // This starts empty, so the first row always makes a node unless its departmentID is
            // itself empty.
            string department = string.Empty;

            jobSet.Location = n.Tag.ToString();
            // Ordering matters because duplicates are caught only against the previous row. Rows
            // A, A, B give nodes A and B, but rows A, B, A would give A, B and A again.
            jobSet.OrderBy = "departmentID";
            dt = jobSet.CreateTable();

            foreach (DataRow dr in dt.Rows)
            {
                if (department != dr["departmentID"].ToString())
                {
                    newNode = new Node();
                    newNode.Text = new clsValidDepartment(dr["departmentID"].ToString()).DeptDesc;
                    newNode.Tag = dr["departmentID"].ToString();
                    n.Nodes.Add(newNode);
                    // The location is passed on so that employees are limited to this location as
                    // well as this department.
                    this.LoadEmployeeNodes(newNode, jobSet.Location);

                    department = dr["departmentID"].ToString();
                }
            }
        }

        private void LoadEmployeeNodes(Node n, string location)
        {
            clsEmployeeJobSet jobSet = new clsEmployeeJobSet();
            clsEmployeeSet employeeSet = new clsEmployeeSet();
            clsEmployee employee;
            DataTable dt = new DataTable();
            Node newNode;

            jobSet.Location = location;
            jobSet.Department = n.Tag.ToString();
            // Job records are filtered by location, department and the GetCurrent flag.
            jobSet.GetCurrent = true;

            // The ids from the job list feed the employee query's EmployeeIds_IN filter.
            string empIds = jobSet.CreateList(false);
            employeeSet.EmployeeIds_IN = empIds;
            
            dt = employeeSet.CreateTable();

            foreach (DataRow dr in dt.Rows)
            {
                newNode = new Node();
                // Each row loads its own clsEmployee to build the "Firstname Surname" text; the
                // Tag keeps the raw id value.
                employee = new clsEmployee(Convert.ToInt32(dr["id"]));
                newNode.Text = employee.Firstname + " " + employee.Surname;
                newNode.Tag = dr["id"];
                n.Nodes.Add(newNode);
            }
        }
        #endregion Methods
    }
}
