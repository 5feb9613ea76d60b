/*
 * Carries an EHSTaskData as event arguments, and the Task property lets handlers read the task or
 * replace it after construction.
 */
using System;
using Calrinix.Data.EHS;

namespace Calrinix.Data
{
	public class EHSTaskEventArgs : System.EventArgs
	{
        //fields
        private EHSTaskData task;

        //constructor
		public EHSTaskEventArgs(EHSTaskData task)
		{
            this.task = task;
		}

        //properties

        public EHSTaskData Task
        {
            get { return task; }
            set { task = value; }
        }
	}
}
