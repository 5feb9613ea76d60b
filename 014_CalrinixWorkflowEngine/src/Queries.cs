/*
 * Holds the SQL text that is filled in with string.Format for the WFTask, WFLifeCycle, WFValidTask
 * and WFStage tables. Placeholders wrapped in single quotes take text values, and bare ones take
 * numbers or ready-made SQL fragments. Values are inserted as plain text, so any single quote in a
 * quoted value must be doubled first, as Utility.PreProcess does. The fields are public static and
 * not readonly.
 */
using ADODB;

namespace Calrinix.WorkflowEngine
{
    public sealed class Queries
    {
        public Queries()
        {
 
        }
        #region Queries

        /// <summary>
        /// Sibling tasks under one parent within a stage, in [Key] order; the square brackets quote
        /// the column name Key.
        /// </summary>
        public static string GSTholder = "Select * from WFTask "+
            "where instanceID = '{0}' and stageID = {1} and ParentID = {2} order by [Key]";

        /// <summary>
        /// Joins on WFLifeCycle.StageN = WFTask.StageID, so only tasks with status START in the
        /// instance's current stage are returned.
        /// </summary>
        public static string GCTholder = "Select WFtask.* from WFTask "+
            "Inner Join WFLifeCycle On WFLifeCycle.InstanceID = WFTask.InstanceID and " +
	        "WFLifeCycle.StageN = WFTask.StageID Where WFLifeCycle.InstanceID = '{0}' and "+
	        "WFTask.Status = 'START'";

        public static string GTholder = "Select * from WFTask where instanceID = '{0}' "+ 
            "and stageID = {1} and TaskID = {2}";

        /// <summary>
        /// Every task of an instance, ordered by stage, then task, then [Key].
        /// </summary>
        public static string GTSholder = "Select * from WFTask where instanceID = '{0}' order "+
            "by StageID, TaskID, [Key]";

        public static string GVTholder = "Select * from WFValidTask where LifeCycleID = {0} and " +
            "StageID = {1}";

        /// <summary>
        /// {1} follows the closing quote with nothing between, so it must be empty or a complete
        /// extra condition that begins with a space and a connective.
        /// </summary>
        public static string GICholder = "Select count(*) as cnt from WFLifeCycle where Status = "+
            "'INSTAGE' and EmployeeID = '{0}'{1}";

        /// <summary>
        /// Status Reverter Queries
        /// </summary>

        public static string SRUpdateHolder = "Update WFLifeCycle Set Modified = '{0}', ModifiedBy = '{1}', "+
            "Reason = '{2}' Where instanceID = '{3}'";

        public static string SRupdateHolder1 = "Update WFTask Set Status = 'START', Modified = '{0}', ModifiedBy = "+
            "'{1}' where InstanceID = '{2}' and StageID = {3} and TaskId = {4}";
        
        /// <summary>
        /// Clears every later sibling: tasks in the same stage under the same parent with a TaskID
        /// above {5} get status NULL. For example, with {4} = 0 and {5} = 3, top-level tasks 4, 5
        /// and onward in that stage are reset.
        /// </summary>
        public static string SRupdateHolder2 = "Update WFTask Set Status = 'NULL', Modified = '{0}', "+
            "ModifiedBy = '{1}' where instanceID = '{2}' and StageID = {3} and ParentID = {4} and TaskID > {5}";

        /// <summary>
        /// Both conditions must hold: a task is reset only if it lies in a later stage and also has
        /// a TaskID above {4}.
        /// </summary>
        public static string SRupdateHolder3 = "Update WFTask Set Status = 'NULL', Modified = '{0}', "+
            "ModifiedBy = '{1}' Where InstanceID = '{2}' and StageID > {3} and TaskID > {4}";

        /// <summary>
        /// Deletes only rows in the one stage whose TaskID is above 1000; tasks numbered 1000 or
        /// lower are kept.
        /// </summary>
        public static string SRdelHolder = "Delete from WFTask where InstanceID = '{0}' and "+
            "StageID = {1} and TaskID > 1000";

        /// <summary>
        /// Moves the instance back to status INSTAGE and sets its current stage number, StageN, to
        /// {0}.
        /// </summary>
        public static string SRstageHolder = "Update WFLifeCycle Set Status = 'INSTAGE', "+
            "STAGEN = {0} Where InstanceID = '{1}'";

        /// <summary>
        /// UpdateStatus Queries
        /// </summary>
        public static string SRupdHolder = "Update WFTask set status = '{0}', modified = '{1}', "+
            "modifiedby = '{2}' where InstanceID = '{3}' and StageID = {4} and TaskID = {5}";

        public static string SRstsHolder = "Update WFTask Set Status = '{0}', Modified = '{1}', "+
            "ModifiedBy = '{2}' where InstanceID = '{3}' and StageID = {4} And TaskID = {5}";

        /// <summary>
        /// Only changes StageN; the instance's Status is left as it is, unlike SRstageHolder.
        /// </summary>
        public static string SRuStageHolder = "Update WFLifeCycle set StageN = {0} where InstanceID = '{1}'";

        /// <summary>
        /// UpdateInstanceInfo Queries
        /// </summary>
        public static string UIquery2Holder = "Update WFTask Set Status = 'START' Where InstanceID = '{0}' and "+
            "StageID = {1} and ParentID = {2} and Status = 'NULL'";

