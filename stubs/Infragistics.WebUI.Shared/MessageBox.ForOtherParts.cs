// Stand-in for Infragistics.WebUI.Shared.MessageBox of the shared web library, added for part 020
// (the combo's pager asks at design time before turning paging on): the Windows Forms message box.
namespace Infragistics.WebUI.Shared
{
	using System.Windows.Forms;

	/// <summary>Shows a message box in the designer.</summary>
	public sealed class MessageBox
	{
		private MessageBox() { }

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
		}
	}
}
