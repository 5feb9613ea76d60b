/*
 * Passes workflow task lookups by instance ID, and the full task list, to the IWFTaskManagerAdo
 * set through setWFTaskManagerAdo, returning null when none has been set.
 */
using System.Collections;
using Calrinix.Data;
using Calrinix.Utils;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data 
{
	public class WFTaskManagerData 
	{

	// variables

		private IWFTaskManagerAdo mAdo;
		
		// methods

		public WFTaskManagerData() 
		{
		}

		public void setWFTaskManagerAdo(IWFTaskManagerAdo m) 
		{
			mAdo = m;
		}

		public IWFTaskManagerAdo getWFTaskManagerAdo() 
		{
			return mAdo;
		}

		public WFTaskData getWorkflowTask(string instanceID) 
		{
			if (getWFTaskManagerAdo() != null) {
				return getWFTaskManagerAdo().getWorkflowTask(instanceID);
			}
			return null;
		}

		public ArrayList getWorkflowTaskList() 
		{
			if (getWFTaskManagerAdo() != null) {
				return getWFTaskManagerAdo().getWorkflowTaskList();
			}
			return null;
		}

	}

}
