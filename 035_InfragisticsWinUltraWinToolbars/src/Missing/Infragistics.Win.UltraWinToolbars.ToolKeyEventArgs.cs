// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolKeyEventArgs that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolKeyEventArgs : global::Infragistics.Win.UltraWinToolbars.ToolEventArgs
	{
		private global::System.Windows.Forms.KeyEventArgs keyEventArgs;
		/// <summary>Creates the arguments of a key going down or up in the tool's editor.</summary>
		public ToolKeyEventArgs(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::System.Windows.Forms.KeyEventArgs keyEventArgs) : base( tool ) { this.keyEventArgs = keyEventArgs; }
		/// <summary>The key with its modifiers.</summary>
		public global::System.Windows.Forms.Keys KeyData { get { return this.keyEventArgs.KeyData; } }
		/// <summary>Whether a handler dealt with the key (the editor then ignores it).</summary>
		public bool Handled { get { return this.keyEventArgs.Handled; } set { this.keyEventArgs.Handled = value; } }
	}
}
