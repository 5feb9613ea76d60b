/*
 * Defines IWEngine, the operations callers use to read and update workflow life cycles, stages and
 * tasks. It also defines WEngineImplementation1, which carries those operations out by forwarding
 * to the WELib COM component. Every method of WEngineImplementation1 writes a Trace line, creates
 * a fresh WELib.WEngineClass instance and passes its arguments on unchanged, returning whatever
 * the component returns. No state is kept between calls and no exceptions are caught, so COM
 * errors reach the caller.
 */
using System.Data.Odbc;
using Calrinix.WorkflowEngine;
using ADODB;

namespace Calrinix.WorkflowEngine
{
    /// <summary>
    /// WEngineImplementation1 forwards parameters as given, so their meaning, and what empty or
    /// zero values do, is decided by the engine behind the interface.
    /// </summary>
    public interface IWEngine
    {
        //Methods required

        //GET_SUBTASKS from COM (WEngine)
        ADODB.Recordset GET_SUBTASKS(string p1, string instanceID, int stage, int task);
        
        //GET_LCFOREMPLOYEE and GET_LCFORUSER from COM
        ADODB.Recordset GET_LCFORUSER(string p);
        /// <summary>
        /// The three filters are strings passed through together with the first argument; nothing
        /// here checks or escapes them.
        /// </summary>
        ADODB.Recordset GET_LCFOREMPLOYEE(string p, string employee, string status, string description);
        
        //GET_CURRENT_TASK by extracting code from COM
        ADODB.Recordset GET_CURRENT_TASK(string p, string instanceID);

        //GET_TASK by extracting code from COM
        ADODB.Recordset GET_TASK(string p, string instanceID, int stage, int task);

        //GET_TASKS by extracting code from COM
        ADODB.Recordset GET_TASKS(string p, string instanceID);

        //GetValidLC by extracting code from COM
        ADODB.Recordset GetValidLC(int lifeCycleID);

        //GetValidTasks by extracting code from COM
        ADODB.Recordset GetValidTasks(int lifeCycleID, int stageID);
       
        //GetInstageCount by extracting code from COM
        int GetInstageCount(string id, string type);

        //SET_RESULT by extracting code from COM
        void SET_RESULT(string p, string instanceID, int stage, int task, string status, out string path, string p_7);

        //SetTaskField by extracting code from COM
        void SetTaskField(string instanceID, int stage, int task, string field, string value);

        //SET_NOTES by extracting code from COM
        void SET_NOTES(string p, string instanceID, int stage, int task, string notes);

        //GET_LC by extracting code from COM
        ADODB.Recordset GET_LC(string p, string instanceID);

        //START_LCF by extracting code from COM
        string START_LCF(string p, string type, string strECKey);

        //SET_LCENTITY by extracting code from COM
        void SET_LCENTITY(string p, string instance, string table, string p_4, string p_5, string p_6, string p_7, string p_8, string p_9);

        //GET_CHILDSTAGESFORDECTASK by extracting code from COM
        ADODB.Recordset GET_CHILDSTAGESFORDECTASK(string p, string instanceID, int stage, int task);

        //SET_GUID by extracting code from COM
        void SET_GUID(string p, string instanceID, int stage, int task, string GUID);
    }

    public class WEngineImplementation1 : IWEngine
    {
        /// <summary>
        /// The dsn argument is neither stored nor passed on; the COM instances created later get no
        /// DSN from this class.
        /// </summary>
        public WEngineImplementation1(string dsn)
        {
            System.Diagnostics.Trace.WriteLine("WEngineImplementation1(string dsn) constructed");
        }
        #region IWEngine Members

        /// <summary>
        /// A new COM object per call means nothing set up by one call is available to the next.
        /// </summary>
        public ADODB.Recordset GET_SUBTASKS(string p1, string instanceID, int stage, int task)
        {
            System.Diagnostics.Trace.WriteLine("GET_SUBTASKS called");
            // Creating WEngineClass needs the WELib COM class registered on the machine; if it is
            // not, this line throws.
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GET_SUBTASKS(p1, instanceID, stage, task);
        }

