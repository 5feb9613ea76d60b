namespace Calrinix.Forms.Procedure.ProcedureForms
{
	/// <summary>
	/// Procedure task form that only shows the task's instructions; Continue passes the task.
	/// </summary>
	public class ProcedureFormInstruction : ProcedureForm
	{
		public ProcedureFormInstruction()
		{
			this.Name = "ProcedureFormInstruction";
			// as the program's own step forms do, once the base has made the dialog's border
			this.ClientSize = new System.Drawing.Size(794, 468);
		}
	}
}
