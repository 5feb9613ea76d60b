using System;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls {
	/// <summary>
	/// Event arguments for the <see cref="WebDialogWindow.Moved"/> event.
	/// </summary>
	public class DialogWindowMovedEventArgs : EventArgs
	{
		#region Private Members

		private System.Web.UI.WebControls.Unit _oldLeft;
		private System.Web.UI.WebControls.Unit _oldTop;

		private System.Web.UI.WebControls.Unit _newLeft;
		private System.Web.UI.WebControls.Unit _newTop;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// The constructor is internal, so only this assembly creates these arguments, and handlers
		/// can only read them.
		/// </summary>
		internal DialogWindowMovedEventArgs(System.Web.UI.WebControls.Unit oldLeft, 
			System.Web.UI.WebControls.Unit oldTop, System.Web.UI.WebControls.Unit newLeft, 
			System.Web.UI.WebControls.Unit newTop)
		{
			// Unit is a struct, so each value is copied, and later changes to the window do not
			// alter these fields.
			_oldLeft = oldLeft;
			_oldTop = oldTop;
			_newLeft = newLeft;
			_newTop = newTop;
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// The position of the left edge before the move.
		/// </summary>
		public System.Web.UI.WebControls.Unit OldLeft
		{
			get { return _oldLeft; }
		}

		/// <summary>
		/// The position of the top edge before the move.
		/// </summary>
		public System.Web.UI.WebControls.Unit OldTop
		{
			get { return _oldTop; }
		}

		/// <summary>
		/// The position of the left edge after the move.
		/// </summary>
		public System.Web.UI.WebControls.Unit NewLeft
		{
			get { return _newLeft; }
		}

		/// <summary>
		/// The position of the top edge after the move.
		/// </summary>
		public System.Web.UI.WebControls.Unit NewTop
		{
			get { return _newTop; }
		}

		#endregion //Public Properties
	}

	/// <summary>
	/// Event arguments for the <see cref="WebDialogWindow.Resized"/> and <see cref="WebDialogWindow.Maximized"/> events.
	/// </summary>
	public class DialogWindowResizedEventArgs : EventArgs
	{
		#region Private Members

		private System.Web.UI.WebControls.Unit _oldWidth;
		private System.Web.UI.WebControls.Unit _oldHeight;

		private System.Web.UI.WebControls.Unit _newWidth;
		private System.Web.UI.WebControls.Unit _newHeight;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Same pattern for resizing. By its doc comment, the Maximized event also uses these
		/// arguments.
		/// </summary>
		internal DialogWindowResizedEventArgs(System.Web.UI.WebControls.Unit oldWidth, 
			System.Web.UI.WebControls.Unit oldHeight, System.Web.UI.WebControls.Unit newWidth, 
			System.Web.UI.WebControls.Unit newHeight)
		{
			_oldWidth = oldWidth;
			_oldHeight = oldHeight;
			_newWidth = newWidth;
			_newHeight = newHeight;
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// The width of the control that the window is contained within before the resize.
		/// </summary>
		public System.Web.UI.WebControls.Unit OldWidth
		{
			get { return _oldWidth; }
		}

		/// <summary>
		/// The height of the control that the window is contained within before the resize.
		/// </summary>
		public System.Web.UI.WebControls.Unit OldHeight
		{
			get { return _oldHeight; }
		}

		/// <summary>
		/// The width of the control that the window is contained within after the resize.
		/// </summary>
		public System.Web.UI.WebControls.Unit NewWidth
		{
			get { return _newWidth; }
		}

		/// <summary>
		/// The height of the control that the window is contained within after the resize.
		/// </summary>
		public System.Web.UI.WebControls.Unit NewHeight
		{
			get { return _newHeight; }
		}

		#endregion // Public Properties

	}

	/// <summary>
	/// Event arguments for the <see cref="WebDialogWindow.StateChanged"/>, <see cref="WebDialogWindow.Hidden"/>, 
	/// <see cref="WebDialogWindow.Maximized"/>, <see cref="WebDialogWindow.Restored"/> and <see cref="WebDialogWindow.Minimized"/> events.
	/// </summary>
	public class DialogWindowStateChangedEventArgs : EventArgs
	{
		#region Private Members

		private DialogWindowState _oldState;
		private DialogWindowState _newState;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Handlers compare the old and new state to tell which transition happened, for example
		/// Normal to Minimized.
		/// </summary>
		internal DialogWindowStateChangedEventArgs(DialogWindowState oldState, 
			DialogWindowState newState)
		{
			_oldState = oldState;
			_newState = newState;
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// The window state before the change.
		/// </summary>
		public DialogWindowState OldState
		{
			get { return _oldState; }
		}

		/// <summary>
		/// The window state after the change.
		/// </summary>
		public DialogWindowState NewState
		{
			get { return _newState; }
		}

		#endregion // Public Properties

	}
}
