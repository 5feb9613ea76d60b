/*
 * Holds the string tokens the workflow code shares: task and life-cycle status values such as
 * INSTAGE, PASSED and FAILED, column and field names such as TASKID and STAGEID, and the digits
 * zero to four as text. Every field is a public static string, not readonly or const, so any code
 * can reassign it and every user of the class sees the change. The SQL templates in Queries write
 * status values as literals inside their text, so editing a value here does not change those
 * queries.
 */
using ADODB;

namespace Calrinix.WorkflowEngine
{
    public sealed class Constants
    {
        public static string UNDO = "UNDO";
        public static string STAGE = "STAGE";
        public static string StageN = "StageN";
        public static string Manual_INSTAGE = "Manual-INSTAGE";
        public static string Manual_PASSED = "Manual-PASSED";
        public static string Manual_FAILED = "Manual-FAILED";
        public static string INSTAGE = "INSTAGE";
        public static string FAILED = "FAILED";
        public static string PARENTID = "PARENTID";
        public static string TASKID = "TASKID";
        public static string RAN = "RAN";
        public static string STAGEID = "STAGEID";
        public static string STATUS = "STATUS";
        public static string MultipleParentTask = "MultipleParentTask";
        public static string PARENTUID = "PARENTUID";
        public static string PASSED = "PASSED";
        public static string PROGRAM = "PROGRAM";
        public static string SELTASK = "SELTASK";
        public static string WAITTASK = "WAITTASK";
        public static string START = "START";
        public static string WAITEXPIRE = "WAITEXPIRE";
        public static string WAITTIME = "WAITTIME";
        public static string INSTANCEID = "INSTANCEID";
        /// <summary>
        /// A status word stored as text in the Status column, not SQL NULL; the templates in
        /// Queries match it with Status = 'NULL'.
        /// </summary>
        public static string NULL = "NULL";
        public static string CANCELLED = "CANCELLED";
        public static string SUSPENDED = "SUSPENDED";
        public static string LIFECYCLEID = "LIFECYCLEID";
        public static string COMPLETEINDAYS = "COMPLETEINDAYS";
        public static string DUEFORCOMPLETION = "DUEFORCOMPLETION";
        public static string PASSTASK = "PASSTASK";
        public static string FAILTASK = "FAILTASK";
        public static string DECTASK = "DECTASK";
        public static string CHECK = "CHECK";
        public static string REPEATMAX = "REPEATMAX";
        public static string REPEATED = "REPEATED";
        /// <summary>
        /// Hyphens and slashes cannot appear in identifiers, so this field and the Manual_ ones use
        /// underscores while their values keep the original punctuation.
        /// </summary>
        public static string N_A_Manual = "N/A-Manual";
        public static string N_A = "N/A";
        public static string RERUN = "RERUN";
        public static string RERUNDROPSOUT = "RERUNDROPSOUT";
        /// <summary>
        /// Digits held as strings; compare them with string equality, not as integers.
        /// </summary>
        public static string Zero0 = "0";
        public static string One1 = "1";
        public static string Two2 = "2";
        public static string Three3 = "3";
        public static string Four4 = "4";
        public static string SAVENAME = "SAVENAME";
        public static string ENTITYCLASSIFICATION = "ENTITYCLASSIFICATION";
        public static string DETERMININGATTRIBUTE = "DETERMININGATTRIBUTE";
        public static string LifeCycleID = "LifeCycleID";
        public static string DESCRIPTION = "DESCRIPTION";
        public static string LINKTEXT = "LINKTEXT";
        public static string LINKTAG = "LINKTAG";
        public static string EntityClassification = "EntityClassification";
        public static string EntityClassificationKey = "EntityClassificationKey"; 
        public static string SYSTEMPROCESS = "SYSTEMPROCESS";
        public static string STANDARDPROCESS = "STANDARDPROCESS";
        public static string WROLES = "WROLES";
        public static string DROLES = "DROLES";

        public Constants()
        {

        }
    }
}
