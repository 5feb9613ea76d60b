// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolKeyPressEventArgs that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolKeyPressEventArgs : global::Infragistics.Win.UltraWinToolbars.ToolEventArgs
	{
		private global::System.Windows.Forms.KeyPressEventArgs keyPressEventArgs;
		/// <summary>Creates the arguments of a character typed in the tool's editor.</summary>
		public ToolKeyPressEventArgs(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::System.Windows.Forms.KeyPressEventArgs keyPressEventArgs) : base( tool ) { this.keyPressEventArgs = keyPressEventArgs; }
		/// <summary>The character typed.</summary>
		public char KeyChar { get { return this.keyPressEventArgs.KeyChar; } }
		/// <summary>Whether a handler dealt with the character (the editor then ignores it).</summary>
		public bool Handled { get { return this.keyPressEventArgs.Handled; } set { this.keyPressEventArgs.Handled = value; } }
	}
}