        public ADODB.Recordset GET_LCFORUSER(string p)
        {
            System.Diagnostics.Trace.WriteLine("GET_LCFORUSER called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GET_LCFORUSER(p);
        }

        public ADODB.Recordset GET_LCFOREMPLOYEE(string p, string employee, string status, string description)
        {
            System.Diagnostics.Trace.WriteLine("GET_LCFOREMPLOYEE called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GET_LCFOREMPLOYEE(p, employee, status, description);
        }

        public ADODB.Recordset GET_CURRENT_TASK(string p, string instanceID)
        {            
            System.Diagnostics.Trace.WriteLine("GET_CURRENT_TASK called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            // Trace output goes to the configured trace listeners, not to the Logger file.
            return wengineImplementation.GET_CURRENT_TASK(p, instanceID);
        }

        public ADODB.Recordset GET_TASK(string p, string instanceID, int stage, int task)
        {
            System.Diagnostics.Trace.WriteLine("GET_TASK called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            // Stage and task numbers go to the component as ints with no range check here.
            return wengineImplementation.GET_TASK(p, instanceID, stage, task);
        }

        public ADODB.Recordset GET_TASKS(string p, string instanceID)
        {
            System.Diagnostics.Trace.WriteLine("GET_TASKS called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GET_TASKS(p, instanceID);
        }

        public ADODB.Recordset GetValidLC(int lifeCycleID)
        {
            System.Diagnostics.Trace.WriteLine("GetValidLC called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GetValidLC(lifeCycleID);
        }

        public ADODB.Recordset GetValidTasks(int lifeCycleID, int stageID)
        {
            System.Diagnostics.Trace.WriteLine("GetValidTasks called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GetValidTasks(lifeCycleID, stageID);
        }

        /// <summary>
        /// The count is whatever integer the COM method returns; no default is substituted.
        /// </summary>
        public int GetInstageCount(string id, string type)
        {
            System.Diagnostics.Trace.WriteLine("GetInstageCount called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GetInstageCount(id, type);
        }

        /// <summary>
        /// Bridges the interface's out parameter to the COM method's ref parameter.
        /// </summary>
        public void SET_RESULT(string p, string instanceID, int stage, int task, string status, out string path, string p_7)
        {
            System.Diagnostics.Trace.WriteLine("SET_RESULT called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            // A ref argument must be definitely assigned before the call, so path starts as null
            // and then holds whatever the COM method writes back.
            path = null;
            wengineImplementation.SET_RESULT(p, instanceID, stage, task, status, ref path, p_7);
        }

        /// <summary>
        /// Unlike the other members, takes no leading string argument; field and value go to the
        /// component as given.
        /// </summary>
        public void SetTaskField(string instanceID, int stage, int task, string field, string value)
        {
            System.Diagnostics.Trace.WriteLine("SetTaskField called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            wengineImplementation.SetTaskField(instanceID, stage, task, field, value);
        }

        public void SET_NOTES(string p, string instanceID, int stage, int task, string notes)
        {
            System.Diagnostics.Trace.WriteLine("SET_NOTES called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            // Notes text is passed on without quote doubling; the component receives it exactly as
            // given.
            wengineImplementation.SET_NOTES(p, instanceID, stage, task, notes);
        }

        public ADODB.Recordset GET_LC(string p, string instanceID)
        {
            System.Diagnostics.Trace.WriteLine("GET_LC called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.GET_LC(p, instanceID);
        }

        /// <summary>
        /// Returns the string produced by the COM START_LCF call directly.
        /// </summary>
        public string START_LCF(string p, string type, string strECKey)
        {
            System.Diagnostics.Trace.WriteLine("START_LCF called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            return wengineImplementation.START_LCF(p, type, strECKey);
        }

        /// <summary>
        /// All nine strings are forwarded in the order the interface declares them.
        /// </summary>
        public void SET_LCENTITY(string p, string instance, string table, string p_4, string p_5, string p_6, string p_7, string p_8, string p_9)
        {
            System.Diagnostics.Trace.WriteLine("SET_LCENTITY called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            wengineImplementation.SET_LCENTITY(p, instance, table, p_4, p_5, p_6, p_7, p_8, p_9);
        }

        public ADODB.Recordset GET_CHILDSTAGESFORDECTASK(string p, string instanceID, int stage, int task)
        {
            System.Diagnostics.Trace.WriteLine("GET_CHILDSTAGESFORDECTASK called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            // Returns the component's Recordset for the given stage and task, which may be empty;
            // nothing here checks its contents.
            return wengineImplementation.GET_CHILDSTAGESFORDECTASK(p, instanceID, stage, task);
        }

        /// <summary>
        /// Passes the GUID text on unchanged; no format check is made here.
        /// </summary>
        public void SET_GUID(string p, string instanceID, int stage, int task, string GUID)
        {
            System.Diagnostics.Trace.WriteLine("SET_GUID called");
            WELib.WEngine wengineImplementation = new WELib.WEngineClass();
            wengineImplementation.SET_GUID(p, instanceID, stage, task, GUID);
        }
        #endregion
    }
}
