using System;
using System.Data.Odbc;
using ADODB;
using Calrinix.WorkflowEngine;
using Xunit;

namespace Workflow.Tests
{
	/// <summary>
	/// The C# workflow engine (014) against the CALRINIX DSN: a disciplinary procedure from its
	/// valid definition in WFValidLifeCycle / WFValidStage / WFValidTask.
	/// </summary>
	[Collection("CALRINIX database")]
	public class WorkflowEngineTests
	{
		[Fact]
		public void StartLcfCopiesTheTasksAndPassingTheCurrentTaskMovesToTheNext()
		{
			IWEngine engine = WEngineFactory.GetWEngineInstance("CALRINIX");

			string instanceID = engine.START_LCF("SYSTEM", "DisciplinaryP", "");
			Assert.False(String.IsNullOrEmpty(instanceID));

			Recordset tasks = engine.GET_TASKS("", instanceID);
			Assert.True(tasks.RecordCount > 1);

			Recordset current = engine.GET_CURRENT_TASK("", instanceID);
			Assert.False(current.EOF);
			int stage = (int)current.Fields["StageID"].Value;
			int task = (int)current.Fields["TaskID"].Value;

			engine.SET_NOTES("", instanceID, stage, task, "Jane's notes");
			Assert.Equal("Jane's notes", engine.GET_TASK("", instanceID, stage, task).Fields["Notes"].Value.ToString());

			string path;
			engine.SET_RESULT("SYSTEM", instanceID, stage, task, "PASSED", out path, "");

			Assert.Equal("PASSED", engine.GET_TASK("", instanceID, stage, task).Fields["Status"].Value.ToString());
			Recordset next = engine.GET_CURRENT_TASK("", instanceID);
			Assert.False(next.EOF);
			Assert.True((int)next.Fields["TaskID"].Value > task);
			Assert.Equal("INSTAGE", engine.GET_LC("", instanceID).Fields["Status"].Value.ToString());
		}

		[Fact]
		public void StartLcfStoresAClassificationKeyThatComparesWithAText()
		{
			using(OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
			{
				connection.Open();
				new OdbcCommand("INSERT INTO [WFVALIDLIFECYCLE] VALUES (1, 'DisciplinaryK', 'Disciplinary', " +
					"'SELECT * FROM [WFVALIDLIFECYCLE] WHERE', '[LifeCycleID] = 1', '', '', '', 0, 1)", connection).ExecuteNonQuery();
			}
			IWEngine engine = WEngineFactory.GetWEngineInstance("CALRINIX");

			string instanceID = engine.START_LCF("SYSTEM", "DisciplinaryK", "[SaveName] = 'DisciplinaryK'");

			Assert.Equal("[SaveName] = 'DisciplinaryK'", engine.GET_LC("", instanceID).Fields["EntityClassificationKey"].Value.ToString());
		}
	}
}
