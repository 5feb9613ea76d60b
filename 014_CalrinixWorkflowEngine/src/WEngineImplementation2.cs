/*
 * Moves workflow instances, stored in WFLifeCycle, WFStage and WFTask, through their life cycles
 * using ADODB recordsets. It starts an instance from a template, records task results, advances
 * stages, repeats stage ranges and runs automatic tasks. Most members build one SQL string by
 * concatenation and a second from a Queries template. They compare the two with TestQuery and
 * execute the template version. SET_RESULT updates a task, then calls UpdateInstance to advance
 * the instance and AUTORUN_LC, which can call SET_RESULT again. START_LCF chooses a template, and
 * StartLC inserts its rows and ends with UpdateInstance.
 */
using System;
using System.Text;

using ADODB;

namespace Calrinix.WorkflowEngine
{
    /// <summary>
    /// Holds no fields of its own; all workflow state lives in the database tables it queries, so
    /// each call re-reads what it needs.
    /// </summary>
    public class WEngineImplementation2 : IWEngine
    {
        /// <summary>
        /// Only logs; no DSN is set, so queries use whatever connection settings DBEngine already
        /// has.
        /// </summary>
        public WEngineImplementation2()
        {
            Logger.LogInfo("WEngineImplementation2() called");
        }

        /// <summary>
        /// Hands dsn to DBEngine.SetDSN before any query of this object can run.
        /// </summary>
        public WEngineImplementation2(string dsn)
        {
            Logger.LogInfo("WEngineImplementation2(dsn) called");
            DBEngine.SetDSN(dsn);
        }


        #region IWEngine Members

