namespace Infragistics.WebUI.WebHtmlEditor {
	using System;

	/// <summary>
	/// <b>ToolbarEventArgs Class</b>:  Argument for Toolbar item click events
	/// </summary>
	/// <remarks>
	/// <p class="body">This class is used to pass the object involved as the source of the event to the toolbar item click event handlers.</p>
	/// </remarks>
	public class ToolbarEventArgs : EventArgs {
		
		// member variables
		private BaseChildControl item;

		/// <summary>
		/// Constructor - accepts the object that raised the event
		/// </summary>
		/// <param name="item"></param>
		public ToolbarEventArgs(BaseChildControl item) {
			// The item is stored as given; no null check is made.
			this.item = item;
		}
	
		/// <summary>
		/// Returns the object involved as the source of the event
		/// </summary>
		public BaseChildControl Item {
			get { return item; }
		}
	}

	/// <summary>
	/// <b>FileUploadEventArgs Class</b>:  Argument for File Upload events
	/// </summary>
	/// <remarks>
	/// <p class="body">This class is used to pass the path of the file that was uploaded to the server, the path where
	///	the file is to be saved on the server, and the upload exception that occurred, if any, to the event handlers.</p>
	/// </remarks>
	public class FileUploadEventArgs : EventArgs {
		
		private Exception _Exception;
		/// <summary>
		/// These initial values are always overwritten by the constructor, so a null argument
		/// leaves the property null.
		/// </summary>
		private string _FilePath = "";
		private string _SavedFilePath = "";
	
		/// <summary>
		/// Constructor - accepts the path of the uploaded file, the path where it is saved on the server and the exception that may have occured during upload, and uses these to initialize the <B>FilePath</B>, <B>SavedFilePath</B> and <B>Exception</B> properties.
		/// </summary>
		public FileUploadEventArgs(string filePath, string savedFilePath, Exception exception) {
			_FilePath = filePath;
			_SavedFilePath = savedFilePath;
			// Exception is stored as given and stays null when none was passed.
			_Exception = exception;
		}
	
		/// <summary>
		/// Gets the path of the file that was uploaded.
		/// </summary>
		public string FilePath {
			get { return _FilePath; }
		}
	
		/// <summary>
		/// Gets the path where the file is to be saved on the server.
		/// </summary>
		public string SavedFilePath {
			get { return _SavedFilePath; }
		}
	
		/// <summary>
		/// Gets the exception caught during the upload process, if any.
		/// </summary>
		public Exception Exception {
			get { return _Exception; }
		}
	}

	/// <summary>
	/// <b>TextChangedEventArgs Class</b>:  Argument for TextChanged Events
	/// </summary>
	/// <remarks>
	/// <p class="body">This class is used to pass the old text and new text to the TextChanged event handlers and to allow these handlers
	/// to cancel the change in text.</p>
	/// </remarks>
	public class TextChangedEventArgs : EventArgs {

		private string oldT;
		private string newT;
		/// <summary>
		/// Cancel starts as false and changes only when a handler sets it.
		/// </summary>
		private bool  cancel;
	
		// ctor
		internal TextChangedEventArgs(string oldT, string newT) {
			this.oldT = oldT;
			this.newT = newT;
		}
	
		/// <summary>
		/// Gets the old text
		/// </summary>
		public string OldText {
			get { return oldT; }
		}
	
		/// <summary>
		/// Gets the new text
		/// </summary>
		public string NewText {
			get { return newT; }
		}
	
		/// <summary>
		/// Gets/Sets a flag to allow to cancel the text change
		/// </summary>
		public bool Cancel {
			get { return cancel; }
			set { cancel = value; }
		}
	}
}
