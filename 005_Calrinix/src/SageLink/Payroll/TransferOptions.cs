/*
 * Gives display text for two choices for an unmapped payroll item: create it in Payroll or exclude
 * it from the transfer.
 */
namespace Calrinix.SageLink.Payroll
{
	public abstract class TransferOptions
	{
		protected TransferOptions()
		{}
	}
	public class NotMappedCreateInSage : TransferOptions
	{
		public override string ToString()
		{
			return "None - create in Payroll";
		}
		public NotMappedCreateInSage()
		{}
	}
	public class NotMappedExcludeFromTransfer : TransferOptions
	{
		public override string ToString()
		{
			return "None - exclude from transfer";
		}
		public NotMappedExcludeFromTransfer()
		{}
	}
}
