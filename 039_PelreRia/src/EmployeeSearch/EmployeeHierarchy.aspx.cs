/*
 * Builds a tree of who reports to whom. It starts from employees whose current job reports to 0
 * and fetches each node's direct reports only when the user expands that node. OnInit wires the
 * expand event to TreeTreeNodePopulate, which goes through the same query-and-add path as the root
 * load. OnPreRender sends the outer MainFrame to the employee page of whichever node is selected.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ResourceManager;
using PelreRia.Common.Classes;
using Common = PelreRia.Common;
using DataAccess.Common;
using BusinessRules;
using BusinessRules.Employee;

namespace PelreRia.EmployeeSearch
{
	public partial class EmployeeHierarchy : clsBasePage
	{
		#region OnInit & OnLoad

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
			// The handler is attached in OnInit on every request, not only the first, so that
			// expand requests posted back find it.
			webTree.TreeNodePopulate +=new TreeNodeEventHandler(TreeTreeNodePopulate);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// The root level is built only on the first request; later requests rely on the tree's
			// own saved state for nodes already loaded.
			if (!Page.IsPostBack)
			{
				ConfigureTree();
				PopulateRoot();
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			// Example: selecting a node whose value is 42 writes a script that sets
			// parent.parent.parent.MainFrame to UrlBase +
			// "/Employee/EmployeeMainFrame.aspx?Id=42". The opening quote put into cmd is closed
			// by the "';" appended to s.
			if (webTree.SelectedValue != string.Empty)
			{
				string s = string.Empty;
				string cmd = string.Empty;

				cmd = cmd + "'" + UrlBase + "/Employee/EmployeeMainFrame.aspx";
				cmd = cmd + "?Id=" + webTree.SelectedValue;

				s = s + "parent.parent.parent.MainFrame.location.href="+ cmd +"';";
				Response.Write("<script>" + s + "</script>");
			}
		}
		#endregion 

		#region ConfigureTree

		private void ConfigureTree()
		{
			webTree.ShowLines = true;
			webTree.ShowExpandCollapse = true;
		}
		private void PopulateRoot()
		{			
			clsEmployeeJobSet ejs= new clsEmployeeJobSet();
			DataTable dt= new DataTable();

			// A ReportTo of 0 selects the current jobs with no manager, and these form the top
			// level of the tree.
			ejs.ReportTo = 0;
			ejs.SelectReportTo = true;
			ejs.GetCurrent = true;
			dt = ejs.CreateTable();
			PopulateNodes(dt,webTree.Nodes);
		}

		/// <summary>
		/// InManagerId is the employee id stored in the expanded node's Value; the rows returned
		/// become that node's children.
		/// </summary>
		private void PopulateSubLevel(int InManagerId, TreeNode InParentNode)
		{
			clsEmployeeJobSet ejs= new clsEmployeeJobSet();
			DataTable dt= new DataTable();
			ejs.ReportTo = InManagerId;
			ejs.SelectReportTo = true;
			ejs.GetCurrent = true;
			dt = ejs.CreateTable();
			PopulateNodes(dt,InParentNode.ChildNodes);
		}

		private void PopulateNodes(DataTable dt, TreeNodeCollection nodes)
		{
			clsEmployee e;
			int id;

			foreach (DataRow dr in dt.Rows)
			{
				//Create a TreeNode
				TreeNode newNode = new TreeNode();
				//Populate the TreeNode's attributes from the DataRow
				id = Convert.ToInt32(dr["calrinixID"]);
				// Each employee is loaded separately to build the caption in the form "Surname
				// Firstname - jobID".
				e = new clsEmployee(id);
				newNode.Text = e.Surname + " " + e.Firstname + " - " + dr["jobID"].ToString();
				newNode.Value = id.ToString();
				newNode.ImageUrl =  "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&" + "Res=ExistingEmployee.gif";
				//Add the node to the Nodes collection
				nodes.Add(newNode);

				// Inside the loop the table always has at least one row, so every node is marked
				// to fetch children on its first expand, including nodes that turn out to have
				// none.
				newNode.PopulateOnDemand = (dt.Rows.Count > 0);
			}
		}
		#endregion 

		#region Event Handlers

		/// <summary>
		/// Node values are the employee ids written by PopulateNodes, so the conversion expects an
		/// integer string.
		/// </summary>
		private void TreeTreeNodePopulate(object sender, TreeNodeEventArgs e)
		{
			PopulateSubLevel(Convert.ToInt32(e.Node.Value), e.Node);
		}
		#endregion
	}
}
