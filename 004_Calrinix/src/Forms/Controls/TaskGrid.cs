using System;
using System.Diagnostics;
using System.Windows.Forms;

using ADODB;
using Calrinix.Ado;
using Infragistics.Win.UltraWinGrid;

namespace Calrinix.Forms.Controls
{
	/// <summary>
	/// Grid of the tasks of one workflow procedure: Status (passed or not), Description, Document
	/// and Notes. Each row's Tag holds the instance id, its first cell's Tag the stage id and its
	/// second cell's Tag the task id. When grid clicks are enabled, clicking a task runs it
	/// through the workflow.
	/// </summary>
	public class TaskGrid : CalrinixUltraGrid
	{
		private Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
		private bool enableGridClick = true;
		private bool procedureTaskDone = false;
		private bool sqlDone = false;
		private string instanceID = string.Empty;

		public TaskGrid()
		{
			addColumn("Status", "System.Boolean");
			addColumn("Description", "System.String");
			addColumn("Document", "System.String");
			addColumn("Notes", "System.String");
			this.Click += new EventHandler(TaskGrid_Click);
		}

		public void setManagers(AdoConnectionManager ado)
		{
			workflow.setManagers(ado);
		}

		public void setEnableGridClick(bool enable)
		{
			enableGridClick = enable;
		}

		/// <summary>
		/// Did the last task run from a click complete the procedure's current task
		/// </summary>
		public bool isProcedureTaskDone()
		{
			return procedureTaskDone;
		}

		/// <summary>
		/// Did the last task run from a click run the procedure's closing SQL
		/// </summary>
		public bool isSQLDone()
		{
			return sqlDone;
		}

		/// <summary>
		/// Lists the tasks of one procedure instance in stage and task order.
		/// </summary>
		public void showTasks(string instanceID)
		{
			this.instanceID = instanceID;
			removeAllRows();

			if (instanceID == null || instanceID.Length == 0)
			{
				return;
			}

			Recordset recordset = workflow.getTasks(instanceID);
			if (recordset == null)
			{
				return;
			}

			int index = 0;
			while (!recordset.EOF)
			{
				string status = recordset.Fields["Status"].Value.ToString();
				string document = recordset.Fields["GUID"].Value.ToString();
				addRow(new object[] {
					status.ToUpper().CompareTo("PASSED") == 0,
					recordset.Fields["Description"].Value.ToString(),
					document,
					recordset.Fields["Notes"].Value.ToString() });

				UltraGridRow row = getRow(index);
				if (row != null)
				{
					row.Tag = instanceID;
					row.Cells[0].Tag = recordset.Fields["StageID"].Value.ToString();
					row.Cells[1].Tag = recordset.Fields["TaskID"].Value.ToString();
					row.Cells["Document"].Tag = document.Length > 0 ? document : null;
				}
				index++;
				recordset.MoveNext();
			}
		}

		/// <summary>
		/// Runs the clicked task, then shows the tasks again with their new status.
		/// </summary>
		private void TaskGrid_Click(object sender, EventArgs e)
		{
			procedureTaskDone = false;
			sqlDone = false;

			if (!enableGridClick)
			{
				return;
			}

			UltraGridRow row = getRowClicked();
			if (row != null && row.Tag != null)
			{
				try
				{
					int stageID = Int32.Parse(row.Cells[0].Tag.ToString());
					int taskID = Int32.Parse(row.Cells[1].Tag.ToString());
					if (workflow.Action(row.Tag.ToString(), stageID, taskID))
					{
						procedureTaskDone = true;
						sqlDone = workflow.isSQLDone();
						showTasks(instanceID);
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
				}
			}
		}
	}
}
