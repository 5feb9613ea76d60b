/*
 * Event arguments carrying two settable flags: StartProcedure, which defaults to false, and
 * DisciplinaryMode, which defaults to true.
 */
using System;

namespace Calrinix.Data
{
	public class ProcedureEventArgs : EventArgs
	{
		private bool startProcedure;
		private bool disciplinaryMode = true;


		public ProcedureEventArgs()
		{
		}


		public bool DisciplinaryMode
		{
			get
			{ 
				return this.disciplinaryMode;
			}
			set
			{ 
				disciplinaryMode = value;
			}
		}

		public bool StartProcedure
		{
			get
			{
				return this.startProcedure;
			}
			set
			{
				this.startProcedure = value;
			}
		}
	}
}
