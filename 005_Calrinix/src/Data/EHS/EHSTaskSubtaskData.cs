using System;

namespace Calrinix.Data.EHS
{
	/// <summary>
	/// One subtask of an EHS task ([EHSTaskSubtask] row).
	/// </summary>
	public class EHSTaskSubtaskData : BaseData
	{
		protected long taskID;
		protected string description = string.Empty;
		protected bool completed;

		public EHSTaskSubtaskData() : base()
		{
		}

		public long getTaskID() { return taskID; }
		public void setTaskID(long value) { taskID = value; }

		public string getDescription() { return description; }
		public void setDescription(string value) { description = value; }

		public bool getCompleted() { return completed; }
		public void setCompleted(bool value) { completed = value; }
	}
}