        /// <summary>
        /// Marks tasks still at status NULL as N/A when their ParentUID column equals {2}.
        /// </summary>
        public static string UIquery3Holder = "Update WFTask Set Status = 'N/A' Where InstanceID = '{0}' and "+
            "StageID = {1} and Status = 'NULL' and ParentUID = '{2}'";

        public static string UIquery4Holder = "Update WFTask Set Status = 'N/A' where InstanceID = '{0}' and "+
            "StageID = {1} and ParentID = {2} and Status = 'START'";

        public static string UIquery7Holder = "Update WFLifeCycle Set StageN = {0} Where InstanceID = '{1}'";

        /// <summary>
        /// Restarts the top-level tasks (ParentID 0) of stage {1} that are not yet PASSED, RAN or
        /// N/A, whatever their other status, for example NULL or FAILED.
        /// </summary>
        public static string UIquery8Holder = "UPDATE WFTask SET STATUS = 'START' WHERE INSTANCEID = '{0}' AND "+
            "STAGEID = {1} AND PARENTID = 0 AND STATUS <> 'PASSED' AND STATUS <> 'RAN' AND STATUS <> 'N/A'";

        /// <summary>
        /// UpdateTaskField queries
        /// </summary>
        public static string UTFquery1Holder = "Update WFTask Set {0} = '{1}' Where InstanceID = '{2}' and "+
            "StageID = {3} and TaskID = {4}";

        /// <summary>
        /// Query to update the task as auto
        /// </summary>
        public static string ALCholder = "Update WFTask Set Auto = 0, Status = '{0}' Where InstanceID = '{1}' and "+
            "StageID = {2} And TaskID = {3}";

        /// <summary>
        /// Query to get all tasks in WFValidTasks table
        /// </summary>
        public static string GVSTholder = "Select * from WFValidTask Where LifeCycleID = {0} And StageID = {1} "+
            "and ParentID = {2} Order By [Key]";

        /// <summary>
        /// Valid-task definitions for an inclusive stage range: {1} = 2 and {2} = 4 returns stages
        /// 2, 3 and 4.
        /// </summary>
        public static string GVTRholder = "Select * from WFValidTask Where LifeCycleID = {0} and StageID >= {1} and "+
            "StageID <= {2} Order by StageID, TaskID, [Key]";

        /// <summary>
        /// {0} is a column name inserted without quotes, so it must be a real WFTask column; {1} is
        /// always written as a quoted string. UTFquery1Holder has the same shape.
        /// </summary>
        public static string STFholder = "Update WFTask Set {0} = '{1}' Where InstanceID = '{2}' and StageID = {3} "+
            "and TaskID = {4}";


        /// <summary>
        /// Query to set the notes
        /// </summary>
        public static string SNholder = "UPDATE WFTask SET NOTES = '{0}' WHERE INSTANCEID = '{1}' AND "+
            "STAGEID = {2} AND TASKID = {3}";

        /// <summary>
        /// Query to set LCF Entity Classification KEy
        /// </summary>
        public static string SLCFholder = "UPDATE WFLifeCycle SET ENTITYCLASSIFICATIONKEY = '{0}' WHERE INSTANCEID = '{1}'";

        /// <summary>
        /// Query to set LifeCycleID for Multi-Life cycles
        /// </summary>
        public static string SLCholder = "Insert Into WFStage (InstanceID, LifeCycleID, StageID, Description, "+
            "ParentID, LinkText, LinkTag) VALUES ('{0}', {1}, {2}, '{3}', {4}, '{5}', '{6}' )";

        /// <summary>
        /// Query to set LCF Entity and it corresponding keys
        /// </summary>
        public static string SLCEholder = "Update WFLifeCycle Set Entity = '{0}', EntityKey1 = '{1}', EntityKey2 = "+
            "'{2}', EntityKey3 = '{3}', EntityKey4 = '{4}', EntityKey5 = '{5}', EmployeeID = '{6}' Where InstanceID = "+
            "'{7}'";

        /// <summary>
        /// Query to get the Children StageN's for Deciding Tasks
        /// </summary>
        public static string GCSFDholder = "SELECT * FROM WFSTAGE WHERE INSTANCEID = '{0}' AND PARENTID = {1}";

        /// <summary>
        /// Query to update the GUID stored for the task
        /// </summary>
        public static string SGholder = "Update WFTask Set WFTask.GUID = '{0}' Where InstanceID = '{1}' and "+
            "StageID = {2} and TaskID = {3}";

        /// <summary>
        /// Query to Start a new life cycle
        /// </summary>
        public static string SLCsbLCHolder = "INSERT INTO WFLifeCycle (InstanceID, LifeCycleID, Description, "+
            "Status, StageN, CreatedBy, Created, EntityClassification, EntityClassificationKey, WRoles, DRoles, "+
            "SystemProcess, StandardProcess) ValUES ('{0}', {1}, '{2}', 'INSTAGE', {3}, '{4}', '{5}', {6}, {7}, "+
            "{8}, {9}, {10}, {11})";

        /// <summary>
        /// Query to Get lifecycles for the desired Entity
        /// </summary>
        public static string GLCEholder = "Select * from WFLifeCycle{0}{1}{2} order by EmployeeID, "+
            "Created DESC";

        #endregion

    }
}
