/*
 * Shows a dialog that lists the stored queries from simplyanswersquery and, after a Yes/No prompt,
 * deletes the selected query and its rows in simplyanswersqueryfilter. The constructor fills the
 * list, puts a QueryDets holding the id, name, description and SQL in each item's Tag, and
 * preselects the first item. QueriesExist tells a caller whether any row was found. On a confirmed
 * delete, the click handler copies the selected Tag into the public fields and runs both deletes
 * on one connection. It then closes the form with DialogResult.OK, while the Cancel button carries
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using System.Data;
using System.Data.Odbc;
using Infragistics.Win.Misc;

namespace Calrinix.QueryTool
{
	/// <summary>
	/// Summary description for DeleteQ.
	/// </summary>
	public class DeleteQ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to true only by the constructor, when at least one query row was loaded.
		/// </summary>
		private bool queriesExist=false;
		public bool QueriesExist {
			get { return this.queriesExist; }
			set { this.queriesExist = value; }
		}
		/// <summary>
		/// These four fields are filled from the selected item's QueryDets only on a confirmed
		/// delete, so the caller can see what was removed; otherwise they stay empty.
		/// </summary>
		public string SQL="";
		public string queryID = "";
		public string queryName = "";
		public string queryDescription = "";
		private UltraButton buttonLoad;
		private UltraListView queryList;
		private System.ComponentModel.IContainer components;
		private UltraButton cancel;

		public DeleteQ()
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
			string query="select * from simplyanswersquery";
			OdbcCommand myCmd = new OdbcCommand(query, conn);
			// CloseConnection ties the connection to the reader, and conn.Close at the end of the
			// constructor also closes it.
			OdbcDataReader myReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			while (myReader.Read()) {
				string queryName = myReader.GetValue(myReader.GetOrdinal("queryname")).ToString();
				string description = myReader.GetValue(myReader.GetOrdinal("description")).ToString();
				UltraListViewItem lvi;
				// The item key is the queryid, and the text is "name - description", or just the
				// name when the description is empty.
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
			// Because the first item is preselected, OK works without the user first clicking a
			// row.
			if (queryList.Items.Count > 0) {
				queryList.SelectedItems.Add(queryList.Items[0]);
				this.queriesExist=true;
			}

			conn.Close();
		}



		private void buttonLoad_Click(object sender, System.EventArgs e)
		{
			// If nothing is selected or the user answers No, nothing happens and the form stays
			// open.
			if (queryList.SelectedItems.Count > 0) 
				if (MessageBox.Show("Are you sure you wish to delete this query?", Application.ProductName, MessageBoxButtons.YesNo)==DialogResult.Yes) {
					//
					// Actually delete the selected query here.
					//
					UltraListViewItem lvi = queryList.SelectedItems[0];
					QueryDets qd = (QueryDets)lvi.Tag;
					this.queryID = qd.queryID;
					this.queryName = qd.queryName;
					this.queryDescription = qd.queryDescription;
					this.SQL = qd.SQL;

					//
					// Remove the query and any query filters we have
					//
					OdbcConnection conn = new OdbcConnection(Program.saController.GetConn());
					conn.Open();
					string query;
					query="delete from simplyanswersquery where queryid = ?";
					OdbcCommand myCmd = new OdbcCommand(query, conn);
					// This single parameter stays on the command, and the second delete below
					// reuses it.
					myCmd.Parameters.Add("queryid", OdbcType.VarChar).Value = queryID;
					myCmd.ExecuteNonQuery();

					// The filter rows are deleted after the query row, using the same bound
					// queryid.
					myCmd.CommandText="delete from simplyanswersqueryfilter where queryid = ?";
					myCmd.ExecuteNonQuery();
					conn.Close();

					this.DialogResult = DialogResult.OK;
					this.Close();
				}
		}

		
		/// <summary>
		/// Holds the data kept in each list item's Tag, so the click handler can read it back
		/// without another query.
		/// </summary>
		private class QueryDets 
		{
			public string SQL="";
			public string queryID = "";
			public string queryName = "";
			public string queryDescription = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteQ));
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
			// DeleteQ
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
			this.Name = "DeleteQ";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Delete Query";
			((System.ComponentModel.ISupportInitialize)(this.queryList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
