using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Calrinix.QueryTool
{
	/// <summary>
	/// Saves the current query, with the grid's column filters, under a name and description.
	/// A query loaded from the database (queryID set) is saved over its old rows; otherwise it
	/// gets the next free query id.
	/// </summary>
	public class Save : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private UltraLabel labelName;
		private UltraLabel labelDescription;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.TextBox textDescription;
		private UltraButton buttonSave;
		private UltraButton cancel;

		public string SQL = "";
		public string queryID = "";
		public string query = "";
		public string queryDescription = "";
		public ColumnFiltersCollection filters;

		public Save()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		private void Save_Load(object sender, System.EventArgs e)
		{
			textName.Text = query;
			textDescription.Text = queryDescription;
		}

		/// <summary>
		/// Writes the query row and one filter row per filter condition, then closes with OK.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			query = textName.Text.Trim();
			queryDescription = textDescription.Text.Trim();

			OdbcConnection conn = new OdbcConnection(Program.saController.GetConn());
			conn.Open();
			OdbcCommand myCmd;

			if (queryID.Length > 0) {
				//
				// Replace the query and its filters saved under this id
				//
				myCmd = new OdbcCommand("delete from simplyanswersquery where queryid = ?", conn);
				myCmd.Parameters.Add("queryid", OdbcType.VarChar).Value = queryID;
				myCmd.ExecuteNonQuery();
				myCmd.CommandText = "delete from simplyanswersqueryfilter where queryid = ?";
				myCmd.ExecuteNonQuery();
			} else {
				myCmd = new OdbcCommand("select max(queryid) from simplyanswersquery", conn);
				object maxID = myCmd.ExecuteScalar();
				queryID = (maxID == null || maxID == DBNull.Value ? 1 : Convert.ToInt32(maxID) + 1).ToString();
			}

			myCmd = new OdbcCommand("insert into simplyanswersquery ([queryid], [queryname], [description], [SQLCommand]) values (?, ?, ?, ?)", conn);
			myCmd.Parameters.Add("queryid", OdbcType.VarChar).Value = queryID;
			myCmd.Parameters.Add("queryname", OdbcType.VarChar).Value = query;
			myCmd.Parameters.Add("description", OdbcType.VarChar).Value = queryDescription;
			myCmd.Parameters.Add("SQLCommand", OdbcType.VarChar).Value = SQL;
			myCmd.ExecuteNonQuery();

			if (filters != null) {
				foreach (ColumnFilter filter in filters) {
					foreach (FilterCondition condition in filter.FilterConditions) {
						myCmd = new OdbcCommand("insert into simplyanswersqueryfilter ([queryid], [ColumnName], [ComparisonOperator], [CompareValue], [LogicalOperator]) values (?, ?, ?, ?, ?)", conn);
						myCmd.Parameters.Add("queryid", OdbcType.VarChar).Value = queryID;
						myCmd.Parameters.Add("ColumnName", OdbcType.VarChar).Value = filter.Column.Key;
						myCmd.Parameters.Add("ComparisonOperator", OdbcType.VarChar).Value = ((int)condition.ComparisionOperator).ToString();
						myCmd.Parameters.Add("CompareValue", OdbcType.VarChar).Value = condition.CompareValue == null ? "" : condition.CompareValue.ToString();
						myCmd.Parameters.Add("LogicalOperator", OdbcType.VarChar).Value = ((int)filter.LogicalOperator).ToString();
						myCmd.ExecuteNonQuery();
					}
				}
			}

			conn.Close();

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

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
			this.labelName = new Infragistics.Win.Misc.UltraLabel();
			this.labelDescription = new Infragistics.Win.Misc.UltraLabel();
			this.textName = new System.Windows.Forms.TextBox();
			this.textDescription = new System.Windows.Forms.TextBox();
			this.buttonSave = new Infragistics.Win.Misc.UltraButton();
			this.cancel = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(80, 16);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Query Name:";
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(98, 12);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(271, 20);
			this.textName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(12, 45);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(80, 16);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "Description:";
			// 
			// textDescription
			// 
			this.textDescription.Location = new System.Drawing.Point(98, 42);
			this.textDescription.Name = "textDescription";
			this.textDescription.Size = new System.Drawing.Size(271, 20);
			this.textDescription.TabIndex = 3;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(376, 12);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 4;
			this.buttonSave.Text = "OK";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(376, 42);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 5;
			this.cancel.Text = "Cancel";
			// 
			// Save
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(462, 76);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.textDescription);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textName);
			this.Controls.Add(this.labelName);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Save";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Query";
			this.Load += new System.EventHandler(this.Save_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
