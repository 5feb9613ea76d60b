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
		}
	}
}
