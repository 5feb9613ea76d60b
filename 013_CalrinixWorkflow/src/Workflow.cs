/*
 * Wraps a workflow engine for employee procedures, getting an engine from WEngineFactory with the
 * stored DSN on every call and tracing each engine call before making it. setManagers has to run
 * first: it sets the DSN, makes the stationery and saved-document folders absolute, and hands each
 * data manager its ADO object. The query helpers read life cycles, tasks and subtasks, and
 * getTaskList turns in-stage procedures into rows with due dates and warning colours. Action
 * carries one task through its program type, may show dialogs and generate a document, records the
 * result, and leaves procedureComplete and sqlDone set for the caller to read.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;

using ADODB;

using Calrinix.WorkflowEngine;
using Calrinix.Document;

using Calrinix.Data;
using Calrinix.Data.Enums;

using Calrinix.Workflow.Forms;

namespace Calrinix.Workflow
{
	public class Workflow
	{
		/// <summary>
		/// Document settings row 0, loaded in setManagers; it stays null until then, or if no row
		/// comes back.
		/// </summary>
		private Calrinix.Data.DocumentSettingsData settings = null;

		/// <summary>
		/// Data source name passed to WEngineFactory by every engine call in this class; it stays
		/// empty until setManagers or the dsn setter assigns it.
		/// </summary>
		private string _dsn = String.Empty;
		public string dsn
		{
			get { return _dsn; }
			set { _dsn = value; }
		}
		/// <summary>
		/// These managers are created with the object but get their ADO objects only in
		/// setManagers, so data calls made earlier have nothing to work with.
		/// </summary>
		private Calrinix.Data.EmployeeManagerData			employeeManager			= new EmployeeManagerData();
		private Calrinix.Data.EmployeeJobManagerData		jobManager				= new EmployeeJobManagerData();
		private Calrinix.Data.EmployeeDocumentManagerData	documentManager			= new EmployeeDocumentManagerData();
		private Calrinix.Data.EmployeeDisciplinaryManagerData	disciplinaryManager	= new EmployeeDisciplinaryManagerData();
		private Calrinix.Data.EmployeeGrievanceManagerData		grievanceManager	= new EmployeeGrievanceManagerData();
		private Calrinix.Data.EmployeeEntitlementManagerData	entitlementManager	= new EmployeeEntitlementManagerData();
		/// <summary>
		/// Generates documents from stationery templates in DOCUMENTTASK and opens documents that
		/// were already saved.
		/// </summary>
		private	Calrinix.Document.CalrinixDocument						calrinixDocument	= new CalrinixDocument();

		/// <summary>
		/// Saved-documents and stationery folders from the settings row, made absolute in
		/// setManagers; both stay empty if the settings row is null.
		/// </summary>
		private	string				documentDestination = string.Empty;
		private	string				documentSource		= string.Empty;

		/// <summary>
		/// Action clears both flags at its start and sets them during the call, so they describe
		/// only the latest Action call.
		/// </summary>
		private bool procedureComplete	= false;
		private bool sqlDone			= false;

		/// <summary>
		/// True when the life cycle status read after the latest Action recorded its result was
		/// exactly PASSED or FAILED.
		/// </summary>
		public bool isProcedureComplete()
		{
			return procedureComplete;
		}

		/// <summary>
		/// True when the latest Action ran a task's SQL text and executeSQL did not throw.
		/// </summary>
		public bool isSQLDone()
		{
			return sqlDone;
		}

		public Workflow()
		{

		}

		/// <summary>
		/// A null connection manager leaves everything as it was; otherwise this wires the DSN, the
		/// document folders and every data manager.
		/// </summary>
		public void setManagers(Calrinix.Ado.AdoConnectionManager ado)
		{
			if(ado != null)
			{
				this.dsn = ado.getDSN();

				DocumentSettingsManagerData documentSettingsManager = new DocumentSettingsManagerData();
				documentSettingsManager.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());
				// Settings are read for ID 0, and the folders are resolved only when that row
				// exists.
				settings = documentSettingsManager.getDocumentSettings(0);

				if(settings != null)
				{
					documentSource		= settings.getStationeryLocation();
					documentDestination	= settings.getSavedDocumentsLocation();

					// Directory of the running executable, kept with its trailing backslash. For
					// example, C:\App\hr.exe gives C:\App\, so a relative Stationery setting
					// becomes C:\App\Stationery.
					string executablePath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);

					if(!System.IO.Path.IsPathRooted(documentSource))
					{
						documentSource = executablePath + documentSource;
					}
						
					if(!System.IO.Path.IsPathRooted(documentDestination))
					{
						documentDestination = executablePath + documentDestination;
					}
				}

				// The managers are wired even when settings is null; only the folder paths depend
				// on the settings row.
				this.calrinixDocument.setManagers(ado);
				this.employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
				this.jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
				this.disciplinaryManager.setEmployeeDisciplinaryManagerAdo(ado.getEmployeeDisciplinaryManagerAdo());
				this.grievanceManager.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());
				this.documentManager.setEmployeeDocumentManagerAdo(ado.getEmployeeDocumentManagerAdo());
				this.entitlementManager.setEmployeeEntitlementManagerAdo(ado.getEmployeeEntitlementManagerAdo());
			}
		}

		/// <summary>
		/// Like most engine calls here, this passes an empty string as the first argument and the
		/// caller's values after it.
		/// </summary>
		public ADODB.Recordset getSubtasks(string instanceID, int stage, int task)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string msg = "Calling IWEngine.GET_SUBTASKS(\"{0}\",\"{1}\",{2},{3})";
			Trace.WriteLine(String.Format(msg, "", instanceID, stage, task));
			return wengine.GET_SUBTASKS("", instanceID, stage, task);
		}

		/// <summary>
		/// Asks the engine for life cycles with an empty first argument and no other filter.
		/// </summary>
		public ADODB.Recordset getProcedures()
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			Trace.WriteLine("Calling IWEngine.GET_LCFORUSER(\"\")");
			return wengine.GET_LCFORUSER("");
		}

		/// <summary>
		/// An employee ID of exactly 0 is sent as an empty string. Negative IDs are sent as they
		/// are, unlike getInstageCount, which blanks every ID of 0 or less.
		/// </summary>
		public ADODB.Recordset getProcedures(long employeeID, string status, string description)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string employeeIDString = employeeID.ToString();
			if(employeeIDString.CompareTo("0") == 0)
			{
				employeeIDString = String.Empty;
			}

			string msg = "Calling IWEngine.GET_LCFOREMPLOYEE(\"{0}\", \"{1}\", \"{2}\", \"{3}\")";
			Trace.WriteLine(String.Format(msg, "", employeeIDString, status, description));
			return wengine.GET_LCFOREMPLOYEE("", employeeIDString, status, description);
		}

		public ADODB.Recordset getCurrentTask(string instanceID)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			Trace.WriteLine(String.Format("Calling IWEngine.GET_CURRENT_TASK(\"{0}\", \"{1}\")", "", instanceID));
			return wengine.GET_CURRENT_TASK("", instanceID);
		}

		public ADODB.Recordset getTask(string instanceID, int stage, int task)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string msg = "Calling IWEngine.GET_TASK(\"{0}\", \"{1}\", {2}, {3})";
			Trace.WriteLine(String.Format(msg, "", instanceID, stage, task));
			return wengine.GET_TASK("", instanceID, stage, task);
		}

		public ADODB.Recordset getTasks(string instanceID)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			Trace.WriteLine(String.Format("Calling IWEngine.GET_TASKS(\"{0}\", \"{1}\")", "", instanceID));
			return wengine.GET_TASKS("", instanceID);
		}

		public ADODB.Recordset getValidLifeCycle(int lifeCycleID)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			Trace.WriteLine(String.Format("Calling IWEngine.GetValidLC({0})", lifeCycleID));
			return wengine.GetValidLC(lifeCycleID);
		}

		public ADODB.Recordset getValidTask(int lifeCycleID, int stageID)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			Trace.WriteLine(String.Format("Calling IWEngine.GetValidTasks({0}, {1})", lifeCycleID, stageID));
			return wengine.GetValidTasks(lifeCycleID, stageID);
		}

		/// <summary>
		/// Any ID of 0 or less is sent as an empty string, so both -5 and 0 go to the engine as "".
		/// </summary>
		public int getInstageCount(long employeeID, string type)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string employeeIDString = (employeeID > 0) ? employeeID.ToString() : String.Empty;

			Trace.WriteLine(String.Format("Calling IWEngine.GetInstageCount({0}, \"{1}\")", employeeIDString, type));
			return wengine.GetInstageCount(employeeIDString, type);
		}

		/// <summary>
		/// SET_RESULT hands back a path through its out parameter; here that path is only traced
		/// and then dropped.
		/// </summary>
		private void setStatus(string instanceID, int stage, int task, string status)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string				pathForTask = null;

			string msg = "Calling IWEngine.SET_RESULT(\"{0}\", \"{1}\", {2}, {3}, \"{4}\", out \"{5}\", \"{6}\")";
			Trace.WriteLine(String.Format(msg, "", instanceID, stage, task, status, "", ""));
			wengine.SET_RESULT("", instanceID, stage, task, status, out pathForTask, "");
			Trace.WriteLine(String.Format("IWEngine.SET_RESULT outputted path=\"{0}\"", pathForTask));
		}

		/// <summary>
		/// Records the result PASSED for the given task.
		/// </summary>
		public void setPassed(string instanceID, int stage, int task)
		{
			setStatus(instanceID, stage, task, "PASSED");
		}

		/// <summary>
		/// Records the result UNDO for the given task.
		/// </summary>
		public void setUndo(string instanceID, int stage, int task)
		{
			setStatus(instanceID, stage, task, "UNDO");
		}

		/// <summary>
		/// Records the result RAN for the given task.
		/// </summary>
		public void setRan(string instanceID, int stage, int task)
		{
			setStatus(instanceID, stage, task, "RAN");
		}

		/// <summary>
		/// Records the result FAILED for the given task.
		/// </summary>
		public void setFailed(string instanceID, int stage, int task)
		{
			setStatus(instanceID, stage, task, "FAILED");
		}

		/// <summary>
		/// Checks only the first row's Status column and compares it case-insensitively, so
		/// "passed" matches "PASSED". A null or empty recordset gives false.
		/// </summary>
		private bool hasStatus(string instanceID, int stage, int task, string status)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string msg = "Calling IWEngine.GET_TASK(\"{0}\", \"{1}\", {2}, {3})";
			Trace.WriteLine(String.Format(msg, "", instanceID, stage, task));
			ADODB.Recordset rs = wengine.GET_TASK("", instanceID, stage, task);

			if(rs != null)
			{
				if(!rs.EOF)
				{
					string stat = rs.Fields["Status"].Value.ToString();

					if(stat.ToUpper().CompareTo(status.ToUpper()) == 0)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Tests for the literal status START.
		/// </summary>
		public bool hasStarted(string instanceID, int stage, int task)
		{
			return hasStatus(instanceID, stage, task, "START");
		}

		public bool hasPassed(string instanceID, int stage, int task)
		{
			return hasStatus(instanceID, stage, task, "PASSED");
		}

		public bool hasFailed(string instanceID, int stage, int task)
		{
			return hasStatus(instanceID, stage, task, "FAILED");
		}

		/// <summary>
		/// Overwrites the task's notes with the given text through the engine.
		/// </summary>
		public void setTaskNotes(string instanceID, int stage, int task, string notes)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string msg = "Calling IWEngine.SET_NOTES(\"{0}\", \"{1}\", {2}, {3}, \"{4}\")";
			Trace.WriteLine(String.Format(msg, "", instanceID, stage, task, notes));
			wengine.SET_NOTES("", instanceID, stage, task, notes);
		}

		/// <summary>
		/// Unlike the other engine calls, SetTaskField takes no leading empty-string argument, so
		/// the instance ID comes first.
		/// </summary>
		public void setTaskField(string instanceID, int stage, int task, string field, string value)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);
	
			string msg = "Calling IWEngine.SetTaskField(\"{0}\", {1}, {2}, \"{3}\", \"{4}\")";
			Trace.WriteLine(String.Format(msg, instanceID, stage, task, field, value));
			wengine.SetTaskField(instanceID, stage, task, field, value);
		}

		/// <summary>
		/// Reads one column from the first row that getTask returns, and returns an empty string
		/// when there is no row. The field name has to be a column of that recordset.
		/// </summary>
		public string getTaskField(string instanceID, int stage, int task, string field)
		{
			string taskField = String.Empty;

			ADODB.Recordset rs = this.getTask(instanceID, stage, task);

			if(rs != null)
			{
				if(!rs.EOF)
				{
					taskField = rs.Fields[field].Value.ToString();
				}
			}

			return taskField;
		}

		public string getTaskHelpText(string instanceID, int stage, int task)
		{
			return getTaskField(instanceID, stage, task, "HelpText");
		}

		public string getTaskDescription(string instanceID, int stage, int task)
		{
			return getTaskField(instanceID, stage, task, "Description");
		}

		public string getTaskNotes(string instanceID, int stage, int task)
		{
			return getTaskField(instanceID, stage, task, "Notes");
		}

		public string getStoresNotes(string instanceID, int stage, int task)
		{
			return getTaskField(instanceID, stage, task, "StoresNotes");
		}

		/// <summary>
		/// Same pattern as getTaskField but on the GET_LC life cycle row: empty when there is no
		/// row, otherwise the named column as text.
		/// </summary>
		public string getLifeCycleField(string instanceID, string field)
		{
			string lifeCycleField = String.Empty;

			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			Trace.WriteLine(String.Format("Calling IWEngine.GET_LC(\"{0}\", \"{1}\")", "", instanceID));
			ADODB.Recordset rs = wengine.GET_LC("", instanceID);

			if(rs != null)
			{
				if(!rs.EOF)
				{
					lifeCycleField = rs.Fields[field].Value.ToString();
				}
			}

			return lifeCycleField;
		}

		public string getLifeCycleDescription(string instanceID)
		{
			return getLifeCycleField(instanceID, "Description");
		}
		public string getLifeCycleModified(string instanceID)
		{
			return getLifeCycleField(instanceID, "Modified");
		}
		/// <summary>
		/// The comparison is exact and case-sensitive, so a life cycle whose status is
		/// "Manual-Passed" counts as not complete here, although Action treats that status as
		/// passed.
		/// </summary>
		public bool isLifeCycleComplete(string instanceID)
		{
			return getLifeCycleField(instanceID, "Status").CompareTo("PASSED") == 0;
		}

		/// <summary>
		/// Gives the Description column of the instance's current task, or an empty string when the
		/// engine returns no current task.
		/// </summary>
		public string getCurrentTaskDescription(string instanceID)
		{
			string description = String.Empty;
			ADODB.Recordset rs = getCurrentTask(instanceID);

			if(rs != null)
			{
				if(!rs.EOF)
				{
					description = rs.Fields["Description"].Value.ToString();
				}
			}

			return description;
		}

		/// <summary>
		/// Builds one TaskListData per procedure in status INSTAGE for any employee, because ID 0
		/// is sent as an empty string. Row IDs are numbered from 1 in recordset order, not taken
		/// from the data.
		/// </summary>
		public ArrayList getTaskList()
		{
			ArrayList tasks = new ArrayList();
			try
			{
				ADODB.Recordset rs = getProcedures(0, "INSTAGE", "");

				if(rs != null)
				{
					string				instanceID;
					DateTime			waitTaskCompletionDate;
					TaskWarning			taskWarning = TaskWarning.Green;
					long				rowID = 1;

					while(!rs.EOF)
					{
						taskWarning = TaskWarning.Green;
						instanceID = rs.Fields["InstanceID"].Value.ToString();
						waitTaskCompletionDate = this.getWaitTaskCompletionDate(instanceID);

						// With no wait-task date, the procedure's Created date is shown instead
						// and the row is always Red. If Created cannot be cast to DateTime, the
						// due date stays DateTime.MinValue.
						if(waitTaskCompletionDate == DateTime.MinValue)
						{
							if(rs.Fields["Created"].Value.ToString().Length > 0)
							{
								try
								{
									waitTaskCompletionDate = (DateTime)rs.Fields["Created"].Value;
								}
								catch
								{
								}
							}

							taskWarning = TaskWarning.Red;
						}
						else
						{
							// The first test is already covered by the second, so anything due up
							// to three days from today is Red. With today the 10th, the 13th is
							// Red, the 14th to the 17th are Amber, and the 18th or later stays
							// Green.
							if(waitTaskCompletionDate <= DateTime.Today || waitTaskCompletionDate <= (DateTime.Today + new TimeSpan(3, 0, 0, 0)))
							{
								taskWarning = TaskWarning.Red;
							}
							else
							{
								if(waitTaskCompletionDate <= (DateTime.Today + new TimeSpan(7, 0, 0, 0)))
								{
									taskWarning = TaskWarning.Amber;
								}
							}
						}

						// One list row per procedure, holding the procedure's description as its
						// type and the current task's description as its text.
						TaskListData taskList = new TaskListData();

						taskList.setTaskID(rowID);
						taskList.setTaskType(rs.Fields["Description"].Value.ToString());
						taskList.setDescription(this.getCurrentTaskDescription(instanceID));
						taskList.setDueDate(waitTaskCompletionDate);
						taskList.setTaskWarning(taskWarning);

						tasks.Add(taskList);

						rowID++;
						// Advancing the cursor is what ends the loop at EOF; without it the loop
						// would never finish.
						rs.MoveNext();
					}
				}
			}
			catch(Exception e)
			{
				// Any exception ends the loop, shows the message, and returns the rows collected
				// so far.
				MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			return tasks;
		}

		/// <summary>
		/// Despite its name, procedureID is used as an instance ID. A current WAITTASK gives its
		/// own DueForCompletion, and a current SELTASK gives the first WAITTASK subtask with a
		/// non-empty due date. Anything else gives DateTime.MinValue.
		/// </summary>
		public DateTime getWaitTaskCompletionDate(string procedureID)
		{
			DateTime waitTaskCompletionDate = DateTime.MinValue;

			ADODB.Recordset rs = this.getCurrentTask(procedureID);

			if(rs != null)
			{
				if(!rs.EOF)
				{
					if(rs.Fields["PROGRAM"].Value.ToString() == "WAITTASK")
					{
						if(rs.Fields["DueForCompletion"].Value.ToString().Length != 0)
						{
							waitTaskCompletionDate = (DateTime)rs.Fields["DueForCompletion"].Value;
						}
					}
					else
					{
						if(rs.Fields["PROGRAM"].Value.ToString() == "SELTASK")
						{
							ADODB.Recordset subTasks = this.getSubtasks(
								rs.Fields["InstanceID"].Value.ToString(), 
								(int)rs.Fields["StageID"].Value, 
								(int)rs.Fields["TaskID"].Value);

							if(subTasks != null)
							{
								while(!subTasks.EOF)
								{
									if(subTasks.Fields["PROGRAM"].Value.ToString() == "WAITTASK")
									{
										if(subTasks.Fields["DueForCompletion"].Value.ToString().Length != 0)
										{
											waitTaskCompletionDate = (DateTime)subTasks.Fields["DueForCompletion"].Value;

											//have found a wait task date so break out and return that date
											break;
										}
									}

									subTasks.MoveNext();
								}
							}
						}
					}
				}
			}

			// The time of day is dropped so that getTaskList can compare against DateTime.Today.
			// DateTime.MinValue is already midnight, so it passes through unchanged and still
			// matches the MinValue check in getTaskList.
			return new DateTime(
					waitTaskCompletionDate.Year, 
					waitTaskCompletionDate.Month, 
					waitTaskCompletionDate.Day, 
					0, 0, 0, 0);
		}

		/// <summary>
		/// The class name appends type in its original case. "Disciplinary" with dataID 42 gives
		/// entity class "employeeDisciplinary", definition "DisciplinaryP" and expression
		/// "employeeDisciplinary.id = 42". Any other type keeps the class "employee".
		/// </summary>
		public string startProcedure(string type, long dataID, long employeeID)
		{
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			string entityClass = "employee";

			string t = type.ToLower();

			if(t.CompareTo("disciplinary") == 0 || t.CompareTo("grievance") == 0)
			{
				entityClass += type;
			}

			type += "P";

			string expression = entityClass + ".id = " + dataID.ToString();
			string procedureID = null;

			Trace.WriteLine(String.Format("Calling IWEngine.START_LCF(\"{0}\", \"{1}\", \"{2}\")", "SYSTEM", type, expression));
			// This is the only life cycle start that passes "SYSTEM" as the first argument; the
			// LCTASK branch of Action passes an empty string.
			procedureID = wengine.START_LCF("SYSTEM", type, expression);

			string msg = "Calling IWEngine.SET_LCENTITY(\"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", \"{8}\")";
			Trace.WriteLine(String.Format(msg, "", procedureID, entityClass, dataID.ToString(), "", "", "", "", employeeID.ToString()));
			// Links the new instance to the entity class and data ID and records the employee ID,
			// then returns the engine's instance ID.
			wengine.SET_LCENTITY("", procedureID, entityClass, dataID.ToString(), "", "", "", "", employeeID.ToString());

			return procedureID;
		}

		/// <summary>
		/// Needs a life cycle row and a task row to exist, an EmployeeId that parses as a long, and
		/// columns of the types cast below. A false return means no result was recorded. True means
		/// a result was recorded, except for a USERTASK that had already finished.
		/// </summary>
		public bool Action(string instanceID, int stage, int task)
		{
			// Both flags are cleared first, so an early return leaves them false.
			this.procedureComplete = false;
			this.sqlDone = false;
			IWEngine wengine = WEngineFactory.GetWEngineInstance(this.dsn);

			Trace.WriteLine(String.Format("Calling IWEngine.GET_LC(\"{0}\", \"{1}\")", "", instanceID));
			ADODB.Recordset lifeCycle = wengine.GET_LC("", instanceID);

			// entityClassKey is appended to any SQL text that the task runs, and employeeID drives
			// document generation and entity linking.
			string procedureStatus = lifeCycle.Fields["STATUS"].Value.ToString();
			string entityClassKey = lifeCycle.Fields["ENTITYCLASSIFICATIONKEY"].Value.ToString();
			long   employeeID	  = long.Parse(lifeCycle.Fields["EmployeeId"].Value.ToString());

			// The result that will be recorded unless a branch below changes it to RAN or FAILED.
			string status = "PASSED";

			Trace.WriteLine(String.Format("Calling IWEngine.GET_TASK(\"{0}\", \"{1}\", {2}, {3})", "", instanceID, stage, task));
			ADODB.Recordset current = wengine.GET_TASK("", instanceID, stage, task);

			bool hassubtasks = false;

			Trace.WriteLine(String.Format("Calling IWEngine.GET_SUBTASKS(\"{0}\", \"{1}\", {2}, {3})", "", instanceID, stage, task));

			ADODB.Recordset subtasks = wengine.GET_SUBTASKS("", instanceID, stage, task);
			// Any subtask row makes hassubtasks true, which changes how a USERTASK without a
			// repeat limit is recorded.
			if(!subtasks.EOF)
			{
				hassubtasks = true;
			}

			string program					= current.Fields["PROGRAM"].Value.ToString();
			string description				= current.Fields["DESCRIPTION"].Value.ToString();
			string modifiedBy				= current.Fields["MODIFIEDBY"].Value.ToString();
			DateTime modified				= (DateTime)current.Fields["MODIFIED"].Value;
			string helpText					= current.Fields["HELPTEXT"].Value.ToString();
			bool showHelpInDialog			= (bool)current.Fields["ShowHelpInDialog"].Value;
			string rerun					= current.Fields["RERUN"].Value.ToString();
			string rerunDropsout			= current.Fields["RERUNDROPSOUT"].Value.ToString();
			string storesNotes				= current.Fields["STORESNOTES"].Value.ToString();
			string notes					= current.Fields["NOTES"].Value.ToString();
			string notesPrompt				= current.Fields["NotesPrompt"].Value.ToString();
			string guidcode					= current.Fields["GUID"].Value.ToString();
			string sqlText					= current.Fields["SQLText"].Value.ToString();
			string status2					= current.Fields["STATUS"].Value.ToString();
			int repeatMax					= (int)current.Fields["REPEATMAX"].Value;
			int repeated					= (int)current.Fields["REPEATED"].Value;
			string formName					= current.Fields["FORMNAME"].Value.ToString();
			string scriptText				= current.Fields["SCRIPTTEXT"].Value.ToString();
			string task3					= current.Fields["KEY"].Value.ToString();
			string documentName				= current.Fields["DOCUMENTNAME"].Value.ToString();

			Trace.WriteLine(String.Format("Calling IWEngine.GET_LC(\"{0}\", \"{1}\")", "", instanceID));
			// The life cycle is read again after the notes-free task reads, to get ENTITYKEY1,
			// STAGEN and the current STATUS.
			lifeCycle = wengine.GET_LC("", instanceID);

			string entityKey1	= lifeCycle.Fields["ENTITYKEY1"].Value.ToString();
			int stagen			= (int)lifeCycle.Fields["STAGEN"].Value;
			string status3		= lifeCycle.Fields["STATUS"].Value.ToString();
			string proStatus	= "";

			// Manual variants are mapped to their plain status. Any status not listed leaves
			// proStatus empty, and the task is then treated as still open.
			if(status3 == "PASSED" || status3 == "Manual-Passed")
			{
				proStatus = "PASSED";
			}
			else
			{
				if(status3 == "INSTAGE" || status3 == "Manual-INSTAGE")
				{
					proStatus = "INSTAGE";
				}
				else
				{
					if(status3 == "FAILED" || status3 == "Manual-FAILED")
					{
						proStatus = "FAILED";
					}
				}
			}

			// Only the exact text "False" skips the notes dialog. The dialog title falls back to
			// "Notes" when there is no prompt, and cancelling keeps the stored notes.
			if(storesNotes != "False")
			{
				Calrinix.Workflow.Forms.TaskNotesForm taskFormNotes = new Calrinix.Workflow.Forms.TaskNotesForm();
				if(notesPrompt.Length == 0)
				{
					taskFormNotes.Text = "Notes";
				}
				else
				{
					taskFormNotes.Text = notesPrompt;
				}
				taskFormNotes.setNotes(notes);
			
				if(taskFormNotes.ShowDialog() == DialogResult.OK)
				{
					string newNotes = taskFormNotes.getNotes();
					Trace.WriteLine(String.Format("Calling IWEngine.SET_NOTES( \"{0}\", \"{1}\", {2}, {3}, \"{4}\")", 
						"", instanceID, stage, task, newNotes));
					wengine.SET_NOTES("", instanceID, stage, task, newNotes);
				}
			}

			// Becomes "RETURN FALSE" when the procedure has passed or failed, or when STAGEN is
			// greater than this task's stage. Most program branches then return false without
			// recording anything.
			string repeatDrops = "RETURN TRUE";

			if(proStatus == "PASSED" || proStatus == "FAILED")
			{
				repeatDrops = "RETURN FALSE";
			}

			if(stagen > stage)
			{
				repeatDrops = "RETURN FALSE";
			}

			// A USERTASK that already PASSED or RAN returns true without recording a result. It
			// never checks repeatDrops.
			if(program == "USERTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return true;
				}

				// Subtasks with no repeat limit record RAN. With a limit, RAN is recorded only at
				// the limit: REPEATMAX 3 with REPEATED 3 gives RAN, but REPEATED 2 leaves PASSED.
				if(hassubtasks && repeatMax == 0)
				{
					status = "RAN";
				}
				else
				{
					if(repeatMax != 0)
					{
						if(repeated == repeatMax)
						{
							status = "RAN";
						}
					}
				}

				// A description of exactly "FAIL" overrides both cases above and records FAILED.
				if(description == "FAIL")
				{
					status = "FAILED";
				}
			}

			if(program == "USERTASK" || program == "PASSTASK")
			{
				// The SQL text is run with the entity key appended after a space. A failure is
				// only shown, sqlDone stays false, and the result is still recorded below.
				if(sqlText.Length > 0)
				{
					if(employeeManager.getEmployeeManagerAdo() != null)
					{
						try
						{
							employeeManager.getEmployeeManagerAdo().executeSQL(sqlText + " " + entityClassKey);
							this.sqlDone = true;
						}
						catch(Exception e)
						{
							MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			}

			// For this and the following wait-style branches, a task that already PASSED or RAN,
			// or a repeatDrops of "RETURN FALSE", ends the call with nothing recorded. Otherwise
			// PASSED is recorded.
			if(program == "SELECTEMPLOYEETASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				}
			}

			if(program == "EMAILTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				}
			}

			if(program == "SCRIPTTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				}
			}

			if(program == "FORMTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				}
			}

			if(program == "DECTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				} 

				Trace.WriteLine(String.Format("Calling IWEngine.GET_CHILDSTAGESFORDECTASK(\"{0}\", \"{1}\", {2}, {3})"
					, "", instanceID, stage, task));
				// The decision needs at least two child stage rows, because the first two rows
				// supply the two button texts.
				ADODB.Recordset setstages = wengine.GET_CHILDSTAGESFORDECTASK("", instanceID, stage, task);

				string text1 = setstages.Fields["LINKTEXT"].Value.ToString();
				string linkTag1 = setstages.Fields["LINKTAG"].Value.ToString();
				setstages.MoveNext();

				string text2 = setstages.Fields["LINKTEXT"].Value.ToString();

				Calrinix.Workflow.Forms.TaskDecisionForm taskForm = new Calrinix.Workflow.Forms.TaskDecisionForm();
				taskForm.setDecisionText(description);

				// The row tagged LINKTRUE always supplies the first button text, whichever row it
				// is.
				if(linkTag1 == "LINKTRUE")
				{
					taskForm.setButtonText(text1, text2);
				}
				else
				{
					taskForm.setButtonText(text2, text1);
				}

				// Cancel records RAN. Any other dialog result leaves PASSED.
				if(taskForm.ShowDialog() == DialogResult.Cancel)
				{
					status = "RAN";
				}
			}

			//setdocumentname for documenttask
			if(program == "DOCUMENTTASK")
			{
				// A finished or dropped-out document task opens the document stored in its GUID
				// column instead of generating one, and records nothing.
				if(status2 == "PASSED" || status2 == "RAN")
				{
					calrinixDocument.openDocument(guidcode);
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					calrinixDocument.openDocument(guidcode);
					return false;
				} 
            
				try
				{
					Calrinix.Data.EmployeeData employee = this.employeeManager.getEmployee(employeeID);
					string employeeFolder			= employeeID.ToString();
					string employeeDestination		= System.IO.Path.Combine(documentDestination, employeeFolder);
					// The generated file path replaces the GUID value. Employee 42, instance
					// "ABC", stage 2 and task 5 give documentDestination\42\ABC25.doc.
					guidcode = employeeDestination + "\\" + instanceID + Convert.ToString(stage) + Convert.ToString(task) + ".doc";

					// The document generator receives today's job, the disciplinary and grievance
					// data for this instance, and the holiday entitlement before the document is
					// created.
					calrinixDocument.setJobData(this.jobManager.getEmployeeJob(employeeID, DateTime.Today));
					calrinixDocument.setDisciplinaryData(this.disciplinaryManager.getDisciplinary(instanceID));
					calrinixDocument.setGrievanceData(this.grievanceManager.getGrievance(instanceID));
					
					calrinixDocument.setHolidayEntitlementData(this.entitlementManager.getEntitlement(employeeID, "Holiday"));
					
					// Only a successful creation updates the engine. GUID is set to the path
					// relative to the saved-documents folder, here "42\ABC25.doc".
					if(calrinixDocument.createStationeryDocument(employeeID, System.IO.Path.Combine(documentSource, documentName), guidcode, true))
					{
						string savedDocument = System.IO.Path.Combine(employeeFolder, System.IO.Path.GetFileName(guidcode));

						Trace.WriteLine(String.Format("Calling IWEngine.SET_GUID(\"{0}\", \"{1}\", {2}, {3}, \"{4}\")", "", instanceID, stage, task, savedDocument));
						wengine.SET_GUID("", instanceID, stage, task, savedDocument);

						// A document record is saved only when the task names a template. Any name
						// containing "contract" in any case gets the type Contract; otherwise the
						// type is the folder part before the last backslash, so
						// "Letters\Warning.doc" gives "Letters".
						if(documentName.Length > 0)
						{
							Calrinix.Data.EmployeeDocumentData document = new EmployeeDocumentData();
							document.setCalrinixID(employeeID);

							if(documentName.ToLower().IndexOf("contract") >= 0)
							{
								document.setDocumentType("Contract");
							}
							else
							{
								document.setDocumentType(documentName.Substring(0, documentName.LastIndexOf('\\')));
							}
            
							document.setDocumentTemplate(documentSource + "\\" + documentName);
							document.setFilename(System.IO.Path.Combine(employeeFolder, System.IO.Path.GetFileName(guidcode)));
							document.setDateCreated(DateTime.Now);
							
							this.documentManager.save(ref document);

							// In this branch the SQL runs only after the document record is saved,
							// and a failure here falls into the catch below.
							if(sqlText.Length > 0)
							{
								if(employeeManager.getEmployeeManagerAdo() != null)
								{
									employeeManager.getEmployeeManagerAdo().executeSQL(sqlText + " " + entityClassKey);
									this.sqlDone = true;
								}
							}
						}
					}
				}
				catch(Exception e)
				{
					// Any generation failure is shown, and the code then goes on to record PASSED
					// for the task.
					MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
	    
			if(program == "SELTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				}

				// A selection task that is still open always records RAN instead of PASSED.
				status = "RAN";
			}

			// A wait task that is still open records PASSED.
			if(program == "WAITTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				}
			}

			// A life cycle task that is still open starts a child procedure, then records PASSED
			// for this task.
			if(program == "LCTASK")
			{
				if(status2 == "PASSED" || status2 == "RAN")
				{
					return false;
				}

				if(repeatDrops == "RETURN FALSE")
				{
					return false;
				}

				Trace.WriteLine(String.Format("Calling IWEngine.START_LCF(\"{0}\", \"{1}\", \"{2}\")", "", task3, ""));
				// A life cycle task starts a child procedure from the definition named in the
				// task's KEY field, then links it to the employee entity using the parent's
				// EntityKey1 and employee ID.
				string newInstance = wengine.START_LCF("", task3, "");

				Trace.WriteLine(String.Format("Calling IWEngine.START_LC(\"{0}\", \"{1}\")", "", newInstance));
				ADODB.Recordset thisInstance = wengine.GET_LC("", newInstance);

				string ekString = entityKey1;
				// The child is linked under the fixed class "EMPLOYEE" with the parent's
				// EntityKey1 and employee ID, not the parent's classification key.
				string entityClassKeyString = "EMPLOYEE";

				Trace.WriteLine(String.Format("Calling IWEngine.SET_LCENTITY(\"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", \"{8}\")", 
					"", newInstance, entityClassKeyString, ekString, "", "", "", "", employeeID.ToString()));
				wengine.SET_LCENTITY("", newInstance, entityClassKeyString, ekString, "", "", "", "", employeeID.ToString());
			}

			string resultPath = null;

			Trace.WriteLine(String.Format("Calling IWEngine.SET_RESULT(\"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\", out \"{5}\", \"{6}\")", 
				"", instanceID , stage, task, status, "", ""));
			// The result is recorded for every path that reaches here, including those where
			// dialogs, SQL or document generation failed.
			wengine.SET_RESULT("", instanceID , stage, task, status, out resultPath, "");
			Trace.WriteLine(String.Format("IWEngine.SET_RESULT outputted \"{0}\"", resultPath));

			Trace.WriteLine(String.Format("Calling IWEngine.GET_LC(\"{0}\", \"{1}\")", "", instanceID));
			// The life cycle is read again to see whether this result finished the procedure. Only
			// exact PASSED or FAILED set procedureComplete; manual statuses do not.
			lifeCycle = wengine.GET_LC("", instanceID);
            
			proStatus = lifeCycle.Fields["STATUS"].Value.ToString();

			if(proStatus == "PASSED" || proStatus == "FAILED")
			{
				procedureComplete = true;
			}

			return true;
		}
	}
}