        /// <summary>
        /// Returns the direct children of task within one stage of an instance, meaning the WFTask
        /// rows whose PARENTID equals task, ordered by Key. An empty result means the task has no
        /// sub tasks, which HasSubTasks relies on; p is only logged.
        /// </summary>
        public Recordset GET_SUBTASKS(string p1, string instanceID, int stage, int task)
        {
            Logger.LogInfo("Method: GET_SUBTASKS, Params: p1 = " + p1 + ", instanceID = " + instanceID + ", stage = " + stage + ", task = " + task, true);

            Logger.LogInfo("GET_SUBTASKS called");
            string query =
                "SELECT * FROM WFTASK WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                " AND PARENTID = " + task.ToString() + " ORDER BY [Key]";

            // The executed SQL comes from the Queries.GSTholder template, filled with instanceID,
            // stage and task in that order. The hand-built query above serves only as the
            // comparison in TestQuery.
            string queryT = string.Format(Queries.GSTholder, instanceID, stage.ToString(), task.ToString());

            TestQuery(query, queryT);

            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// Ignores p apart from logging and returns every WFLifeCycle row without a filter.
        /// </summary>
        public Recordset GET_LCFORUSER(string p)
        {
            Logger.LogInfo("GET_LCFORUSER called");
            Logger.LogInfo("Method: GET_LCFORUSER, Params: p = " + p, true);

            string query = "SELECT * from WFLifeCycle";
            return DBEngine.GenerateRecordSet(query);
        }

        /// <summary>
        /// Builds a WHERE clause from the non-empty filters and joins them with AND; with all three
        /// empty, no filter applies. Example: employee 'E7', status '' and description 'Leave' give
        /// ' WHERE EmployeeId = ...' followed by ' AND DESCRIPTION = ...'. employee, status and
        /// description must not be null, because their Length is read directly.
        /// </summary>
        public Recordset GET_LCFOREMPLOYEE(string p, string employee, string status, string description)
        {
            Logger.LogInfo("GET_LCFOREMPLOYEE called");
            Logger.LogInfo("Method: GET_LCFOREMPLOYEE, Params: p = " + p + ", employee = " + employee + ", status = " + status + ", description = " + description, true);

            string employeePart = string.Empty;
            string statusPart = string.Empty;
            string descPart = string.Empty;

            // bWhere records whether the WHERE keyword has already been emitted, so each later
            // filter starts with AND instead.
            bool bWhere = false;

            if (employee.Length > 0)
            {
                employeePart = " WHERE EmployeeId = '" + Utility.PreProcess(employee) + "'";
                bWhere = true;
            }

            if (status.Length > 0)
            {
                string sWhere = string.Empty;
                if (!bWhere)
                {
                    sWhere = " WHERE";
                }
                else
                {
                    sWhere = " AND";
                }

                statusPart = sWhere + " STATUS = '" + Utility.PreProcess(status) + "'";
                bWhere = true;
            }

            if (description.Length > 0)
            {
                string sWhere = string.Empty;
                if (!bWhere)
                {
                    sWhere = " WHERE";
                }
                else
                {
                    sWhere = " AND";
                }

                descPart = sWhere + " DESCRIPTION = '" + Utility.PreProcess(description) + "'";
            }

            string query = "SELECT * from WFLifeCycle" + employeePart + statusPart + descPart + " ORDER BY EmployeeId, Created DESC";

            // The three parts go into the Queries.GLCEholder template as separate pieces, so their
            // order and leading keywords must stay as built above.
            string queryT = string.Format(Queries.GLCEholder, employeePart, statusPart, descPart);

            TestQuery(query, queryT);
            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// Finds the START tasks of the instance's current stage by joining WFLifeCycle.StageN to
        /// WFTask.StageID. UpdateInstance reads only the first row.
        /// </summary>
        public Recordset GET_CURRENT_TASK(string p, string instanceID)
        {
            Logger.LogInfo("GET_CURRENT_TASK called");
            Logger.LogInfo("Method: GET_CURRENT_TASK, Params: p = " + p + ", instanceID = " + instanceID, true);

            string query =
                "SELECT WFTASK.* FROM WFTASK INNER JOIN WFLifeCycle ON WFLifeCycle.InstanceID = WFTask.InstanceID AND " +
                "WFLifeCycle.StageN = WFTask.StageID WHERE WFLifeCycle.InstanceID = '" + instanceID + "' AND WFTask.Status = 'START'";

            string queryT = string.Format(Queries.GCTholder, instanceID);

            TestQuery(query, queryT);

            Recordset rsT = DBEngine.GenerateRecordSet(queryT);

            Logger.LogInfo("Num of Records: " + rsT.RecordCount, true);

            return rsT;
        }


        /// <summary>
        /// Returns the WFTask rows that match instance, stage and TASKID. SET_RESULT_SAFE, CAN_UNDO
        /// and UpdateInstance read fields from the first row.
        /// </summary>
        public Recordset GET_TASK(string p, string instanceID, int stage, int task)
        {
            Logger.LogInfo("GET_TASK called");
            Logger.LogInfo("Method: GET_TASK, Params: p = " + p + ", instanceID = " + instanceID + ", stage = " + stage.ToString() + ", task = " + task.ToString(), true);

            string query =
                "SELECT * FROM WFTASK WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                " AND TASKID = " + task.ToString();

            string queryT = string.Format(Queries.GTholder, instanceID, stage.ToString(), task.ToString());

            TestQuery(query, queryT);

            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// Returns every task of the instance ordered by StageID, TaskID and Key. UpdateInstance
        /// fetches it again before each scan, so each scan sees the updates written by the scan
        /// before it.
        /// </summary>
        public Recordset GET_TASKS(string p, string instanceID)
        {
            Logger.LogInfo("GET_TASKS called");
            Logger.LogInfo("Method: GET_TASKS, Params: p = " + p + ", instanceID = " + instanceID, true);

            string query = "SELECT * FROM WFTASK WHERE INSTANCEID = '" + instanceID +
                "' ORDER BY StageID, TaskID, [Key]";

            string queryT = string.Format(Queries.GTSholder, instanceID);
            
            TestQuery(query, queryT);
            
            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// lifeCycleID 0 acts as a wildcard and returns all valid life-cycle templates, which
        /// START_LCF searches by SAVENAME; any other value filters to that template.
        /// </summary>
        public Recordset GetValidLC(int lifeCycleID)
        {
            Logger.LogInfo("GetValidLC called");
            Logger.LogInfo("Method: GetValidLC, Params: lifeCycleID = " + lifeCycleID, true);

            string query = string.Empty;

            if (lifeCycleID == 0)
            {
                query = "SELECT * FROM WFVALIDLIFECYCLE";
            }
            else
            {
                query = "SELECT * FROM WFVALIDLIFECYCLE WHERE LIFECYCLEID = " + lifeCycleID.ToString();
            }

            return DBEngine.GenerateRecordSet(query);
        }


        /// <summary>
        /// Returns the template tasks of one stage of a life-cycle template; StartLC copies each of
        /// them into WFTask.
        /// </summary>
        public Recordset GetValidTasks(int lifeCycleID, int stageID)
        {
            Logger.LogInfo("GetValidTasks called");
            Logger.LogInfo("Method: GetValidTasks, Params: lifeCycleID = " + lifeCycleID + ", stageID = " + stageID, true);

            string query =
                "SELECT * FROM WFVALIDTASK WHERE LIFECYCLEID = " + lifeCycleID.ToString() +
                " AND STAGEID = " + stageID.ToString();

            string queryT = string.Format(Queries.GVTholder, lifeCycleID.ToString(), stageID.ToString());

            TestQuery(query, queryT);

            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// Counts the WFLifeCycle rows with status INSTAGE for an employee, narrowed by Description
        /// only when type is non-empty.
        /// </summary>
        public int GetInstageCount(string id, string type)
        {
            Logger.LogInfo("GetInstageCount called");
            Logger.LogInfo("Method: GetInstageCount, Params: id = " + id + ", type = " + type, true);

            string query = string.Empty;
            string descPart = string.Empty;

            if (type.Length > 0)
            {
                descPart = " AND Description = '" + type + "'";
            }

            query = "SELECT COUNT(*) AS cnt FROM WFLifeCycle WHERE Status = 'INSTAGE' AND " +
                "EmployeeId = '" + id + "'" + descPart;

            // The template form of the Description filter; it is inserted into Queries.GICholder
            // as a whole, or as an empty string when type is empty.
            string querypart1 = " and Description = '{0}'";
            string descPartT = string.Empty;

            if (type.Length > 0)
            {
                descPartT = string.Format(querypart1, type);
            }

            string queryT = string.Format(Queries.GICholder, id, descPartT);

            TestQuery(query, queryT);

            // The result of ExecuteQuery is cast directly to int, so with the true flag it must
            // come back as a boxed int holding the COUNT value.
            return (int)DBEngine.ExecuteQuery(queryT, true);
        }

        /// <summary>
        /// Public wrapper that logs and swallows every exception from SET_RESULT_SAFE, so callers
        /// never see a failure. Because out arguments alias the caller's variable, path keeps any
        /// trace text written before a throw.
        /// </summary>
        public void SET_RESULT(string p, string instanceID, int stage, int task,
          string status, out string path, string p_7)
        {
            Logger.LogInfo("SET_RESULT called");
            Logger.LogInfo("Method: SET_RESULT, Params: p = " + p + ", instanceID = " + instanceID + ", stage = " + stage + ", task = " + task + ", status = " + status + ", p_7 = " + p_7, true);

            // path must be assigned before the try so the out parameter is definitely assigned
            // even when the call throws.
            path = string.Empty;

            try
            {
                SET_RESULT_SAFE(p, instanceID, stage, task, status, out path, p_7);
            }
            catch (Exception e)
            {
                Logger.Log(e);
            }
        }

        /// <summary>
        /// Applies status to one task, then moves the instance on. DELETE removes the instance;
        /// cancelled or suspended instances are left unchanged; UNDO rewinds; FAILED marks the life
        /// cycle failed; Manual_INSTAGE and Manual_PASSED change only the life-cycle status; any
        /// other status is written to the task. For instances that were INSTAGE, it may queue
        /// repeat tasks and then calls UpdateInstance and AUTORUN_LC.
        /// </summary>
        private void SET_RESULT_SAFE(string p, string instanceID, int stage, int task,
          string status, out string path, string p_7)
        {
            Logger.LogInfo("SET_RESULT_SAFE called");
            path = string.Empty;

            // DELETE is handled before the life-cycle lookup, so it applies whatever state the
            // instance is in.
            if (status == "DELETE")
            {
                DeleteLC(instanceID);
                return;
            }

            Recordset rsLC = this.GET_LC(p, instanceID);
            // curstatus is read once, before any update below. Every later branch tests this
            // earlier value, not the status written during this call.
            string curstatus = rsLC.Fields[Constants.STATUS].Value.ToString();

            if (curstatus == Constants.CANCELLED || curstatus == Constants.SUSPENDED)
            {
                return;
            }

            // One timestamp string is used for every MODIFIED column written in this call, in the
            // same format UpdateTimeField writes.
            string today = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Every non-DELETE result on an active instance first stamps MODIFIED, MODIFIEDBY
            // (from p) and REASON (from p_7) on the life cycle.
            string updateQuery = "UPDATE WFLifeCycle SET MODIFIED = '" + today + "', " +
                "MODIFIEDBY = '" + p + "', REASON = '" + p_7 + "' WHERE INSTANCEID = '" + instanceID + "'";

            string updateQueryT = string.Format(Queries.SRUpdateHolder, today, p, p_7, instanceID);

            TestQuery(updateQuery, updateQueryT);

            DBEngine.ExecuteQuery(updateQueryT);

            if (status == Constants.UNDO)
            {
                string msg = string.Empty;

                // CAN_UNDO leaves One1 when the task cannot be rerun and Two2 when a rerunnable
                // later-stage task holds an active state; either one blocks the undo entirely.
                CAN_UNDO(p, instanceID, stage, task, out msg);

                if (msg != Constants.One1 && msg != Constants.Two2)
                {
                    // The undone task returns to START. Its later siblings under the same parent
                    // (TASKID greater than task) are reset to NULL, and so are tasks in later
                    // stages with TASKID greater than task.
                    string query1 = "UPDATE WFTask SET STATUS = 'START', MODIFIED = '" + today + "', " +
                        "MODIFIEDBY = '" + p + "' WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                        " AND TASKID = " + task.ToString();

                    string query1T = string.Format(Queries.SRupdateHolder1, today, p, instanceID, stage.ToString(), task.ToString());

                    TestQuery(query1, query1T);

                    DBEngine.ExecuteQuery(query1T);

                    string query2 = "UPDATE WFTask SET STATUS = 'NULL', MODIFIED = '" + today + "', " +
                        "MODIFIEDBY = '" + p + "' WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                        " AND PARENTID = " + task.ToString() + " AND TASKID > " + task.ToString();

                    string query2T = string.Format(Queries.SRupdateHolder2, today, p, instanceID, stage.ToString(), task.ToString(), task.ToString());

                    TestQuery(query2, query2T);

                    DBEngine.ExecuteQuery(query2T);

                    string query3 = "UPDATE WFTask SET STATUS = 'NULL', MODIFIED = '" + today + "', " +
                        "MODIFIEDBY = '" + p + "' WHERE INSTANCEID = '" + instanceID + "' AND STAGEID > " + stage.ToString() +
                        " AND TASKID > " + task.ToString();

                    string query3T = string.Format(Queries.SRupdateHolder3, today, p, instanceID, stage.ToString(), task.ToString());

                    TestQuery(query3, query3T);

                    DBEngine.ExecuteQuery(query3T);

                    // Repeat copies carry TASKID offsets of 1000 and more (see AddTask), so
                    // undoing an original task (1000 or less) deletes every repeat copy in that
                    // stage.
                    if (task <= 1000)
                    {
                        string query4 = "DELETE FROM WFTask WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                            " AND TASKID > 1000";

                        string query4T = string.Format(Queries.SRdelHolder, instanceID, stage.ToString());

                        TestQuery(query4, query4T);

                        DBEngine.ExecuteQuery(query4T);
                    }

                    // Puts the instance back to INSTAGE at the undone stage, so the stage logic
                    // applies to it again.
                    string query5 = "UPDATE WFLifeCycle SET STATUS = 'INSTAGE', STAGEN = " + stage.ToString() +
                        " WHERE INSTANCEID = '" + instanceID + "'";

                    string query5T = string.Format(Queries.SRstageHolder, stage.ToString(), instanceID);

                    TestQuery(query5, query5T);

                    DBEngine.ExecuteQuery(query5T);

                    // Unless CAN_UNDO returned Three3 or Four4, SET_RESULT runs again with
                    // Manual_INSTAGE and an empty reason. That call stamps MODIFIED again and sets
                    // the life-cycle status to Manual-INSTAGE.
                    if (msg != Constants.Three3 && msg != Constants.Four4)
                    {
                        path = string.Empty;
                        p_7 = string.Empty;
                        status = Constants.Manual_INSTAGE;
                        this.SET_RESULT(p, instanceID, stage, task, status, out path, p_7);
                    }
                }

                // The undo path never reaches the repeat, UpdateInstance or autorun steps below.
                return;
            }
            else if (status == Constants.FAILED)
            {
                // The life cycle has failed

                System.Text.StringBuilder k = new System.Text.StringBuilder();
                // Picks the life-cycle status from curstatus: the automatic states FAILED and
                // INSTAGE give FAILED, and the three manual states give Manual-FAILED.
                k.Append("UPDATE WFLifeCycle SET STATUS = '");

                if ((curstatus == Constants.FAILED) || (curstatus == Constants.INSTAGE))
                {
                    k.Append("FAILED'");
                }

                if ((curstatus == Constants.Manual_INSTAGE) || (curstatus == Constants.Manual_PASSED) || (curstatus == Constants.Manual_FAILED))
                {
                    k.Append("Manual-FAILED'");
                }

                k.Append(", REASON = '");
                k.Append(p_7);
                k.Append("' WHERE INSTANCEID = '");
                k.Append(instanceID + "'");

                DBEngine.ExecuteQuery(k.ToString());

                // Writes status to the task row; control then continues to the status checks
                // below.
                string query1 = "UPDATE WFTask SET STATUS = '" + status + "', MODIFIED = '" + today + "', " +
                    "MODIFIEDBY = '" + p + "' WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                    " AND TASKID = " + task.ToString();

                string query1T = string.Format(Queries.SRupdHolder, status, today, p, instanceID, stage.ToString(), task.ToString());

                TestQuery(query1, query1T);

                DBEngine.ExecuteQuery(query1T);
            }

            // Manual statuses change only the life-cycle status and return, skipping the task
            // update, repeat handling and UpdateInstance.
            if (status == Constants.Manual_INSTAGE)
            {
                string query = "UPDATE WFLifeCycle SET STATUS = 'Manual-INSTAGE' WHERE INSTANCEID = '" + instanceID + "'";

                DBEngine.ExecuteQuery(query);

                return;
            }
            else if (status == Constants.Manual_PASSED)
            {
                string query = "UPDATE WFLifeCycle SET STATUS = 'Manual-PASSED' WHERE INSTANCEID = '" + instanceID + "'";

                DBEngine.ExecuteQuery(query);

                return;
            }
            else
            {
                // Every other status, such as RAN or PASSED, is written to the task row together
                // with the modification stamp.
                string query = "UPDATE WFTask SET STATUS = '" + status + "', MODIFIED = '" + today + "', " +
                    "MODIFIEDBY = '" + p + "' WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                    " AND TASKID = " + task.ToString();

                string queryT = string.Format(Queries.SRstsHolder, status, today, p, instanceID, stage.ToString(), task.ToString());

                TestQuery(query, queryT);

                DBEngine.ExecuteQuery(queryT);
            }

            // Repeat handling applies only to instances that were INSTAGE. The task row is read
            // back after its update, so its new status decides whether a stage range is repeated.
            if (curstatus == Constants.INSTAGE)
            {
                // Check for repeat stage
                Recordset rsTask = this.GET_TASK(p, instanceID, stage, task);

                string taskStatus = rsTask.Fields[Constants.STATUS].Value.ToString();
                int repeatStageID = int.Parse(rsTask.Fields["REPEATSTAGE"].Value.ToString());
                int repeated = int.Parse(rsTask.Fields["REPEATED"].Value.ToString());
                int repeatMax = int.Parse(rsTask.Fields["REPEATMAX"].Value.ToString());

                // A repeat happens when the task now reads PASSED, names a REPEATSTAGE, and
                // REPEATED is below REPEATMAX. Example: REPEATED 1 with REPEATMAX 3 repeats;
                // REPEATED 3 does not.
                if ((taskStatus == Constants.PASSED) &&
                    (repeatStageID != 0) && (repeated < repeatMax))
                {
                    int lifeCycleID = int.Parse(rsTask.Fields[Constants.LIFECYCLEID].Value.ToString());

                    // Template tasks for every stage from repeatStageID up to the current stage,
                    // in stage, task and key order.
                    Recordset rsRTasks =
                        this.GetValidTasksToRepeat(lifeCycleID, repeatStageID, stage);

                    int numTasks = 0;

                    while (!rsRTasks.EOF)
                    {
                        // REPEATTASK is read from the triggering task, not from the template row.
                        // A value of 0 copies every top-level template task in the range;
                        // otherwise only the one with that TASKID is copied.
                        int repeatTaskID = int.Parse(rsTask.Fields["REPEATTASK"].Value.ToString());
                        int taskID = int.Parse(rsRTasks.Fields[Constants.TASKID].Value.ToString());

                        if ((repeatTaskID == 0) || ((repeatTaskID != 0) && (taskID == repeatTaskID)))
                        {
                            int parentID = int.Parse(rsRTasks.Fields[Constants.PARENTID].Value.ToString());

                            // Only top-level template tasks are passed to AddTask here. AddTask
                            // inserts their sub tasks recursively, so sub tasks are not copied
                            // twice.
                            if (parentID == 0)
                            {
                                // add the top level task
                                if (numTasks == 0)
                                {
                                    // Only the first copy added starts at once; numTasks counts
                                    // the copies so later ones are inserted with NULL status.
                                    this.AddTask(rsTask, rsRTasks, today, p, Constants.START, 0);
                                }
                                else
                                {
                                    this.AddTask(rsTask, rsRTasks, today, p, Constants.NULL, 0);
                                }
                                numTasks++;
                            }
                        }

                        rsRTasks.MoveNext();

                        // repeatStageID is non-zero throughout this loop, so STAGEN is set to the
                        // repeat stage after each template row read, whether that row matched or
                        // not.
                        if (repeatStageID != 0)
                        {
                            // Set current stage to repeatStage if available
                            string query = "UPDATE WFLifeCycle SET STAGEN = " + repeatStageID.ToString() +
                                " WHERE INSTANCEID = '" + instanceID + "'";

                            string queryT = string.Format(Queries.SRuStageHolder, repeatStageID, instanceID);

                            TestQuery(query, queryT);

                            // When ExecuteQuery returns a value, it is logged as the number of
                            // affected records.
                            object rv = DBEngine.ExecuteQuery(queryT);

                            if (rv != null)
                            {
                                Logger.LogInfo("Num of Records Affected: " + rv.ToString(), true);
                            }
                        }
                    }
                }
            }

            // Only instances that were INSTAGE before this call advance; the others just report a
            // fixed path text.
            if (curstatus == Constants.INSTAGE)
            {
                UpdateInstance(instanceID, stage, task, status, ref path);

                // AUTORUN_LC runs after UpdateInstance so it sees the tasks UpdateInstance has
                // just set to START.
                AUTORUN_LC(instanceID);
            }
            else
            {
                path = "Manual - Not in workflow";
            }
        }

        /// <summary>
        /// Advances an instance after a task result and appends trace markers to path. It runs
        /// ordered scans over fresh task lists. Any FAILED task fails the instance; a RAN task
        /// starts its sub tasks; select-task siblings become N/A; wait and completion times are
        /// stamped; any START task in the current stage stops here. A passed pass or fail task ends
        /// the instance. A RAN decision task switches to the second child stage. Finally the next
        /// stage starts, or the instance passes.
        /// </summary>
        private void UpdateInstance(string instanceID, int stage, int task, String status, ref string path)
        {
            Logger.LogInfo("UpdateInstance called");
            // An empty string passed as the unused p argument of the GET_ methods.
            string a = "";
            Recordset rsLC = this.GET_LC(a, instanceID);
            int currentStage = -1;
            // An empty life-cycle read is retried once. If it is still empty, the stage argument
            // becomes the current stage; otherwise currentStage stays -1 and is then read from
            // StageN.
            if (rsLC.EOF == true)
            {
                rsLC = GET_LC(a, instanceID);
                if (rsLC.EOF == true)
                {
                    currentStage = stage;
                }
            }
            if (currentStage == -1)
            {
                currentStage = int.Parse(rsLC.Fields[Constants.StageN].Value.ToString());
            }
            // Child stages are the WFStage rows whose PARENTID equals currentStage. Their STAGEIDs
            // fill nextStage in the order returned, and 0 means no child in that slot.
            Recordset stages = this.GET_STAGES(a, instanceID);
            stages.MoveFirst();
            int[] nextStage = new int[2];
            nextStage[0] = nextStage[1] = 0;
            int j = 0;
            while (!stages.EOF)
            {
                if (int.Parse(stages.Fields[Constants.PARENTID].Value.ToString()) == currentStage)
                {
                    nextStage[j] = int.Parse(stages.Fields[Constants.STAGEID].Value.ToString());
                    j++;
                }
                stages.MoveNext();
            }

            Recordset tasks = this.GET_TASKS(a, instanceID);

            // Records the current stage and both candidate next stages. Example: stage 2 with
            // children 3 and 4 gives 'CS: 2 NS: 3 CS[0][1]: 3:4 > '.
            path = path + "CS: " + currentStage.ToString();
            path = path + " NS: " + nextStage[0].ToString();
            path = path + " CS[0][1]: " + nextStage[0].ToString() + ":" + nextStage[1].ToString() + " > ";

            // Any FAILED task anywhere in the instance fails the life cycle and ends processing
            // before anything else is started.
            while (!tasks.EOF)
            {
                if (tasks.Fields[Constants.STATUS].Value.ToString() == Constants.FAILED)
                {
                    path = path + "A ";

                    string failUpdate = "UPDATE WFLifeCycle SET STATUS = 'FAILED' WHERE INSTANCEID = '" + instanceID + "'";
                    DBEngine.ExecuteQuery(failUpdate);
                    return;
                }
                tasks.MoveNext();
            }

            // Rewinds the same recordset for the second pass instead of querying again, since
            // nothing has been written since it was read.
            tasks.MoveFirst();

            // Sets the next sub task to START
            while (!tasks.EOF)
            {
                // Only when the reported task itself reads RAN do its NULL sub tasks become START.
                if (int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) == stage &&
                   int.Parse(tasks.Fields[Constants.TASKID].Value.ToString()) == task &&
                   status == Constants.RAN)
                {
                    path = path + "A1 ";

                    string query1 = "UPDATE WFTask SET STATUS = 'START' WHERE INSTANCEID = '" + instanceID +
                        "' AND STAGEID = " + stage.ToString() + " AND PARENTID = " + task.ToString() +
                        " AND STATUS = 'NULL'";

                    string query1T = string.Format(Queries.UIquery2Holder, instanceID, stage.ToString(), task.ToString());

                    TestQuery(query1, query1T);

                    object rv1 = DBEngine.ExecuteQuery(query1T);

                    if (rv1 != null)
                    {
                        Logger.LogInfo("Num of Records Affected: " + rv1.ToString(), true);
                    }

                    // Update Multiple Parent Task
                    Recordset ptasks = this.GET_TASKS(a, instanceID);


                    // For each newly started sub task flagged MultipleParentTask, the other NULL
                    // tasks of the stage that share its PARENTUID are marked N/A.
                    while (!ptasks.EOF)
                    {
                        if (int.Parse(ptasks.Fields[Constants.STAGEID].Value.ToString()) == stage && int.Parse(ptasks.Fields[Constants.PARENTID].Value.ToString()) == task && ptasks.Fields[Constants.STATUS].Value.ToString() == Constants.START && bool.Parse(ptasks.Fields[Constants.MultipleParentTask].Value.ToString()))
                        {

                            string pUid = ptasks.Fields[Constants.PARENTUID].Value.ToString();

                            string ptaskUpdate = "UPDATE WFTask SET STATUS = 'N/A' WHERE INSTANCEID = '" + instanceID +
                           "' AND STAGEID = " + stage + " AND STATUS = 'NULL' AND PARENTUID = '" + pUid + "'";

                            string ptaskUpdateT = string.Format(Queries.UIquery3Holder, instanceID, stage.ToString(), pUid);

                            // The arguments are in the reverse order here; the comparison is
                            // symmetric, and the template version is the one executed.
                            TestQuery(ptaskUpdateT, ptaskUpdate);

                            DBEngine.ExecuteQuery(ptaskUpdateT);
                        }
                        ptasks.MoveNext();
                    }
                }
                tasks.MoveNext();
            }

            // Handle skipping over certain sub tasks
            tasks = this.GET_TASKS(a, instanceID);
            // Re-reads the tasks so the previous updates are visible. When the reported task RAN
            // or PASSED and its parent's PROGRAM equals SELTASK, the parent's children still at
            // START become N/A.
            while (!tasks.EOF)
            {
                if (stage == int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) &&
                    task == int.Parse(tasks.Fields[Constants.TASKID].Value.ToString()))
                {
                    int parent = int.Parse(tasks.Fields[Constants.PARENTID].Value.ToString());
                    if ((status == Constants.RAN) || (status == Constants.PASSED))
                    {
                        // Skip over sub tasks under select task as it has determined
                        // a path through the stage choices
                        if (parent != 0)
                        {
                            // Determine if the parent job is a select task
                            Recordset rsParent = GET_TASK(a, instanceID, stage, parent);
                            if (rsParent.Fields[Constants.PROGRAM].Value.ToString() == Constants.SELTASK)
                            {
                                path = path + "A2 ";

                                string query4 = "UPDATE WFTask SET STATUS = 'N/A' WHERE INSTANCEID = '" + instanceID +
                                    "' AND STAGEID = " + stage.ToString() + " AND PARENTID = " + parent.ToString() + " AND STATUS = 'START'";

                                string query4T = string.Format(Queries.UIquery4Holder, instanceID, stage.ToString(), parent.ToString());

                                TestQuery(query4, query4T);

                                DBEngine.ExecuteQuery(query4T);
                            }
                        }
                    }
                }
                tasks.MoveNext();
            }

            // Update time fields for wait tasks
            tasks = this.GET_TASKS(a, instanceID);
            // Wait tasks of the reported stage that are START and have no WAITEXPIRE get one: now
            // plus WAITTIME minutes (nType 2). A task that already has WAITEXPIRE keeps its
            // deadline.
            while (!tasks.EOF)
            {
                if (stage == int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) &&
                        Constants.WAITTASK == tasks.Fields[Constants.PROGRAM].Value.ToString() &&
                        Constants.START == tasks.Fields[Constants.STATUS].Value.ToString() &&
                        System.DBNull.Value == tasks.Fields[Constants.WAITEXPIRE].Value)
                {
                    this.UpdateTimeField(instanceID, stage, int.Parse(tasks.Fields[Constants.TASKID].Value.ToString()), Constants.WAITEXPIRE, int.Parse(tasks.Fields[Constants.WAITTIME].Value.ToString()), 2);
                }
                tasks.MoveNext();
            }

            // Update time fields for completion tasks
            tasks = this.GET_TASKS(a, instanceID);
            // Completion deadlines work the same way: START tasks with non-zero COMPLETEINDAYS and
            // no DUEFORCOMPLETION get now plus that many days (nType 0).
            while (!tasks.EOF)
            {
                if (stage == int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) &&
                        tasks.Fields[Constants.STATUS].Value.ToString() == Constants.START &&
                        int.Parse(tasks.Fields[Constants.COMPLETEINDAYS].Value.ToString()) != 0 &&
                        tasks.Fields[Constants.DUEFORCOMPLETION].Value == System.DBNull.Value)
                {
                    UpdateTimeField(instanceID, stage, int.Parse(tasks.Fields[Constants.TASKID].Value.ToString()), Constants.DUEFORCOMPLETION, int.Parse(tasks.Fields[Constants.COMPLETEINDAYS].Value.ToString()), 0);
                }
                tasks.MoveNext();
            }

            // Determine if other tasks are left to run before moving on to the next stage
            tasks = this.GET_TASKS(a, instanceID);
            // The stage stays current while any of its tasks is START. After StartLC this ends the
            // call whenever the first stage has a top-level task.
            while (!tasks.EOF)
            {
                if (currentStage == int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) &&
                   tasks.Fields[Constants.STATUS].Value.ToString() == Constants.START)
                {
                    path = path + "B ";
                    return;
                }
                tasks.MoveNext();
            }

            // Set the instance to passed when a pass task of the stage has passed
            tasks = this.GET_TASKS(a, instanceID);
            // A PASSED task whose PROGRAM is PASSTASK in the reported stage ends the instance as
            // PASSED. This check runs before the fail-task check, so a stage where both have
            // passed ends as passed.
            while (!tasks.EOF)
            {
                if (stage == int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) &&
                   Constants.PASSED == tasks.Fields[Constants.STATUS].Value.ToString() &&
                   Constants.PASSTASK == tasks.Fields[Constants.PROGRAM].Value.ToString())
                {
                    string query3 = "UPDATE WFLifeCycle SET STATUS = 'PASSED' WHERE INSTANCEID = '" + instanceID + "'";

                    DBEngine.ExecuteQuery(query3);

                    path = path + "B0 ";
                    return;
                }
                tasks.MoveNext();
            }


