// Stand-in for WELib, the older COM workflow engine that Calrinix.WorkflowEngine wraps when the
// appSetting WorkflowEngine is "old". That engine is not installed here: creating it fails as an
// unregistered COM class would, and the C# engine (the default) is the one that runs.
using System;

namespace WELib
{
	public interface WEngine
	{
		ADODB.Recordset GET_SUBTASKS(string p1, string instanceID, int stage, int task);
		ADODB.Recordset GET_LCFORUSER(string p);
		ADODB.Recordset GET_LCFOREMPLOYEE(string p, string employee, string status, string description);
		ADODB.Recordset GET_CURRENT_TASK(string p, string instanceID);
		ADODB.Recordset GET_TASK(string p, string instanceID, int stage, int task);
		ADODB.Recordset GET_TASKS(string p, string instanceID);
		ADODB.Recordset GetValidLC(int lifeCycleID);
		ADODB.Recordset GetValidTasks(int lifeCycleID, int stageID);
		int GetInstageCount(string id, string type);
		void SET_RESULT(string p, string instanceID, int stage, int task, string status, ref string path, string p_7);
		void SetTaskField(string instanceID, int stage, int task, string field, string value);
		void SET_NOTES(string p, string instanceID, int stage, int task, string notes);
		ADODB.Recordset GET_LC(string p, string instanceID);
		string START_LCF(string p, string type, string strECKey);
		void SET_LCENTITY(string p, string instance, string table, string p_4, string p_5, string p_6, string p_7, string p_8, string p_9);
		ADODB.Recordset GET_CHILDSTAGESFORDECTASK(string p, string instanceID, int stage, int task);
		void SET_GUID(string p, string instanceID, int stage, int task, string GUID);
	}

	public class WEngineClass : WEngine
	{
		private const string NotAvailable = "The WELib workflow engine (WorkflowEngine=old) is not available on this machine.";

		public WEngineClass()
		{
			throw new NotSupportedException(NotAvailable);
		}

		public ADODB.Recordset GET_SUBTASKS(string p1, string instanceID, int stage, int task) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GET_LCFORUSER(string p) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GET_LCFOREMPLOYEE(string p, string employee, string status, string description) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GET_CURRENT_TASK(string p, string instanceID) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GET_TASK(string p, string instanceID, int stage, int task) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GET_TASKS(string p, string instanceID) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GetValidLC(int lifeCycleID) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GetValidTasks(int lifeCycleID, int stageID) { throw new NotSupportedException(NotAvailable); }
		public int GetInstageCount(string id, string type) { throw new NotSupportedException(NotAvailable); }
		public void SET_RESULT(string p, string instanceID, int stage, int task, string status, ref string path, string p_7) { throw new NotSupportedException(NotAvailable); }
		public void SetTaskField(string instanceID, int stage, int task, string field, string value) { throw new NotSupportedException(NotAvailable); }
		public void SET_NOTES(string p, string instanceID, int stage, int task, string notes) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GET_LC(string p, string instanceID) { throw new NotSupportedException(NotAvailable); }
		public string START_LCF(string p, string type, string strECKey) { throw new NotSupportedException(NotAvailable); }
		public void SET_LCENTITY(string p, string instance, string table, string p_4, string p_5, string p_6, string p_7, string p_8, string p_9) { throw new NotSupportedException(NotAvailable); }
		public ADODB.Recordset GET_CHILDSTAGESFORDECTASK(string p, string instanceID, int stage, int task) { throw new NotSupportedException(NotAvailable); }
		public void SET_GUID(string p, string instanceID, int stage, int task, string GUID) { throw new NotSupportedException(NotAvailable); }
	}
}
