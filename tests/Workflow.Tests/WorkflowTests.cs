using System;
using System.Collections;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Xunit;

namespace Workflow.Tests
{
	/// <summary>
	/// Calrinix.Workflow (013) as the desktop program drives it: procedures per employee over the
	/// workflow engine and the CALRINIX DSN.
	/// </summary>
	[Collection("CALRINIX database")]
	public class WorkflowTests
	{
		private static Calrinix.Workflow.Workflow newWorkflow()
		{
			Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
			workflow.setManagers(new AdoConnectionManager("CALRINIX", 0));
			return workflow;
		}

		private static int countWarnings(ArrayList taskList, TaskWarning warning)
		{
			int count = 0;
			foreach(TaskListData task in taskList)
			{
				if(task.getTaskWarning() == warning)
				{
					count++;
				}
			}
			return count;
		}

		[Fact]
		public void DisciplinaryProcedureFirstTaskPassesAndTheTaskListWarningChanges()
		{
			Calrinix.Workflow.Workflow workflow = newWorkflow();

			string instanceID = workflow.startProcedure("Disciplinary", 7, 1);
			Assert.Equal("Investigation meeting", workflow.getCurrentTaskDescription(instanceID));
			int greenBefore = countWarnings(workflow.getTaskList(), TaskWarning.Green);

			Assert.True(workflow.Action(instanceID, 1, 1));

			Assert.True(workflow.hasPassed(instanceID, 1, 1));
			Assert.False(workflow.isProcedureComplete());
			Assert.Equal("Disciplinary hearing", workflow.getCurrentTaskDescription(instanceID));
			Assert.Equal(greenBefore + 1, countWarnings(workflow.getTaskList(), TaskWarning.Green));
		}

		[Fact]
		public void ActionOnAnUnknownInstanceFails()
		{
			Assert.Throws<InvalidOperationException>(() => newWorkflow().Action("no-such-instance", 1, 1));
		}
	}
}
