// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolKeyPressEventArgs that they use and the part's own files do not
// hold.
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
