/*
 * Holds one workflow task's settings and run state as a flat set of read/write properties over
 * protected fields, with no checks, conversions or links between them. Text fields start as empty
 * strings and DateTime fields as DateTime.MinValue, while number and flag fields start at zero and
 * false. Setting one property never changes another, so related values such as RepeatMax and
 * Repeated, or CompleteInDays and DueForCompletion, are not kept in step by this class.
 */
using System;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// The Workflow data for the task types. Holds member data, as well as the get and set functions for the data.
	/// </summary>
	public class WFTaskData : BaseData
	{
		/// <summary>
		/// InstanceID is a string, while StageID and TaskID are ints and LifeCycleID and ParentID
		/// are longs. Assigning a long to StageID or TaskID therefore needs an explicit cast.
		/// </summary>
		protected string instanceID = string.Empty;
		protected long lifeCycleID;
		protected int stageID;
		protected int taskID;
		protected string status = string.Empty;
		protected string description = string.Empty;
		protected string program = string.Empty;
		protected long parentID;
		protected string guid = string.Empty;
		/// <summary>
		/// Modified starts at MinValue, not the current time. Nothing here stamps it or ModifiedBy
		/// when another property changes.
		/// </summary>
		protected DateTime modified = DateTime.MinValue;
		protected string modifiedBy = string.Empty;
		protected bool rerun;
		protected bool rerunDropsOut;
		protected bool storesNotes;
		/// <summary>
		/// SQLText and ScriptText are stored exactly as assigned. This class does not parse, check
		/// or run them.
		/// </summary>
		protected string sqlText = string.Empty;
		protected string helpText = string.Empty;
		protected long offset;
		protected bool deleteDiary;
		protected string address = string.Empty;
		protected string cc = string.Empty;
		protected string subject = string.Empty;
		protected string body = string.Empty;
		protected long formPage;
		protected string formName = string.Empty;
		/// <summary>
		/// WaitTime and WaitExpire are separate values. WaitExpire stays at MinValue until it is
		/// set and is never worked out from WaitTime here.
		/// </summary>
		protected long waitTime;
		protected string scriptText = string.Empty;
		protected string notes = string.Empty;
		protected DateTime waitExpire = DateTime.MinValue;
		protected bool auto;
		/// <summary>
		/// RepeatStage, RepeatTask, RepeatMax and Repeated are independent longs. Nothing here
		/// increases Repeated or compares it with RepeatMax.
		/// </summary>
		protected long repeatStage;
		protected long repeatTask;
		protected long repeatMax;
		protected long repeated;
		protected string key = string.Empty;
		protected bool showHelpInDialog;
		/// <summary>
		/// WRoles and DRoles each hold one string. This class does not split or check them.
		/// </summary>
		protected string wRoles = string.Empty;
		protected string dRoles = string.Empty;
		/// <summary>
		/// CompleteInDays, CompleteInDaysWorkingDays and DueForCompletion are stored separately.
		/// DueForCompletion keeps MinValue until a caller sets it.
		/// </summary>
		protected long completeInDays;
		protected bool completeInDaysWorkingDays;
		protected DateTime dueForCompletion = DateTime.MinValue;
		protected string uid = string.Empty;
		/// <summary>
		/// MultipleParentTask, ParentUID and ParentID are independent, so setting ParentUID leaves
		/// ParentID and the flag unchanged.
		/// </summary>
		protected bool multipleParentTask;
		protected string parentUID = string.Empty;
		protected string documentName = string.Empty; 
		protected string notesPrompt = string.Empty;
		protected string check = string.Empty;
		
		public WFTaskData()
		{
		}

		/// <summary>
		/// Each property reads or writes its field directly. Assigning null to a string property
		/// stores null, replacing the empty-string default.
		/// </summary>
		public string InstanceID
		{
			get { return this.instanceID; }
			set { this.instanceID = value; }
		}

		public long LifeCycleID
		{
			get { return this.lifeCycleID; }
			set { this.lifeCycleID = value; }
		}

		/// <summary>
		/// StageID and TaskID are int rather than long, so values outside the int range cannot be
		/// held.
		/// </summary>
		public int StageID
		{
			get { return this.stageID; }
			set { this.stageID = value; }
		}

		public int TaskID
		{
			get { return this.taskID; }
			set { this.taskID = value; }
		}
		public string Status
		{
			get { return this.status; }
			set { this.status = value; }
		}

		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		public string Program
		{
			get { return this.program; }
			set { this.program = value; }
		}

		public long ParentID
		{
			get { return this.parentID; }
			set { this.parentID = value; }
		}

		public string GUID
		{
			get { return this.guid; }
			set { this.guid = value; }
		}

		public DateTime Modified
		{
			get { return this.modified; }
			set { this.modified = value; }
		}

		public string ModifiedBy
		{
			get { return this.modifiedBy; }
			set { this.modifiedBy = value; }
		}

		public bool Rerun
		{
			get { return this.rerun; }
			set { this.rerun = value; }
		}

		public bool RerunDropsOut
		{
			get { return this.rerunDropsOut; }
			set { this.rerunDropsOut = value; }
		}

		public bool StoresNotes
		{
			get { return this.storesNotes; }
			set { this.storesNotes = value; }
		}

		public string SQLText
		{
			get { return this.sqlText; }
			set { this.sqlText = value; }
		}

		public string HelpText
		{
			get { return this.helpText; }
			set { this.helpText = value; }
		}
		public long Offset
		{
			get { return this.offset; }
			set { this.offset = value; }
		}

		public bool DeleteDiary
		{
			get { return this.deleteDiary; }
			set { this.deleteDiary = value; }
		}

		public string Address
		{
			get { return this.address; }
			set { this.address = value; }
		}

		public string CC
		{
			get { return this.cc; }
			set { this.cc = value; }
		}

		public string Subject
		{
			get { return this.subject; }
			set { this.subject = value; }
		}

		public string Body
		{
			get { return this.body; }
			set { this.body = value; }
		}

		public long FormPage
		{
			get { return this.formPage; }
			set { this.formPage = value; }
		}

		public string FormName
		{
			get { return this.formName; }
			set { this.formName = value; }
		}
		public long WaitTime
		{
			get { return this.waitTime; }
			set { this.waitTime = value; }
		}
		public string ScriptText
		{
			get { return this.scriptText; }
			set { this.scriptText = value; }
		}

		public string Notes
		{
			get { return this.notes; }
			set { this.notes = value; }
		}

		public DateTime WaitExpire
		{
			get { return this.waitExpire; }
			set { this.waitExpire = value; }
		}

		public bool Auto
		{
			get { return this.auto; }
			set { this.auto = value; }
		}

		public long RepeatStage
		{
			get { return this.repeatStage; }
			set { this.repeatStage = value; }
		}

		public long RepeatTask
		{
			get { return this.repeatTask; }
			set { this.repeatTask = value; }
		}

		public long RepeatMax
		{
			get { return this.repeatMax; }
			set { this.repeatMax = value; }
		}
		public long Repeated
		{
			get { return this.repeated; }
			set { this.repeated = value; }
		}

		public string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		public bool ShowHelpInDialog
		{
			get { return this.showHelpInDialog; }
			set { this.showHelpInDialog = value; }
		}

		public string WRoles
		{
			get { return this.wRoles; }
			set { this.wRoles = value; }
		}

		public string DRoles
		{
			get { return this.dRoles; }
			set { this.dRoles = value; }
		}

		public long CompleteInDays
		{
			get { return this.completeInDays; }
			set { this.completeInDays = value; }
		}

		public bool CompleteInDaysWorkingDays
		{
			get { return this.completeInDaysWorkingDays; }
			set { this.completeInDaysWorkingDays = value; }
		}

		public DateTime DueForCompletion
		{
			get { return this.dueForCompletion; }
			set { this.dueForCompletion = value; }
		}

		public string UID
		{
			get { return this.uid; }
			set { this.uid = value; }
		}

		public bool MultipleParentTask
		{
			get { return this.multipleParentTask; }
			set { this.multipleParentTask = value; }
		}

		public string ParentUID
		{
			get { return this.parentUID; }
			set { this.parentUID = value; }
		}

		public string DocumentName 
		{
			get { return this.documentName; }
			set { this.documentName = value; }
		}
		public string NotesPrompt
		{
			get { return this.notesPrompt; }
			set { this.notesPrompt = value; }
		}

		/// <summary>
		/// Check follows the same pattern as the other string properties. It returns the empty
		/// string until set and returns whatever was last assigned afterwards.
		/// </summary>
		public string Check 
		{
			get { return this.check; }
			set { this.check = value; }
		}
	}
}