            // Set the instance to failed when a fail task of the stage has passed
            tasks = this.GET_TASKS(a, instanceID);
            // Likewise, a passed FAILTASK in the reported stage ends the instance as FAILED.
            while (!tasks.EOF)
            {
                if (stage == int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) &&
                   Constants.PASSED == tasks.Fields[Constants.STATUS].Value.ToString() &&
                   Constants.FAILTASK == tasks.Fields[Constants.PROGRAM].Value.ToString())
                {
                    string query2 = "UPDATE WFLifeCycle SET STATUS = 'FAILED' WHERE INSTANCEID = '" + instanceID + "'";

                    DBEngine.ExecuteQuery(query2);

                    path = path + "B0a ";
                    return;
                }
                tasks.MoveNext();
            }

            // Check for a decision task in the current stage; if it has run,
            // the second child stage becomes the next stage
            tasks = this.GET_TASKS(a, instanceID);
            // A decision task in the current stage that reads RAN makes the second child stage the
            // next stage; PASSED keeps the first. Example: children 3 and 4 with the decision task
            // RAN, so stage 4 starts.
            while (!tasks.EOF)
            {
                if (int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()) == currentStage
                    && tasks.Fields[Constants.PROGRAM].Value.ToString() == Constants.DECTASK)
                {
                    string dectask = tasks.Fields[Constants.STATUS].Value.ToString();
                    if (dectask == Constants.RAN)
                    {
                        path = path + "B1 ";
                        nextStage[0] = nextStage[1];
                    }
                    if (dectask == Constants.PASSED)
                    {
                        path = path + "B1a ";
                    }
                }
                tasks.MoveNext();
            }


            // A next stage exists: STAGEN moves to it, and its top-level tasks that are not
            // already PASSED, RAN or N/A become START.
            if (nextStage[0] != 0)
            {
                int NextStage = nextStage[0];
                path = path + "C ";

                string updNextStage = "UPDATE WFLifeCycle SET STAGEN = " + NextStage.ToString() +
                   " WHERE INSTANCEID = '" + instanceID + "'";

                string updNextStageT = string.Format(Queries.UIquery7Holder, NextStage.ToString(), instanceID);

                TestQuery(updNextStageT, updNextStage);

                object rv = DBEngine.ExecuteQuery(updNextStageT);

                if (rv != null)
                {
                    Logger.LogInfo("Num of Records Affected: " + rv.ToString(), true);
                }


                // Next stage
                string nstage1 = "UPDATE WFTask SET STATUS = 'START' WHERE INSTANCEID = '" + instanceID +
                    "' AND STAGEID = " + NextStage.ToString() + " AND PARENTID = 0 AND " +
                    "STATUS <> 'PASSED' AND STATUS <> 'RAN' AND STATUS <> 'N/A'";

                string nstage1T = string.Format(Queries.UIquery8Holder, instanceID, NextStage.ToString());

                TestQuery(nstage1T, nstage1);

                rv = DBEngine.ExecuteQuery(nstage1T);

                if (rv != null)
                {
                    Logger.LogInfo("Num of Records Affected: " + rv.ToString(), true);
                }

                // GET_CURRENT_TASK joins on the new STAGEN, so this reads the first START task of
                // the next stage and gives it a deadline. A missing completion date takes priority
                // over a missing wait expiry.
                tasks = this.GET_CURRENT_TASK(a, instanceID);
                if ((!tasks.EOF) && (tasks.Fields[Constants.STATUS].Value.ToString() == Constants.START))
                {
                    int daysToAdd = -1;
                    int field = -1;
                    string fieldUpdate = "";

                    if (int.Parse(tasks.Fields[Constants.COMPLETEINDAYS].Value.ToString()) != 0 &&
                    tasks.Fields[Constants.DUEFORCOMPLETION].Value == System.DBNull.Value)
                    {
                        field = 0;
                        daysToAdd = int.Parse(tasks.Fields[Constants.COMPLETEINDAYS].Value.ToString());
                        fieldUpdate = fieldUpdate + Constants.DUEFORCOMPLETION;
                    }
                    else
                        if (tasks.Fields[Constants.PROGRAM].Value.ToString() == Constants.WAITTASK &&
                            tasks.Fields[Constants.WAITEXPIRE].Value == System.DBNull.Value)
                    {
                        field = 2;
                        daysToAdd = int.Parse(tasks.Fields[Constants.WAITTIME].Value.ToString());
                        fieldUpdate = fieldUpdate + Constants.WAITEXPIRE;
                    }

                    // Both values stay -1 when neither deadline applies, so no update is made.
                    if (daysToAdd >= 0 && field >= 0)
                    {
                        this.UpdateTimeField(instanceID, NextStage,
                            int.Parse(tasks.Fields[Constants.TASKID].Value.ToString()),
                                fieldUpdate, daysToAdd, field);
                    }
                }

                return;
            }
            // With no child stages the instance passes. Example: a decision task that RAN in a
            // stage with a single child copies 0 into nextStage[0], so both slots are 0 and the
            // instance passes.
            if (nextStage[0] == 0 && nextStage[1] == 0)
            {
                path = path + "D ";
                string updateQuery = "UPDATE WFLifeCycle SET STATUS = 'PASSED' WHERE INSTANCEID = '" + instanceID + "'";
                DBEngine.ExecuteQuery(updateQuery);
            }

            path = path + "ret ";
        }

        /// <summary>
        /// Adds the given days, hours, minutes and seconds to a DateTime
        /// </summary>
        private DateTime AddTime(int d, int h, int min, int s, DateTime dt)
        {
            // Adds each component only when it is positive; zero or negative parts are ignored, so
            // the result is never earlier than dt. Example: d 2 and h -1 give dt plus two days.
            DateTime retDt = new DateTime(dt.Ticks);

            if (d > 0) retDt = retDt.AddDays(d);
            if (h > 0) retDt = retDt.AddHours(h);
            if (min > 0) retDt = retDt.AddMinutes(min);
            if (s > 0) retDt = retDt.AddSeconds(s);

            return retDt;
        }
        

        /// <summary>
        /// Sets a date column of one task to now plus addTime, in the unit nType selects: 0 days, 1
        /// hours, 2 minutes, 3 seconds. Any other nType leaves it at now. Example: addTime 30 with
        /// nType 2 writes now plus 30 minutes as yyyy-MM-dd HH:mm:ss. field is a column name placed
        /// directly into the SQL.
        /// </summary>
        private void UpdateTimeField(string instanceID, int stage, int task, string field,
          int addTime, int nType)
        {
            Logger.LogInfo("UpdateTimeField called");

            // All offsets are zero, so the final amount equals addTime in the selected unit.
            int offsetDay = 0;
            int offsetHour = 0;
            int offsetMinute = 0;
            int offsetSecond = 0;

            int days = offsetDay;
            int hours = offsetHour;
            int minutes = offsetMinute;
            int seconds = offsetSecond;

            if (nType == 0)
            {
                days += addTime;
            }
            else
                if (nType == 1)
                {
                    hours += addTime;
                }
                else
                    if (nType == 2)
                    {
                        minutes += addTime;
                    }
                    else
                        if (nType == 3)
                        {
                            seconds = addTime;
                        }

            DateTime now = DateTime.Now;
            DateTime expire = this.AddTime(days, hours, minutes, seconds, now);

            string formattedDate = expire.ToString("yyyy-MM-dd HH:mm:ss");

            string query = "UPDATE WFTask SET " + field + " = '" +
                formattedDate + "' WHERE INSTANCEID = '" +
                instanceID + "' AND STAGEID = " + stage.ToString() +
                " AND TASKID = " + task.ToString();

            string queryT = string.Format(Queries.UTFquery1Holder, field, formattedDate, instanceID, stage.ToString(), task.ToString());

            TestQuery(query, queryT);

            DBEngine.ExecuteQuery(queryT);
        }

        /// <summary>
        /// Returns the instance's WFStage rows; UpdateInstance follows their PARENTID links to find
        /// child stages.
        /// </summary>
        private Recordset GET_STAGES(string p, string instanceID)
        {
            Logger.LogInfo("GET_STAGES called");

            string query = "SELECT * FROM WFStage WHERE INSTANCEID = '" + instanceID + "'";
            return DBEngine.GenerateRecordSet(query);
        }

        /// <summary>
        /// Runs the START tasks flagged AUTO. Each one gets a status: RAN if it has sub tasks,
        /// START otherwise, N/A once REPEATED reaches a positive REPEATMAX, and otherwise the
        /// result of Check. START and N/A are written with AUTO cleared. Any other status goes to
        /// SET_RESULT, which advances the instance and can call AUTORUN_LC again.
        /// </summary>
        private void AUTORUN_LC(string instanceID)
        {
            string p = "";
            Recordset lc = this.GET_LC(p, instanceID);
            Recordset tasks = this.GET_TASKS(p, instanceID);

            while (!tasks.EOF)
            {
                if (bool.Parse(tasks.Fields["AUTO"].Value.ToString()) &&
                 tasks.Fields[Constants.STATUS].Value.ToString() == Constants.START)
                {
                    // build query string
                    string checkValue = CheckNull(lc.Fields["ENTITYCLASSIFICATION"].Value);
                    string queryString = checkValue;

                    checkValue = CheckNull(lc.Fields["ENTITYCLASSIFICATIONKEY"].Value);

                    if (checkValue.Length > 0)
                    {
                        queryString = queryString + " " + checkValue;
                    }

                    DBEngine.GetDC(queryString);

                    checkValue = CheckNull(tasks.Fields[Constants.CHECK].Value);
                    string status = Constants.START;

                    // A task with sub tasks defaults to RAN. If Check then matches nothing,
                    // SET_RESULT marks it RAN and UpdateInstance starts its sub tasks.
                    if (HasSubTasks(tasks.Fields[Constants.INSTANCEID].Value.ToString(),
                        int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()),
                        int.Parse(tasks.Fields[Constants.TASKID].Value.ToString())))
                    {
                        status = Constants.RAN;
                    }

                    // If repeat is true and repeated = repeatMax then set to N/A
                    if ((int.Parse(tasks.Fields[Constants.REPEATED].Value.ToString()) >=
                        int.Parse(tasks.Fields[Constants.REPEATMAX].Value.ToString())) &&
                        (int.Parse(tasks.Fields[Constants.REPEATMAX].Value.ToString()) > 0))
                    {
                        status = Constants.N_A_Manual;
                    }
                    else
                    {
                        status = Check(checkValue, queryString, status, false);
                    }

                    if ((status == Constants.START) ||
                        (status == Constants.N_A_Manual))
                    {
                        // Setting the auto field to false to prevent runaway tasks.
                        // The user will have to manually change this field to have
                        // the task run automatically.

                        if (status == Constants.N_A_Manual)
                        {
                            // N_A_Manual only marks this case inside the method; the row receives
                            // N_A.
                            status = Constants.N_A;
                        }

                        string updateQuery = "UPDATE WFTask SET AUTO = 0, STATUS = '" + status + "' WHERE INSTANCEID = '" +
                            instanceID + "' AND STAGEID = " + tasks.Fields["STAGEID"].Value.ToString() +
                            " AND TASKID = " + tasks.Fields["TASKID"].Value.ToString();

                        string updateQueryT = string.Format(Queries.ALCholder, status, instanceID,
                            tasks.Fields[Constants.STAGEID].Value.ToString(), tasks.Fields[Constants.TASKID].Value.ToString());

                        TestQuery(updateQuery, updateQueryT);

                        DBEngine.ExecuteQuery(updateQueryT);
                    }
                    else
                    {
                        // Statuses from Check go through the full SET_RESULT path with an empty
                        // reason, using the instance, stage and task read from this task row.
                        string path = "";
                        SET_RESULT(p, tasks.Fields[Constants.INSTANCEID].Value.ToString(),
                            int.Parse(tasks.Fields[Constants.STAGEID].Value.ToString()),
                            int.Parse(tasks.Fields[Constants.TASKID].Value.ToString()), status, out path, "");
                    }
                }
                tasks.MoveNext();
            }
        }

        /// <summary>
        /// Evaluates a rule list against the entity query ec. checks holds entries of the form
        /// (condition^value). For each condition in order, ec AND condition goes to GetDC, and the
        /// first non-empty result returns that entry's value. If checks or ec is empty,
        /// defaultStatus comes back.
        /// </summary>
        private string Check(string checks, string ec, string defaultStatus, bool bDecisionTask)
        {
            string ret = defaultStatus;

            if ((checks.Length != 0) && (ec.Length != 0))
            {
                // Fixed arrays of 100 slots hold the parsed conditions (strArr) and their values
                // (strAr).
                String[] strArr = new String[100];
                String[] strAr = new String[100];
                int i = 0;

                for (; i < 100; i++)
                {
                    strArr[i] = strAr[i] = String.Empty;
                }

                string temp = checks;
                i = 0;
                int upper = 0;

                // Example: '(X=1^PASSED);(Y=2^FAILED);' first yields condition 'X=1' and value
                // 'PASSED', leaving '(Y=2^FAILED);'. The second pass yields 'Y=2' and 'FAILED' and
                // leaves an empty string, which ends the loop.
                while (temp.Length > 0)
                {
                    string tempStr = temp;
                    tempStr = tempStr.Substring(0, tempStr.IndexOf(");") + 1);
                    tempStr = tempStr.Substring(tempStr.IndexOf("(") + 1);
                    strArr[i] = tempStr.Substring(0, tempStr.IndexOf("^"));
                    tempStr = tempStr.Substring(tempStr.IndexOf("^") + 1);
                    strAr[i] = tempStr.Substring(0, tempStr.Length - 1);
                    temp = temp.Substring(temp.IndexOf(";") + 1);

                    // A single leftover character after the last semicolon is dropped, so it does
                    // not start another parse.
                    if (temp.Length == 1)
                    {
                        temp = string.Empty;
                    }

                    i++;
                }

                upper = i;

                for (i = 0; i < upper; i++)
                {
                    // Example: ec 'C K' with condition 'X=1' queries 'C K AND X=1'.
                    string subec = ec + " AND " + strArr[i];
                    Recordset rs;

                    try
                    {
                        rs = DBEngine.GetDC(subec);
                    }
                    
                    catch (Exception e)
                    {
                        Logger.Log(e);
                        // A GetDC failure ends the evaluation with ret, which still holds
                        // defaultStatus because any match returns at once.
                        return ret;
                    }

                    if (!rs.EOF)
                    {
                        // run the value
                        ret = strAr[i];
                        return ret;
                    }
                    else
                    {
                        // When the last condition also fails and this is a decision task, the
                        // result comes from the first value: RAN if it is PASSED, otherwise
                        // PASSED. Non-decision tasks keep defaultStatus.
                        if (i == upper - 1)
                        {
                            if (bDecisionTask == true)
                            {
                                // return the first or second values
                                ret = strAr[0];

                                if (ret == Constants.PASSED)
                                    return Constants.RAN;
                                else
                                    return Constants.PASSED;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// True when GET_SUBTASKS finds at least one task in that stage whose PARENTID is taskID.
        /// </summary>
        private bool HasSubTasks(string instanceID, int stageID, int taskID)
        {
            Logger.LogInfo("HasSubTasks called");

            string PARENT = ""; // DEPRECIATED

            Recordset rstasks = this.GET_SUBTASKS(PARENT, instanceID, stageID, taskID);
            return !rstasks.EOF;
        }

        /// <summary>
        /// Inserts a repeat copy of one template task and recurses into its template sub tasks,
        /// which are always inserted as NULL. The copy's TaskID is the template TASKID plus
        /// (REPEATED+1) times 1000, and non-zero parent IDs get the same offset. Example: REPEATED
        /// 0 with template task 5 and sub task 6 gives rows 1005 and 1006, and 1006 points at
        /// parent 1005.
        /// </summary>
        private void AddTask(Recordset rsTask, Recordset rsRepeatTasks,
             string modified, string modifiedBy, string status, int parentID)
        {
            // REPEATED is read from the triggering task, so every copy made in one repeat shares
            // the same offset.
            int numRepeated = int.Parse(rsTask.Fields[Constants.REPEATED].Value.ToString()) + 1;

            int repeatOffset = numRepeated * 1000;

            if (parentID != 0)
            {
                parentID = parentID + repeatOffset;
            }


            string instanceID = rsTask.Fields[Constants.INSTANCEID].Value.ToString();
            int lifeCycleID = int.Parse(rsTask.Fields[Constants.LIFECYCLEID].Value.ToString());
            int stageID = int.Parse(rsRepeatTasks.Fields[Constants.STAGEID].Value.ToString());

            string innerTaskQuery;

            string insertTaskQuery =
                this.BuildInsertTaskQuery(instanceID, lifeCycleID, stageID, rsRepeatTasks, status, modified,
              modifiedBy, numRepeated, repeatOffset, parentID, out innerTaskQuery);

            DBEngine.ExecuteQuery(insertTaskQuery, true);

            // Check for repeat sub tasks
            int parentTaskID = int.Parse(rsRepeatTasks.Fields[Constants.TASKID].Value.ToString());

            // The recursion passes the un-offset template TASKID as parentID. The offset is added
            // inside the call, so it must not be added here as well.
            Recordset rsRTasks =
                this.GetValidSubTasks(lifeCycleID, stageID, parentTaskID);

            while (!rsRTasks.EOF)
            {
                AddTask(rsTask, rsRTasks, modified,
                    modifiedBy, Constants.NULL, parentTaskID);

                rsRTasks.MoveNext();
            }
        }

        /// <summary>
        /// Template sub tasks of one task, ordered by Key, which AddTask walks to recurse.
        /// </summary>
        private Recordset GetValidSubTasks(int lifeCycleID, int stageID, int taskID)
        {
            Logger.LogInfo("GetValidSubTasks called");

            string query =
                "SELECT * FROM WFValidTask WHERE LIFECYCLEID = " + lifeCycleID.ToString() +
                " AND STAGEID = " + stageID.ToString() +
                " AND PARENTID = " + taskID.ToString() + " ORDER BY [KEY]";

            string queryT = string.Format(Queries.GVSTholder, lifeCycleID.ToString(), stageID.ToString(), taskID.ToString());

            TestQuery(queryT, query);

            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// Template tasks for an inclusive stage range; for example, stageFrom 2 and stageTo 4
        /// covers stages 2, 3 and 4.
        /// </summary>
        private Recordset GetValidTasksToRepeat(int lifeCycleID, int stageFrom, int stageTo)
        {
            Logger.LogInfo("GetValidTasksToRepeat called");

            string query =
                "SELECT * FROM WFValidTask WHERE LIFECYCLEID = " + lifeCycleID.ToString() +
                " AND STAGEID >= " + stageFrom.ToString() +
                " AND STAGEID <= " + stageTo.ToString() +
                " ORDER BY StageID, TaskID, [Key]";

            string queryT = string.Format(Queries.GVTRholder, lifeCycleID.ToString(), stageFrom.ToString(), stageTo.ToString());

            TestQuery(query, queryT);

            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// Leaves an undo code in message. It starts as Zero0, becomes One1 and returns when RERUN
        /// is false, and becomes Three3 when RERUNDROPSOUT is set. A later-stage rerunnable task
        /// with a state other than NULL, PASSED or N/A (for example START) gives Two2. Failing
        /// that, one with a state other than START, NULL or N/A (for example PASSED) gives Four4.
        /// Two2 and Four4 replace Three3.
        /// </summary>
        private void CAN_UNDO(string p, string instanceID, int stageID, int taskID, out string message)
        {
            Recordset rsTask = this.GET_TASK(p, instanceID, stageID, taskID);

            // check rerun
            message = Constants.Zero0;

            if (!bool.Parse(rsTask.Fields[Constants.RERUN].Value.ToString()))
            {
                message = Constants.One1;
                return;
            }

            if (bool.Parse(rsTask.Fields[Constants.RERUNDROPSOUT].Value.ToString()))
            {
                message = Constants.Three3;
            }

            Recordset rsTasks = this.GET_TASKS(p, instanceID);
            string state;

            while (!rsTasks.EOF)
            {
                state = rsTasks.Fields[Constants.STATUS].Value.ToString();

                if (int.Parse(rsTasks.Fields[Constants.STAGEID].Value.ToString()) > stageID &&
                  state != Constants.NULL && state != Constants.PASSED && state != Constants.N_A &&
                  bool.Parse(rsTasks.Fields[Constants.RERUN].Value.ToString()))
                {
                    message = Constants.Two2;
                    return;
                }

                rsTasks.MoveNext();
            }

            // The second pass reads the same rows and is reached only when none of them matched
            // the first.
            rsTasks.MoveFirst();

            while (!rsTasks.EOF)
            {
                state = rsTasks.Fields[Constants.STATUS].Value.ToString();

                if (int.Parse(rsTasks.Fields[Constants.STAGEID].Value.ToString()) > stageID &&
                  state != Constants.START && state != Constants.NULL && state != Constants.N_A &&
                  bool.Parse(rsTasks.Fields[Constants.RERUN].Value.ToString()))
                {
                    message = Constants.Four4;
                    return;
                }

                rsTasks.MoveNext();
            }
        }

        /// <summary>
        /// Removes the instance's life cycle, stages and tasks, in that order.
        /// </summary>
        private void DeleteLC(string instanceID)
        {
            Logger.LogInfo("DeleteLC called");
            string query = "DELETE FROM WFLifeCycle WHERE INSTANCEID = '" + instanceID + "'";
            DBEngine.ExecuteQuery(query);

            query = "DELETE FROM WFSTAGE WHERE INSTANCEID = '" + instanceID + "'";
            DBEngine.ExecuteQuery(query);

            query = "DELETE FROM WFTASK WHERE INSTANCEID = '" + instanceID + "'";
            DBEngine.ExecuteQuery(query);
        }

        /// <summary>
        /// Writes value into the named WFTask column of one task. field goes into the SQL unquoted;
        /// value passes through Utility.PreProcess and is quoted.
        /// </summary>
        public void SetTaskField(string instanceID, int stage, int task, string field, string value)
        {
            Logger.LogInfo("SetTaskField called");
            Logger.LogInfo("Method: SetTaskField, Params: instanceID = " + instanceID + ", stage = " + stage + ", task = " + task + ", field = " + field + ", value = " + value, true);

            string query = "UPDATE WFTask SET " + field + " = '" + Utility.PreProcess(value) +
                "' WHERE INSTANCEID = '" + instanceID + "' AND STAGEID = " + stage.ToString() +
                " AND TASKID = " + task.ToString();

            string queryT = string.Format(Queries.STFholder, field, Utility.PreProcess(value), instanceID, stage.ToString(), task.ToString());

            TestQuery(query, queryT);

            DBEngine.ExecuteQuery(queryT);
        }

        /// <summary>
        /// Replaces the NOTES text of one task with the pre-processed notes.
        /// </summary>
        public void SET_NOTES(string p, string instanceID, int stage, int task, string notes)
        {
            Logger.LogInfo("SET_NOTES called");
            Logger.LogInfo("Method: SET_NOTES, Params: p = " + p + ", instanceID = " + instanceID + ", stage = " + stage + ", task = " + task + ", notes = " + notes, true);

            string query = "UPDATE WFTask SET NOTES = '" + Utility.PreProcess(notes) +
              "' WHERE INSTANCEID = '" + instanceID +
              "' AND STAGEID = " + stage.ToString() +
              " AND TASKID = " + task.ToString();

            string queryT = string.Format(Queries.SNholder, Utility.PreProcess(notes), instanceID, stage.ToString(), task.ToString());

            TestQuery(query, queryT);

            DBEngine.ExecuteQuery(queryT);
        }

        /// <summary>
        /// Returns the instance's WFLifeCycle rows; SET_RESULT_SAFE, UpdateInstance and AUTORUN_LC
        /// read fields from the first row.
        /// </summary>
        public Recordset GET_LC(string p, string instanceID)
        {
            Logger.LogInfo("GET_LC called");
            Logger.LogInfo("Method: GET_LC, Params: p = " + p + ", instanceID = " + instanceID, true);

            string query = "SELECT * FROM WFLIFECYCLE WHERE INSTANCEID = '" + instanceID + "'";
            return DBEngine.GenerateRecordSet(query);
        }

        /// <summary>
        /// Starts one instance of the first valid template whose SAVENAME equals type and whose
        /// entity check passes, and returns its instance ID, or an empty string if none starts. A
        /// template with both ENTITYCLASSIFICATION and DETERMININGATTRIBUTE is used only when GetDC
        /// returns a row for 'classification key AND attribute'. A template missing either value
        /// starts unconditionally.
        /// </summary>
        public string START_LCF(string p, string type, string strECKey)
        {
            Logger.LogInfo("START_LCF called");
            Logger.LogInfo("Method: START_LCF, Params: p = " + p + ", type = " + type + ", strECKey = " + strECKey, true);

            Recordset rsLC = GetValidLC(0);

            bool post = false;
            string instanceID = string.Empty;

            while (!rsLC.EOF)
            {
                Field f1 = rsLC.Fields[Constants.SAVENAME];
                string ecval = string.Empty;
                string decval = string.Empty;

                if (f1.Value.ToString() == type)
                {
                    // Values are checked only against null. A database NULL reaches here as
                    // DBNull, whose ToString is empty, so it also counts as missing.
                    object obj1 = rsLC.Fields[Constants.ENTITYCLASSIFICATION].Value;

                    if (obj1 != null)
                    {
                        ecval = obj1.ToString();
                    }

                    obj1 = rsLC.Fields[Constants.DETERMININGATTRIBUTE].Value;

                    if (obj1 != null)
                    {
                        decval = obj1.ToString();
                    }

                    // Example: classification 'C', key 'K' and attribute 'A' give 'C K AND A'.
                    if ((ecval.Length > 0) && (decval.Length > 0))
                    {
                        ecval = ecval + " ";
                        ecval = ecval + strECKey;
                        ecval = ecval + " AND ";
                        ecval = ecval + decval;

                        Recordset rsDC = DBEngine.GetDC(ecval);
                        post = !rsDC.EOF;
                    }

                    // post keeps its value from row to row, but the loop breaks as soon as one
                    // instance is started, so at most one instance is created.
                    if ((post) || ((ecval.Length == 0 || decval.Length == 0)))
                    {
                        // StartLC reads the template again by this ID.
                        int lifeCycleID = int.Parse(rsLC.Fields[Constants.LifeCycleID].Value.ToString());

                        this.StartLC(p, lifeCycleID, out instanceID);

                        // With no classification there is nothing to key, so the update is
                        // skipped. When only the attribute is missing, the key is still stored.
                        if (ecval.Length == 0)
                        {
                            // no entity classification key to store
                            break;
                        }

                        string queryStr = "UPDATE WFLifeCycle SET ENTITYCLASSIFICATIONKEY = '" + Utility.PreProcess(strECKey) +
                            "' WHERE INSTANCEID = '" + instanceID + "'";

                        string queryStrT = string.Format(Queries.SLCFholder, Utility.PreProcess(strECKey), instanceID);

                        TestQuery(queryStr, queryStrT);

                        DBEngine.ExecuteQuery(queryStrT);
                        break;
                    }
                }

                rsLC.MoveNext();
            }

            return instanceID;
        }

        /// <summary>
        /// Builds an INSERT for one WFTask row from a template row. Values are appended in exactly
        /// the column order listed, so a new column needs its value at the same position. TaskID is
        /// the source TASKID plus repeatOffset, and Repeated is numRepeated. GUID, Notes and
        /// WaitExpire start as NULL. innerQuery returns the source SQLTEXT when it is non-empty.
        /// </summary>
        private string BuildInsertTaskQuery(string instanceID, int lifeCycleID, int stageID,
                      Recordset rsTask, string status, string today, string modifiedBy, int numRepeated,
                        int repeatOffset, int parentID, out string innerQuery)
        {
            innerQuery = null;

            StringBuilder query = new StringBuilder();

            query.Append("INSERT INTO WFTASK ([InstanceID], [LifeCycleID], [StageID], [TaskID], [Status],");
            query.Append("[Description], [Program], [ParentID], [GUID], [Modified], [ModifiedBy],");
            query.Append("[Rerun], [RerunDropsOut], [StoresNotes], [SQLText], [HelpText], [Offset], [DeleteDiary],");
            query.Append("[Address], [CC], [Subject], [Body], [FormPage], [FormName], [WaitTime], [ScriptText], [Notes],");
            query.Append("[WaitExpire], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Repeated], [Key], [ShowHelpInDialog],");
            query.Append("[WRoles], [DRoles], [CompleteInDays], [CompleteInDaysWorkingDays], [UID], [MultipleParentTask],");
            query.Append("[ParentUID], [DocumentName], [NotesPrompt], [Check]) VALUES('");

            query.Append(instanceID + "', ");
            query.Append(lifeCycleID + ", ");
            query.Append(stageID + ", ");

            // Example: template TASKID 7 with repeatOffset 2000 is inserted as 2007.
            int taskID = int.Parse(rsTask.Fields["TASKID"].Value.ToString()) + repeatOffset;

            query.Append(taskID + ", '" + status + "', '");
            query.Append(CheckNull(rsTask.Fields["DESCRIPTION"].Value) + "','");
            query.Append(CheckNull(rsTask.Fields["PROGRAM"].Value) + "',");
            // parentID is written as given; callers have already applied any repeat offset.
            query.Append(parentID.ToString() + ", NULL, '");

            query.Append(today + "','" + modifiedBy + "',");

            object value = rsTask.Fields["RERUN"].Value;
            query.Append(value.ToString() + ", ");

            value = rsTask.Fields["RERUNDROPSOUT"].Value;
            query.Append(value.ToString() + ", ");


            value = rsTask.Fields["STORESNOTES"].Value;
            query.Append(value.ToString() + ", ");

            value = rsTask.Fields["SQLTEXT"].Value;

            if ((value != null) && (value.ToString().Length > 0))
            {
                innerQuery = value.ToString();
            }

            // Of the text columns, only SQLTEXT goes through Utility.PreProcess; the others are
            // quoted as read.
            query.Append((value == null || value.ToString().Length == 0) ? "NULL" : "'" + Utility.PreProcess(value.ToString()) + "'");
            query.Append(",");

            value = rsTask.Fields["HELPTEXT"].Value;
            query.Append((value == null) ? "NULL" : "'" + value.ToString() + "'");

            query.Append("," + rsTask.Fields["OFFSET"].Value.ToString());
            query.Append("," + rsTask.Fields["DELETEDIARY"].Value.ToString());

            value = rsTask.Fields["ADDRESS"].Value;
            query.Append(", '" + CheckNull(value) + "'");

            value = rsTask.Fields["CC"].Value;
            query.Append(", '" + CheckNull(value) + "'");

            query.Append(", '" + CheckNull(rsTask.Fields["SUBJECT"].Value) + "'");
            query.Append(", '" + CheckNull(rsTask.Fields["BODY"].Value) + "'");
            query.Append("," + rsTask.Fields["FORMPAGE"].Value.ToString());

            value = rsTask.Fields["FORMNAME"].Value;
            query.Append(", '" + CheckNull(value) + "'");

            query.Append("," + rsTask.Fields["WAITTIME"].Value.ToString());

            value = rsTask.Fields["SCRIPTTEXT"].Value;
            query.Append((value == null) ? ", NULL" : ", '" + value.ToString() + "'");

            // These two NULLs fill Notes and WaitExpire, so a new row never inherits a wait
            // deadline; UpdateInstance sets one while the task is START.
            query.Append(", NULL, NULL");
            query.Append("," + rsTask.Fields["AUTO"].Value.ToString());
            query.Append("," + rsTask.Fields["REPEATSTAGE"].Value.ToString());
            query.Append("," + rsTask.Fields["REPEATTASK"].Value.ToString());
            query.Append("," + rsTask.Fields["REPEATMAX"].Value.ToString());
            // Repeated stores numRepeated. A copy made from a task with REPEATED 1 records 2, and
            // the next repeat check compares 2 with REPEATMAX.
            query.Append("," + numRepeated.ToString());

            query.Append(", '" + rsTask.Fields["KEY"].Value.ToString() + "'");
            query.Append("," + rsTask.Fields["SHOWHELPINDIALOG"].Value.ToString());

            value = rsTask.Fields["WROLES"].Value;
            query.Append((value == null) ? ", NULL" : ", '" + value.ToString() + "'");

            value = rsTask.Fields["DROLES"].Value;
            query.Append((value == null) ? ", NULL" : ", '" + value.ToString() + "'");

            query.Append("," + rsTask.Fields["COMPLETEINDAYS"].Value.ToString());
            query.Append("," + rsTask.Fields["COMPLETEINDAYSWORKINGDAYS"].Value.ToString());

            query.Append(", '" + CheckNull(rsTask.Fields["UID"].Value) + "'");
            query.Append("," + rsTask.Fields["MULTIPLEPARENTTASK"].Value.ToString());
            query.Append(", '" + rsTask.Fields["PARENTUID"].Value.ToString() + "'");

            query.Append(", '" + CheckNull(rsTask.Fields["DOCUMENTNAME"].Value) + "'");
            query.Append(", '" + CheckNull(rsTask.Fields["NOTESPROMPT"].Value) + "'");
            query.Append(", '" + CheckNull(rsTask.Fields["CHECK"].Value) + "'");

            query.Append(")");

            return query.ToString();
        }

        /// <summary>
        /// All template stages of a life cycle; StartLC treats the first row returned as the first
        /// stage.
        /// </summary>
        private Recordset GetValidStages(int lifeCycleID)
        {
            Logger.LogInfo("GetValidStages called");

            string query = "SELECT * FROM WFValidStage WHERE LifeCycleID = " + lifeCycleID;
            return DBEngine.GenerateRecordSet(query);
        }

        /// <summary>
        /// Creates an instance from a template. A new GUID becomes the instance ID, and every
        /// template stage is copied to WFStage with its template tasks copied to WFTask. The
        /// WFLifeCycle row is then inserted as INSTAGE at the first stage. UpdateInstance runs with
        /// task 0 and an empty status to stamp deadlines on the started tasks.
        /// </summary>
        private void StartLC(string user, int lifeCycleID, out string instanceID)
        {
            Logger.LogInfo("StartLC called");
            instanceID = string.Empty;
            Guid g = Guid.NewGuid();
            instanceID = g.ToString();

            Recordset validLC = this.GetValidLC(lifeCycleID);

            if (validLC.EOF)
            {
                // Closes the recordset and returns early; instanceID already holds the new GUID at
                // this point.
                validLC.Close();

                Logger.Log("Error: Failed to locate valid life cycle.");

                return;
            }

            DateTime now = DateTime.Now;
            string today = now.ToString("yyyy-MM-dd HH:mm:ss");

            // Insert into WFStage
            Recordset rsStages = this.GetValidStages(lifeCycleID);

            if (rsStages.EOF)
            {
                rsStages.Close();

                Logger.Log("Error: Failed to locate valid stages for life cycle.");

                return;
            }

            // firstStage is the STAGEID of the first row returned, not necessarily the lowest.
            // Only top-level tasks of that stage start as START; all others are NULL.
            int firstStage = int.Parse(rsStages.Fields[Constants.STAGEID].Value.ToString());
            StringBuilder query;
            int i, j;
            string t;

            while (!rsStages.EOF)
            {
                query = new StringBuilder();

                query.Append("INSERT INTO WFStage (InstanceID, LifeCycleID, StageID, Description, ParentID, LinkText, LinkTag) VALUES ('");
                query.Append(instanceID + "', ");
                query.Append(lifeCycleID + ", ");

                i = int.Parse(rsStages.Fields[Constants.STAGEID].Value.ToString());
                query.Append(i.ToString() + ", '");

                t = rsStages.Fields[Constants.DESCRIPTION].Value.ToString();
                query.Append(t + "', ");
                j = int.Parse(rsStages.Fields[Constants.PARENTID].Value.ToString());
                query.Append(j.ToString() + ", '");

                string slinkText = rsStages.Fields[Constants.LINKTEXT].Value.ToString();
                string slinkTag = rsStages.Fields[Constants.LINKTAG].Value.ToString();

                query.Append(slinkText + "', '");
                query.Append(slinkTag + "' )");

                string queryT = string.Format(Queries.SLCholder, instanceID, lifeCycleID, i.ToString(), t, j.ToString(), slinkText, slinkTag);

                TestQuery(queryT, query.ToString());

                DBEngine.ExecuteQuery(queryT);

                Recordset rsValidTasks =
                    GetValidTasks(lifeCycleID, int.Parse(rsStages.Fields[Constants.STAGEID].Value.ToString()));

                while (!rsValidTasks.EOF)
                {
                    string taskStatus = Constants.NULL;
                    if ((firstStage == int.Parse(rsStages.Fields[Constants.STAGEID].Value.ToString())) &&
                        (int.Parse(rsValidTasks.Fields[Constants.PARENTID].Value.ToString()) == 0))
                    {
                        taskStatus = Constants.START;
                    }

                    string taskInnerQuery;

                    string taskQuery =
                        this.BuildInsertTaskQuery(instanceID, lifeCycleID, int.Parse(rsStages.Fields[Constants.STAGEID].Value.ToString()),
                        rsValidTasks, taskStatus, today, user, 0, 0,
                        int.Parse(rsValidTasks.Fields[Constants.PARENTID].Value.ToString()), out taskInnerQuery);

                    // Original tasks use repeat number 0 and offset 0, so their TaskIDs and
                    // ParentIDs match the template.
                    DBEngine.ExecuteQuery(taskQuery, false);

                    rsValidTasks.MoveNext();
                }

                rsStages.MoveNext();
            }

            // The WFLifeCycle row is inserted after all stages and tasks, so UpdateInstance below
            // finds the complete set.
            StringBuilder lcQuery = new StringBuilder();

            lcQuery.Append("INSERT INTO WFLifeCycle (InstanceID, LifeCycleID, Description, Status, StageN, CreatedBy, Created, ");
            lcQuery.Append("EntityClassification, EntityClassificationKey, WRoles, DRoles, SystemProcess, StandardProcess) ValUES ('");

            lcQuery.Append(instanceID + "', ");
            lcQuery.Append(lifeCycleID.ToString() + ", '");

            string desc = validLC.Fields[Constants.DESCRIPTION].Value.ToString();
            
            lcQuery.Append(desc + "', 'INSTAGE', ");
            lcQuery.Append(firstStage.ToString() + ", '");

            lcQuery.Append(user + "', '" + today);

            object strec = validLC.Fields[Constants.EntityClassification].Value;
            lcQuery.Append((strec == null) ? "', NULL" : "', '" + strec.ToString() + "'");

            object strk = validLC.Fields[Constants.EntityClassificationKey].Value;
            lcQuery.Append((strk == null) ? ", NULL" : ", '" + strk.ToString() + "'");

            object roles = validLC.Fields[Constants.WROLES].Value;
            lcQuery.Append((roles == null) ? ", NULL" : ", '" + roles.ToString() + "'");

            object droles = validLC.Fields[Constants.DROLES].Value;
            lcQuery.Append((droles == null) ? ", NULL" : ", '" + droles.ToString() + "'");

            object sproc = validLC.Fields[Constants.SYSTEMPROCESS].Value;
            object stproc = validLC.Fields[Constants.STANDARDPROCESS].Value;

            // SystemProcess and StandardProcess are inserted unquoted.
            lcQuery.Append(", " + sproc.ToString() + ", " + stproc + ")");

            // The template version fills the four nullable values through NullToStr, which
            // supplies the quotes itself.
            string queryStr = string.Format(Queries.SLCsbLCHolder, instanceID, lifeCycleID.ToString(), desc,
                firstStage.ToString(), user, today, NullToStr(strec), NullToStr(strk), NullToStr(roles), NullToStr(droles),
                sproc.ToString(), stproc.ToString());

            TestQuery(queryStr, lcQuery.ToString());

            DBEngine.ExecuteQuery(queryStr);

            string status = string.Empty;
            // status only collects the trace text and is not returned.
            UpdateInstance(instanceID, firstStage, 0, string.Empty, ref status);
        }

        /// <summary>
        /// Stores the entity name, five key values and EMPLOYEEID on one life cycle; every value,
        /// including instance, passes through Utility.PreProcess.
        /// </summary>
        public void SET_LCENTITY(string p, string instance, string table, string p_4, string p_5, string p_6,
          string p_7, string p_8, string p_9)
        {
            Logger.LogInfo("SET_LCENTITY called");
            Logger.LogInfo("Method: SET_LCENTITY, Params: p = " + p + ", instance = " + instance + ", table = " + table + ", p_4 = " + p_4 + ", p_5 = " + p_5 + ", p_6 = " + p_6 + ", p_7 = " + p_7 + ", p_8 = " + p_8 + ", p_9 = " + p_9, true);

            StringBuilder sqlCommand = new StringBuilder();

            sqlCommand.Append("UPDATE WFLifeCycle SET ENTITY = '" + Utility.PreProcess(table) + "', ENTITYKEY1 = '" + Utility.PreProcess(p_4) + "', ");
            sqlCommand.Append("ENTITYKEY2 = '" + Utility.PreProcess(p_5) + "', ENTITYKEY3 = '" + Utility.PreProcess(p_6) + "', ENTITYKEY4 = '" + Utility.PreProcess(p_7) + "', ");
            sqlCommand.Append("ENTITYKEY5 = '" + Utility.PreProcess(p_8) + "', EMPLOYEEID = '" + Utility.PreProcess(p_9) + "' WHERE INSTANCEID = '" + Utility.PreProcess(instance) + "'");

            string query = sqlCommand.ToString();

            string queryT = string.Format(Queries.SLCEholder, Utility.PreProcess(table), Utility.PreProcess(p_4), Utility.PreProcess(p_5), Utility.PreProcess(p_6),
                Utility.PreProcess(p_7), Utility.PreProcess(p_8), Utility.PreProcess(p_9), Utility.PreProcess(instance));

            TestQuery(query, queryT);

            DBEngine.ExecuteQuery(queryT);
        }

        /// <summary>
        /// Returns the instance stages whose PARENTID is stage, which are the child stages
        /// UpdateInstance picks between for a decision task; task is only logged.
        /// </summary>
        public Recordset GET_CHILDSTAGESFORDECTASK(string p, string instanceID, int stage, int task)
        {
            Logger.LogInfo("GET_CHILDSTAGESFORDECTASK called");
            Logger.LogInfo("Method: GET_CHILDSTAGESFORDECTASK, Params: p = " + p + ", instanceID = " + instanceID + ", stage = " + stage + ", task = " + task, true);

            string query = "SELECT * FROM WFSTAGE WHERE INSTANCEID = '" + instanceID + "' AND PARENTID = " + stage.ToString();

            string queryT = string.Format(Queries.GCSFDholder, instanceID, stage.ToString());

            TestQuery(queryT, query);

            return DBEngine.GenerateRecordSet(queryT);
        }

        /// <summary>
        /// Stores GUID on one task row.
        /// </summary>
        public void SET_GUID(string p, string instanceID, int stage, int task, string GUID)
        {
            Logger.LogInfo("SET_GUID called");
            Logger.LogInfo("Method: SET_GUID, Params: p = " + p + ", instanceID = " + instanceID + ", stage = " + stage + ", task = " + task + ", GUID = " + GUID, true);

            string query = "UPDATE WFTask SET WFTASK.GUID = '" + GUID + "' WHERE INSTANCEID = '" + instanceID +
                "' AND STAGEID = " + stage.ToString() + " AND TASKID = " + task.ToString();

            string queryT = string.Format(Queries.SGholder, GUID, instanceID, stage.ToString(), task.ToString());

            TestQuery(query, queryT);

            DBEngine.ExecuteQuery(queryT);
        }

        /// <summary>
        /// Compares the two SQL strings, ignoring case. When they differ it logs an exception
        /// instead of throwing, so a mismatch never stops the caller. Execution uses whichever
        /// string the caller passes to DBEngine afterwards.
        /// </summary>
        private void TestQuery(string queryA, string queryB)
        {
            try
            {
                if (!queryA.ToLower().Equals(queryB.ToLower()))
                {
                    throw new Exception("queryA <> queryB");
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
            }
        }

        /// <summary>
        /// Turns null into an empty string and anything else into its ToString, for text placed
        /// inside quotes.
        /// </summary>
        private string CheckNull(object obj)
        {
            Logger.LogInfo("CheckNull called");

            if (obj == null)
            {
                return string.Empty;
            }

            return obj.ToString();
        }

        /// <summary>
        /// Returns Constants.NULL for null and a single-quoted string otherwise, for templates that
        /// expect the quotes to come with the value.
        /// </summary>
        private string NullToStr(object obj)
        {
            if (obj == null)
            {
                return Constants.NULL;
            }

            return "'" + obj.ToString() + "'";
        }

        #endregion
    }
}
