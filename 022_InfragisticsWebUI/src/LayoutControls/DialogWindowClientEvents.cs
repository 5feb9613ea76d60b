using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Specifies the names of client events associated with a WebDialogWindow control.
	/// </summary>
	public class DialogWindowClientEvents : ClientEventsBase
	{
		//INSTRUCTIONS:
		//when you add new property, you must make the changes below:
		//you must following the naming convention of this control.
		//1. add an offset const (eg. const int DoubleClickID = 13;)
		//2. add a property (eg. public string DoubleClick { get...})
		//3. add the name to the name array

		#region private members

		private const int HeaderMouseDownID = 1;
		private const int HeaderMouseUpID = 2;
		private const int HeaderMouseOverID = 3;
		private const int HeaderMouseOutID = 4;
		private const int MovingID = 5;
		private const int MovedID = 6;
		private const int ResizerMouseOverID = 7;
		private const int ResizerMouseOutID = 8;
		private const int ResizingID = 9;
		private const int ResizedID = 10;
		private const int WindowStateChangingID = 11;
		/// <summary>
		/// Each ID is its name's 1-based position in _namesLocal; changing one without the array
		/// maps a script to the wrong event.
		/// </summary>
		private const int WindowStateChangedID = 12;

		//the number of properties which is for this class
		private const int NumberOfPropertiesLocal = 12;

		//the number of properties which is being used in all classes
		//is used to create the storage for properties
		protected const int NumberOfProperties = DialogWindowClientEvents.NumberOfPropertiesLocal + 1;

		private DialogWindowAutoPostBackFlags _autoPostBack;

		#endregion private members

		#region constructor

        protected internal DialogWindowClientEvents(WebDialogWindow owner, bool trackViewState) : base(owner, trackViewState)
		{
			AddNames(_namesLocal);
		}
		#endregion constructor

		#region properties

		/// <summary>
		/// Gets/sets the script to be executed when the header menu button is pressed down.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseDown")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string HeaderMouseDown
		{
			get { return this.GetProperty(HeaderMouseDownID); }
			set { this.SetProperty(HeaderMouseDownID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the header menu button is released. 
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseUp")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string HeaderMouseUp
		{
			get { return this.GetProperty(HeaderMouseUpID); }
			set { this.SetProperty(HeaderMouseUpID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the the mouse comes over the header menu button.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string HeaderMouseOver
		{
			get { return this.GetProperty(HeaderMouseOverID); }
			set { this.SetProperty(HeaderMouseOverID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the mouse moves away from the header menu button.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_HeaderMouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string HeaderMouseOut
		{
			get { return this.GetProperty(HeaderMouseOutID); }
			set { this.SetProperty(HeaderMouseOutID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the dialog window is moving via mouse dragging.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Moving")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Moving
		{
			get { return this.GetProperty(MovingID); }
			set { this.SetProperty(MovingID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed after the dialog window has been moved via mouse dragging.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Moved")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Moved
		{
			get { return this.GetProperty(MovedID); }
			set { this.SetProperty(MovedID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the resizer drag handle is moused over.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_ResizerMouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ResizerMouseOver
		{
			get { return this.GetProperty(ResizerMouseOverID); }
			set { this.SetProperty(ResizerMouseOverID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the resizer drag handle is not moused over.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_ResizerMouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string ResizerMouseOut
		{
			get { return this.GetProperty(ResizerMouseOutID); }
			set { this.SetProperty(ResizerMouseOutID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the dialog window is being resized via mouse dragging.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Resizing")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Resizing
		{
			get { return this.GetProperty(ResizingID); }
			set { this.SetProperty(ResizingID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed after the `DialogWindow` has been resized via mouse dragging.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_Resized")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Resized
		{
			get { return this.GetProperty(ResizedID); }
			set { this.SetProperty(ResizedID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed when the state of the DialogWindow is about to change. Can be cancelled. 
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_WindowStateChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string WindowStateChanging
		{
			get { return this.GetProperty(WindowStateChangingID); }
			set { this.SetProperty(WindowStateChangingID, value); }
		}


		/// <summary>
		/// Gets/sets the script to be executed after the `DialogWindow` state has changed.
		/// </summary>
		[LocalizedDescription("LD_DialogWindowClientEvents_P_WindowStateChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string WindowStateChanged
		{
			get { return this.GetProperty(WindowStateChangedID); }
			set { this.SetProperty(WindowStateChangedID, value); }
		}

		#endregion properties

        #region AutoPostBackFlags

        private DialogWindowAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
				// The flags are fetched from the owner on first use and then cached; the owner
				// must be a WebDialogWindow or the cast throws.
				if (null == _autoPostBack)
                    _autoPostBack = ((WebDialogWindow)Owner).AutoPostBackFlags;

                return _autoPostBack;
            }
        }
        #endregion // AutoPostBackFlags

		//When you add new client-side properties, you need to change this array.
		//The order of the names must match the offset consts above.

		#region private members

		#region names
		
		private static string[] _namesLocal = new string[]{            
			"HeaderMouseDown", 
			"HeaderMouseUp", 
			"HeaderMouseOver", 
			"HeaderMouseOut", 
			"Moving", 
			"Moved", 
			"ResizerMouseOver", 
			"ResizerMouseOut", 
			"Resizing", 
			"Resized", 
			"WindowStateChanging", 
			"WindowStateChanged"
		};
		
		#endregion names

		#endregion private members

        #region PostBackAction

        /// <summary>
        /// Only Moved, Resized and WindowStateChanged can post back; every other event runs on the
        /// client only.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// a value of Off means the client event does not support 
			// a postback and will merely be treated as a client-side event. Otherwise 
			// the postback properties should be used to see if a postback will need to 
			// be done in response to the action 
			switch ( indexOfClientEventName )
			{
				case MovedID:
					return AutoPostBackFlags.Moved;
				case ResizedID:
					return AutoPostBackFlags.Resized;
				// WindowStateChanging is not listed, so only the state change after the fact can
				// cause a postback.
				case WindowStateChangedID:
					return AutoPostBackFlags.WindowStateChange;				
				default:	
					return AutoPostBackFlag.Off;
			}
		}
		#endregion //PostBackAction
	}
}
