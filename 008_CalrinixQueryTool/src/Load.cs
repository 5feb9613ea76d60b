/*
 * Shows a dialog that lists the stored queries by name so the user can pick one to load. The
 * constructor reads simplyanswersquery, adds one item per row with a QueryDets in its Tag,
 * preselects the first item and sets QueriesExist. OK copies the selected item's id, name,
 * description and SQL into the public fields and closes with DialogResult.OK, and the caller reads
 * those fields afterwards. LoadQueryFilters stands apart from the form: given a query id and a
 * grid's column filters, it reads the saved SimplyAnswersQueryFilter rows and adds each one to the
 * matching column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using Infragistics.Win.Misc;

namespace Calrinix.QueryTool
{
	/// <summary>
	/// Summary description for Load.
	/// </summary>
	public class Load : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private UltraButton buttonLoad;
		private UltraListView queryList;
		private UltraButton cancel;
		/// <summary>
		/// True only when the constructor loaded at least one query; callers read it through
		/// QueriesExist.
		/// </summary>
		private bool queriesExist=false;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Load));
			this.buttonLoad = new Infragistics.Win.Misc.UltraButton();
			this.queryList = new Infragistics.Win.UltraWinListView.UltraListView();
			this.cancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.queryList)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(376, 12);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(75, 23);
			this.buttonLoad.TabIndex = 1;
			this.buttonLoad.Text = "OK";
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// queryList
			// 
			this.queryList.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.queryList.Location = new System.Drawing.Point(12, 12);
			this.queryList.Name = "queryList";
			this.queryList.Size = new System.Drawing.Size(357, 167);
			this.queryList.TabIndex = 0;
			this.queryList.Text = "listQuery";
			this.queryList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.queryList.ViewSettingsList.MultiColumn = false;
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(376, 42);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 2;
			this.cancel.Text = "Cancel";
			// 
			// Load
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(462, 191);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.queryList);
			this.Controls.Add(this.buttonLoad);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Load";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Load Query";
			((System.ComponentModel.ISupportInitialize)(this.queryList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public bool QueriesExist {
			get { return this.queriesExist; }
			set { this.queriesExist = value; }
		}
		/// <summary>
		/// These fields stay empty until OK is clicked with an item selected.
		/// </summary>
		public string SQL="";
		public string queryID = "";
		public string queryName = "";
		public string queryDescription = "";

		public Load()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			//
			// Load up all available queries from the database
			//
			OdbcConnection conn = new OdbcConnection(Program.saController.GetConn());
			conn.Open();
			string query="select * from simplyanswersquery order by [queryname]";
			OdbcCommand myCmd = new OdbcCommand(query, conn);
			// The description is shown in each item's text below, not as a sub-item value.
			queryList.SubItemColumns.Add("Description");
			// The using block disposes the reader after the loop, and CloseConnection closes conn
			// along with it.
			using (OdbcDataReader myReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection))
			while (myReader.Read()) {
				string queryName = myReader.GetValue(myReader.GetOrdinal("queryname")).ToString();
				string description = myReader.GetValue(myReader.GetOrdinal("description")).ToString();
				UltraListViewItem lvi;
				// The key is the queryid, and the text is for example "Sales - monthly totals", or
				// just "Sales" when the description is empty.
				if (description.Length > 0)
					lvi = queryList.Items.Add(myReader.GetValue(myReader.GetOrdinal("queryid")).ToString(), queryName + " - " + description);
				else
					lvi = queryList.Items.Add(myReader.GetValue(myReader.GetOrdinal("queryid")).ToString(), queryName);
				QueryDets qd = new QueryDets();
				qd.queryID = myReader.GetValue(myReader.GetOrdinal("queryid")).ToString();
				qd.queryName = queryName;
				qd.queryDescription = description;
				qd.SQL = myReader.GetValue(myReader.GetOrdinal("SQLCommand")).ToString();
				lvi.Tag = qd;
			}
			// The first item is preselected so that OK works at once; an empty list leaves
			// QueriesExist false.
			if (queryList.Items.Count > 0) {
				queryList.SelectedItems.Add(queryList.Items[0]);
				this.queriesExist=true;
			}
		}

		private void buttonLoad_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, the click does nothing and the dialog stays open.
			if (queryList.SelectedItems.Count > 0) {
				UltraListViewItem lvi = queryList.SelectedItems[0];
				QueryDets qd = (QueryDets)lvi.Tag;
				this.queryID = qd.queryID;
				this.queryName = qd.queryName;
				this.queryDescription = qd.queryDescription;
				this.SQL = qd.SQL;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
				
		}

		/// <summary>
		/// Any exception, such as a failed open, a missing column or a bad number, is caught and
		/// only written to Trace, so rows read before it stay applied and the caller sees no error.
		/// </summary>
		public void LoadQueryFilters(string queryID, Infragistics.Win.UltraWinGrid.ColumnFiltersCollection filters) {
			try {
				//
				// Load up the stored filters for this query from the database
				//
				OdbcConnection conn = new OdbcConnection(Program.saController.GetConn());
				conn.Open();
				OdbcCommand myCmd = new OdbcCommand("SELECT * FROM [SimplyAnswersQueryFilter] WHERE [QueryID] = ? ORDER BY [QueryID], [ColumnName], [ComparisonOperator], [CompareValue]", conn);
				myCmd.Parameters.Add("QueryID", OdbcType.VarChar).Value = queryID;
				using (OdbcDataReader myReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection))
				while (myReader.Read()) {
					string colName = myReader.GetValue(myReader.GetOrdinal("ColumnName")).ToString();
					// The comparison and logical operators are stored as integers and cast
					// straight to the grid's enums; a non-integer value throws a FormatException
					// and ends the loop in the catch.
					int filterComp = int.Parse(myReader.GetValue(myReader.GetOrdinal("ComparisonOperator")).ToString());
					string filterVal = myReader.GetValue(myReader.GetOrdinal("CompareValue")).ToString();
					int filterOp =  int.Parse(myReader.GetValue(myReader.GetOrdinal("LogicalOperator")).ToString());
					// Rows whose column is not in filters are skipped. Several rows for one column
					// add up as conditions, and the last row's logical operator wins.
					if (filters.Exists(colName)) {
						filters[colName].FilterConditions.Add((Infragistics.Win.UltraWinGrid.FilterComparisionOperator)filterComp, filterVal);
						filters[colName].LogicalOperator = (Infragistics.Win.UltraWinGrid.FilterLogicalOperator)filterOp;
					}
				}
			} catch (Exception exc) {
				Trace.WriteLine(exc.Message);
			}
		}

		/// <summary>
		/// Holds the data kept in each item's Tag, which buttonLoad_Click reads back.
		/// </summary>
		private class QueryDets 
		{
			public string SQL="";
			public string queryID = "";
			public string queryName = "";
			public string queryDescription = "";
		}
	}
}
