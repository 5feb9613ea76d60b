using System;
using Calrinix.Data.Enums;

namespace Calrinix.Data
{
	/// <summary>
	/// One outstanding task shown in the task list: type, description, due date and warning colour.
	/// </summary>
	public class TaskListData
	{
		protected long taskID;
		protected string taskType = string.Empty;
		protected string description = string.Empty;
		protected DateTime dueDate = DateTime.MinValue;
		protected TaskWarning taskWarning;

		public TaskListData()
		{
		}

		public long getTaskID() { return taskID; }
		public void setTaskID(long value) { taskID = value; }

		public string getTaskType() { return taskType; }
		public void setTaskType(string value) { taskType = value; }

		public string getDescription() { return description; }
		public void setDescription(string value) { description = value; }

		public DateTime getDueDate() { return dueDate; }
		public void setDueDate(DateTime value) { dueDate = value; }

		public TaskWarning getTaskWarning() { return taskWarning; }
		public void setTaskWarning(TaskWarning value) { taskWarning = value; }
	}
}
