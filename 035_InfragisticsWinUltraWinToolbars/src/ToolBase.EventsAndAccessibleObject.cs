#region Using directives

using System;
using System.Data;
using System.Drawing;
using Shared = Infragistics.Shared;
using Infragistics.Shared.Serialization;


using DiagnosticsInfo = Infragistics.Shared.DiagnosticsInfo;
using Win = Infragistics.Win;
using Design = System.ComponentModel.Design;
using Serialization = System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Print = System.Drawing.Printing;
using Infragistics.Serialization;
using System.ComponentModel.Design.Serialization;
using Infragistics.Win.AppStyling;






#endregion Using directives





namespace Infragistics.Win.UltraWinToolbars
{
	#region ToolBase Class

	/// <summary>
	/// Abstract base class for tools
	/// </summary>
	public abstract partial class ToolBase : Shared.KeyedSubObjectBase, System.IComparable, IKeyTipProvider
	{
		#region Constants

		#region Start BorderWidth

		/// <summary>
		/// The defaults below are static readonly fields, so their values are read at run time
		/// rather than copied in at compile time. The default tool width is the same as the minimum
		/// tool width, 16.
		/// </summary>
		internal static readonly int DEFAULT_BORDER_WIDTH = 1;

		#endregion // BorderWidth

		#region Start MinToolWidth MinToolHeight

		internal static readonly int DEFAULT_MIN_TOOL_WIDTH = 16;

		#endregion //End MinToolWidth MinToolHeight

		#region Start ToolWidth ToolHeight

		internal static readonly int DEFAULT_TOOL_WIDTH = 16;
		internal static readonly int DEFAULT_TOOL_HEIGHT = 16;

		#endregion // ToolWidth ToolHeight

		#region Start ImagePadding

		internal static readonly int DEFAULT_IMAGE_PADDING = 2;

		#endregion // ImagePadding

		#region Start TextPadding

		internal static readonly int DEFAULT_TEXT_PADDING = 1;

		#endregion // TextPadding

		internal static readonly Color OuterGlowColor		= System.Drawing.Color.Transparent;

		/// <summary>
		/// Event keys compare by reference, so each event needs its own object instance. If two
		/// events shared a key, their handler lists would merge, and the cast in the matching On
		/// method could fail on a delegate of the other type.
		/// </summary>
		internal static readonly object	TOOLEVENT_AFTERTOOLACTIVATE	= new object();
		internal static readonly object	TOOLEVENT_AFTERTOOLCLOSEUP	= new object();
		internal static readonly object	TOOLEVENT_AFTERTOOLDROPDOWN	= new object();
		internal static readonly object	TOOLEVENT_AFTERTOOLDEACTIVATE	= new object();
		internal static readonly object	TOOLEVENT_BEFORETOOLACTIVATE	= new object();
		internal static readonly object	TOOLEVENT_BEFORETOOLDROPDOWN	= new object();
		internal static readonly object	TOOLEVENT_TOOLCLICK	= new object();
		internal static readonly object	TOOLEVENT_TOOLDOUBLECLICK		= new object();
		internal static readonly object	TOOLEVENT_TOOLKEYDOWN		= new object();
		internal static readonly object	TOOLEVENT_TOOLKEYPRESS		= new object();
		internal static readonly object	TOOLEVENT_TOOLKEYUP			= new object();
		internal static readonly object	TOOLEVENT_TOOLVALUECHANGED	= new object();
        internal static readonly object TOOLEVENT_TOOLEDITERROR = new object();
        internal static readonly object TOOLEVENT_BEFORETOOLENTEREDITMODE = new object();
        internal static readonly object TOOLEVENT_BEFORETOOLEXITEDITMODE = new object();
        internal static readonly object TOOLEVENT_AFTERTOOLENTEREDITMODE = new object();
        internal static readonly object TOOLEVENT_AFTERTOOLEXITEDITMODE = new object();
        #endregion Constants

        #region Events

        /// <summary>
		/// Occurs after a tool has been made the active tool 
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_AfterToolActivate")]
		public event Infragistics.Win.UltraWinToolbars.ToolEventHandler AfterToolActivate
		{
			// Handlers are kept in SharedProps.Events, not on the tool. Any tool whose SharedProps
			// returns the same instance raises them too. When SharedProps is null, the
			// subscription is dropped without any error.
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_AFTERTOOLACTIVATE, value);
			}
			// When SharedProps is null, the removal does nothing. Removing a handler that was
			// never added leaves the list unchanged.
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_AFTERTOOLACTIVATE, value);
			}
		}

		/// <summary>
		/// Occurs after a tool causes a popup window to close.
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_AfterToolCloseup")]
		public event Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler AfterToolCloseup
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_AFTERTOOLCLOSEUP, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_AFTERTOOLCLOSEUP, value);
			}
		}

		/// <summary>
		/// Occurs after a tool is deactivated
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_AfterToolDeactivate")]
		public event Infragistics.Win.UltraWinToolbars.ToolEventHandler AfterToolDeactivate
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_AFTERTOOLDEACTIVATE, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_AFTERTOOLDEACTIVATE, value);
			}
		}

		/// <summary>
		/// Occurs after a tool causes a popup window to appear
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_AfterToolDropdown")]
		public event Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler AfterToolDropdown
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_AFTERTOOLDROPDOWN, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_AFTERTOOLDROPDOWN, value);
			}
		}

        /// <summary>
        /// Occurs after the <see cref="Infragistics.Win.UltraWinToolbars.ToolBase"/> has entered its edit mode.
        /// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_E_AfterToolEnterEditMode")]
        public event Infragistics.Win.UltraWinToolbars.AfterToolEnterEditModeEventHandler AfterToolEnterEditMode
        {
            add
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.AddHandler(TOOLEVENT_AFTERTOOLENTEREDITMODE, value);
            }
            remove
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.RemoveHandler(TOOLEVENT_AFTERTOOLENTEREDITMODE, value);
            }
        }

        /// <summary>
        /// Occurs after the <see cref="Infragistics.Win.UltraWinToolbars.ToolBase"/> has exited its edit mode.
        /// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_E_AfterToolExitEditMode")]
        public event Infragistics.Win.UltraWinToolbars.AfterToolExitEditModeEventHandler AfterToolExitEditMode
        {
            add
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.AddHandler(TOOLEVENT_AFTERTOOLEXITEDITMODE, value);
            }
            remove
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.RemoveHandler(TOOLEVENT_AFTERTOOLEXITEDITMODE, value);
            }
        }

        /// <summary>
		/// Occurs before a tool becomes the active tool
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_BeforeToolActivate")]
		public event Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler BeforeToolActivate
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_BEFORETOOLACTIVATE, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_BEFORETOOLACTIVATE, value);
			}
		}

		/// <summary>
		/// Occurs before a tool causes a popup window to appear
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_BeforeToolDropdown")]
		public event Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler BeforeToolDropdown
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_BEFORETOOLDROPDOWN, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_BEFORETOOLDROPDOWN, value);
			}
		}

        /// <summary>
        /// Occurs before the <see cref="Infragistics.Win.UltraWinToolbars.ToolBase">tool's</see> edit mode is entered.
        /// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_E_BeforeToolEnterEditMode")]
        public event Infragistics.Win.UltraWinToolbars.BeforeToolEnterEditModeEventHandler BeforeToolEnterEditMode
        {
            add
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.AddHandler(TOOLEVENT_BEFORETOOLENTEREDITMODE, value);
            }
            remove
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.RemoveHandler(TOOLEVENT_BEFORETOOLENTEREDITMODE, value);
            }
        }

        /// <summary>
        /// Occurs before the <see cref="Infragistics.Win.UltraWinToolbars.ToolBase">tool's</see> edit mode is exited.
        /// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_E_BeforeToolExitEditMode")]
        public event Infragistics.Win.UltraWinToolbars.BeforeToolExitEditModeEventHandler BeforeToolExitEditMode
        {
            add
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.AddHandler(TOOLEVENT_BEFORETOOLEXITEDITMODE, value);
            }
            remove
            {
                if (null != this.SharedProps)
                    this.SharedProps.Events.RemoveHandler(TOOLEVENT_BEFORETOOLEXITEDITMODE, value);
            }
        }

        /// <summary>
		/// Occurs when the tool is clicked
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_ToolClick")]
		public event Infragistics.Win.UltraWinToolbars.ToolClickEventHandler ToolClick
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_TOOLCLICK, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_TOOLCLICK, value);
			}
		}

		/// <summary>
		/// Occurs when the tool is double-clicked
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_ToolDoubleClick")]
		public event Infragistics.Win.UltraWinToolbars.ToolEventHandler ToolDoubleClick
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_TOOLDOUBLECLICK, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_TOOLDOUBLECLICK, value);
			}
		}

		/// <summary>
		/// Occurs when an edit tool is unable to validate its data
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_ToolEditError")]
		public event Infragistics.Win.UltraWinToolbars.ToolEditErrorEventHandler ToolEditError
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_TOOLEDITERROR, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_TOOLEDITERROR, value);
			}
		}

		/// <summary>
		/// Occurs when a key is pressed while this Tool has input focus
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_ToolKeyDown")]
		public event Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler ToolKeyDown
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_TOOLKEYDOWN, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_TOOLKEYDOWN, value);
			}
		}

		/// <summary>
		/// Occurs when a key is pressed while this Tool has input focus
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_ToolKeyPress")]
		public event Infragistics.Win.UltraWinToolbars.ToolKeyPressEventHandler ToolKeyPress
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_TOOLKEYPRESS, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_TOOLKEYPRESS, value);
			}
		}

		/// <summary>
		/// Occurs when a key is pressed while this Tool has input focus
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_ToolKeyUp")]
		public event Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler ToolKeyUp
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_TOOLKEYUP, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_TOOLKEYUP, value);
			}
		}

		/// <summary>
		/// Occurs after the Value of a tool is changed by user interaction with the tool
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_E_ToolValueChanged")]
		public event Infragistics.Win.UltraWinToolbars.ToolEventHandler ToolValueChanged
		{
			add 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.AddHandler(TOOLEVENT_TOOLVALUECHANGED, value);
			}
			remove 
			{
				if ( null != this.SharedProps )
					this.SharedProps.Events.RemoveHandler(TOOLEVENT_TOOLVALUECHANGED, value);
			}
		}

		#endregion Events

		#region Properties/Methods/Events

        #region OnBeforeToolActivate

        /// <summary>
		/// Invokes the ToolbarManager's BeforeToolActivate event
		/// </summary>
		protected internal virtual void OnBeforeToolActivate( CancelableToolEventArgs e )
		{
			// Every On method uses the same pattern. A null argument throws ArgumentException
			// before any handler runs, and nothing is raised while SharedProps is null or reports
			// no events.
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                

			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				// The cast must use the same delegate type that the event's add accessor stores
				// under this key. Otherwise it throws InvalidCastException at raise time.
				CancelableToolEventHandler eventHandler = (CancelableToolEventHandler)this.SharedProps.Events[TOOLEVENT_BEFORETOOLACTIVATE];
				// A null entry means no handler is registered for this key, even if HasEvents is
				// true because of other events.
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

		#endregion //OnBeforeToolActivate

        #region OnAfterToolActivate

        /// <summary>
		/// Invokes the ToolbarManager's AfterToolActivate event
		/// </summary>
		protected internal virtual void OnAfterToolActivate( ToolEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                

			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolEventHandler eventHandler = (ToolEventHandler)this.SharedProps.Events[TOOLEVENT_AFTERTOOLACTIVATE];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}
		#endregion //OnAfterToolActivate

        #region OnAfterToolDeactivate

        /// <summary>
        /// Raises AfterToolDeactivate. It follows the same null-argument and no-handler rules as
        /// the other On methods.
        /// </summary>
        internal protected virtual void OnAfterToolDeactivate(ToolEventArgs e)
        {
            if (e == null)
                throw new System.ArgumentException(SR.GetString("LE_V2_Exception_95"));

            if (null != this.SharedProps && this.SharedProps.HasEvents)
            {
                ToolEventHandler eventHandler = (ToolEventHandler)this.SharedProps.Events[TOOLEVENT_AFTERTOOLDEACTIVATE];
                if (null != eventHandler)
                    eventHandler( this, e );
            }
        }


        #endregion //OnAfterToolDeactivate

        #region OnBeforeToolDropdown

        /// <summary>
		/// Invokes the ToolbarManager's BeforeToolDropdown event
		/// </summary>
		protected internal virtual void OnBeforeToolDropdown( BeforeToolDropdownEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                

            if (null != this.SharedProps && this.SharedProps.HasEvents)
			{
				BeforeToolDropdownEventHandler eventHandler = (BeforeToolDropdownEventHandler)this.SharedProps.Events[TOOLEVENT_BEFORETOOLDROPDOWN];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

        #region OnBeforeToolEnterEditMode

        /// <summary>
        /// Used to fire the <see cref="UltraWinToolbars.ToolBase.BeforeToolEnterEditMode"/> event.
        /// </summary>
        /// <param name="e">Event args passed along to the handlers of the event.</param>
        protected internal virtual void OnBeforeToolEnterEditMode(BeforeToolEnterEditModeEventArgs e)
        {
            if (null == e)
                throw new ArgumentException(SR.GetString("LE_V2_Exception_95"));
            if (null != this.SharedProps && this.SharedProps.HasEvents)
            {
                BeforeToolEnterEditModeEventHandler eventHandler = (BeforeToolEnterEditModeEventHandler)this.SharedProps.Events[TOOLEVENT_BEFORETOOLENTEREDITMODE];
                if (null != eventHandler)
                    eventHandler(this, e);
            }
        }

        #endregion //OnBeforeToolEnterEditMode

        #region OnBeforeToolExitEditMode

        /// <summary>
        /// Used to fire the <see cref="UltraWinToolbars.ToolBase.BeforeToolExitEditMode"/> event.
        /// </summary>
        /// <param name="e">Event args passed along to the handlers of the event.</param>
        protected internal virtual void OnBeforeToolExitEditMode(BeforeToolExitEditModeEventArgs e)
        {
            if (null == e)
                throw new ArgumentException(SR.GetString("LE_V2_Exception_95"));
            if (null != this.SharedProps && this.SharedProps.HasEvents)
            {
                BeforeToolExitEditModeEventHandler eventHandler = (BeforeToolExitEditModeEventHandler)this.SharedProps.Events[TOOLEVENT_BEFORETOOLEXITEDITMODE];
                if (null != eventHandler)
                    eventHandler(this, e);
            }
        }

        #endregion //OnBeforeToolExitEditMode

        #endregion //OnBeforeToolDropdown

        #region OnAfterToolCloseup

        /// <summary>
		/// Invokes the ToolbarsManager's AfterToolCloseup event
		/// </summary>
		protected internal virtual void OnAfterToolCloseup( ToolDropdownEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolDropdownEventHandler eventHandler = (ToolDropdownEventHandler)this.SharedProps.Events[TOOLEVENT_AFTERTOOLCLOSEUP];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

        #endregion //OnAfterToolCloseup

        #region OnToolClick

        /// <summary>
		/// Invokes the ToolbarsManager's ToolClick event
		/// </summary>
		protected internal virtual void OnToolClick( ToolClickEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolClickEventHandler eventHandler = (ToolClickEventHandler)this.SharedProps.Events[TOOLEVENT_TOOLCLICK];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

		#endregion //OnToolClick

        #region OnAfterToolDropdown

        /// <summary>
		/// Invokes the ToolbarsManager's AfterToolDropdown event
		/// </summary>
		protected internal virtual void OnAfterToolDropdown( ToolDropdownEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolDropdownEventHandler eventHandler = (ToolDropdownEventHandler)this.SharedProps.Events[TOOLEVENT_AFTERTOOLDROPDOWN];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

		#endregion //OnAfterToolDropdown

        #region OnAfterToolEnterEditMode

        /// <summary>
        /// Used to fire the <see cref="UltraWinToolbars.ToolBase.AfterToolEnterEditMode"/> event.
        /// </summary>
        /// <param name="e">Event args passed along to the handlers of the event.</param>
        protected internal virtual void OnAfterToolEnterEditMode(AfterToolEnterEditModeEventArgs e)
        {
            if (null == e)
                throw new ArgumentException(SR.GetString("LE_V2_Exception_95"));
            if (null != this.SharedProps && this.SharedProps.HasEvents)
            {
                AfterToolEnterEditModeEventHandler eventHandler = (AfterToolEnterEditModeEventHandler)this.SharedProps.Events[TOOLEVENT_AFTERTOOLENTEREDITMODE];
                if (null != eventHandler)
                    eventHandler(this, e);
            }
        }

        #endregion //OnAfterToolEnterEditMode

        #region OnAfterToolExitEditMode

        /// <summary>
        /// Used to fire the <see cref="UltraWinToolbars.ToolBase.AfterToolExitEditMode"/> event.
        /// </summary>
        /// <param name="e">Event args passed along to the handlers of the event.</param>
        protected internal virtual void OnAfterToolExitEditMode(AfterToolExitEditModeEventArgs e)
        {
            if (null == e)
                throw new ArgumentException(SR.GetString("LE_V2_Exception_95"));
            if (null != this.SharedProps && this.SharedProps.HasEvents)
            {
                AfterToolExitEditModeEventHandler eventHandler = (AfterToolExitEditModeEventHandler)this.SharedProps.Events[TOOLEVENT_AFTERTOOLEXITEDITMODE];
                if (null != eventHandler)
                    eventHandler(this, e);
            }
        }

        #endregion //OnAfterToolExitEditMode

        #region OnToolDoubleClick

        /// <summary>
		/// Invokes the ToolbarsManager's ToolDoubleClick event
		/// </summary>
		protected internal virtual void OnToolDoubleClick( ToolEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolEventHandler eventHandler = (ToolEventHandler)this.SharedProps.Events[TOOLEVENT_TOOLDOUBLECLICK];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

		#endregion //OnToolDoubleClick

        #region OnToolEditError

        /// <summary>
		/// Invokes the ToolbarsManager's ToolEditError event
		/// </summary>
		protected internal virtual void OnToolEditError( ToolEditErrorEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolEditErrorEventHandler eventHandler = (ToolEditErrorEventHandler)this.SharedProps.Events[TOOLEVENT_TOOLEDITERROR];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

		#endregion //OnToolEditError

        #region OnToolKeyDown

        /// <summary>
		/// Invokes the ToolbarsManager's ToolKeyDown event
		/// </summary>
		protected internal virtual void OnToolKeyDown( ToolKeyEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolKeyEventHandler eventHandler = (ToolKeyEventHandler)this.SharedProps.Events[TOOLEVENT_TOOLKEYDOWN];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

		#endregion //OnToolKeyDown

        #region OnToolKeyPress

        /// <summary>
		/// Invokes the ToolbarsManager's ToolKeyPress event
		/// </summary>
		protected internal virtual void OnToolKeyPress( ToolKeyPressEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolKeyPressEventHandler eventHandler = (ToolKeyPressEventHandler)this.SharedProps.Events[TOOLEVENT_TOOLKEYPRESS];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

        #endregion //OnToolKeyPress

        #region OnToolKeyUp

        /// <summary>
		/// Invokes the ToolbarsManager's ToolKeyUp event
		/// </summary>
		protected internal virtual void OnToolKeyUp( ToolKeyEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolKeyEventHandler eventHandler = (ToolKeyEventHandler)this.SharedProps.Events[TOOLEVENT_TOOLKEYUP];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}

        #endregion //OnToolKeyUp

        #region OnToolValueChanged

        /// <summary>
		/// Invokes the ToolbarsManager's ToolValueChanged event
		/// </summary>
		protected internal virtual void OnToolValueChanged( ToolEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentException( SR.GetString("LE_V2_Exception_95") );                
			
			if ( null != this.SharedProps && this.SharedProps.HasEvents )
			{
				ToolEventHandler eventHandler = (ToolEventHandler)this.SharedProps.Events[TOOLEVENT_TOOLVALUECHANGED];
				if ( null != eventHandler )
					eventHandler( this, e );
			}
		}
		#endregion //OnToolValueChanged

		#endregion //Properties/Methods/Events

		#region Resolve Appearance Life Cycle

		#region ResolveAppearancePhaseInfo

		/// <summary>
		/// Struct used to carry relevant information through the phases of the Appearance life cycle.
		/// </summary>
		protected internal partial struct ResolveAppearancePhaseInfo
		{
            /// <summary>
            /// This is a struct, so copies are independent. A copy passed by value keeps its own
            /// phase when SetPhase is called on another copy. Pass it by ref to carry the phase
            /// through the life cycle.
            /// </summary>
            private object context;

			private AppearanceResolutionPhase	phase;
			private UltraToolbarsManager		manager;
			private SettingsBase				ownerSettings;
			private Infragistics.Win.AppStyling.ResolutionOrderInfo	resolutionOrder;
			private Infragistics.Win.AppStyling.UIRole				uiRole;
			private Infragistics.Win.AppStyling.UIRole				ownerUIRole;
			private bool						editArea;
			private bool						drawAsActive;
			private bool						drawAsPressed;
            private bool                        largeImages;

			/// <summary>
			/// Constructor
			/// </summary>
            /// <param name="uiRole"></param>
            /// <param name="ownerUIRole"></param>
			/// <param name="manager"></param>
			/// <param name="ownerSettings"></param>
			/// <param name="resolutionOrder"></param>
			/// <param name="editArea"></param>
			/// <param name="drawAsActive"></param>
			/// <param name="drawAsPressed"></param>
            /// <param name="largeImages"></param>
            /// <param name="context"></param>
			internal ResolveAppearancePhaseInfo( 
				Infragistics.Win.AppStyling.UIRole				uiRole, 
                Infragistics.Win.AppStyling.UIRole				ownerUIRole, 
				UltraToolbarsManager							manager, 
				SettingsBase									ownerSettings, 
				Infragistics.Win.AppStyling.ResolutionOrderInfo	resolutionOrder,
				bool											editArea,
				bool											drawAsActive,
				bool											drawAsPressed,
                bool                                            largeImages,
                object                                          context)
			{
                this.context = context;

				// Every instance built through this constructor starts in the Initial phase.
				// SetPhase is the only way to move it on.
				this.phase				= AppearanceResolutionPhase.Initial;
			    this.manager			= manager;
				this.ownerSettings		= ownerSettings;
				this.resolutionOrder	= resolutionOrder;
				this.editArea			= editArea;
				this.drawAsActive		= drawAsActive;
				this.drawAsPressed		= drawAsPressed;
                this.largeImages        = largeImages;

				this.uiRole				= uiRole;
				this.ownerUIRole		= ownerUIRole;
			}

			/// <summary>
			/// The phase to the life cycle of the appearance resolution.
			/// </summary>
			internal void SetPhase( AppearanceResolutionPhase phase )
			{
				// Changes only the instance it is called on. When the struct is read from a field
				// or property, the change is made to a temporary copy and is lost.
				this.phase = phase;
			}

			/// <summary>
			/// The phase to the life cycle of the appearance resolution.
			/// </summary>
			public AppearanceResolutionPhase Phase
			{
				get { return this.phase; }
			}

			/// <summary>
			/// Gets the Manager in control of the Form that this element is within
			/// </summary>
			public UltraToolbarsManager Manager
			{
				get { return this.manager; }
			}
		}

		#endregion //ResolveAppearancePhaseInfo

        #endregion Resolve Appearance Life Cycle

		#region ToolAccessibleObject Class

		/// <summary>
		/// Specialized accessibility object for use with the ToolBase class.
		/// </summary>
		public partial class ToolAccessibleObject : Win.AccessibleObjectWrapper
		{
			#region Private Vars

			/// <summary>
			/// Every member of this class dereferences this field, so the object needs a non-null
			/// tool.
			/// </summary>
			private ToolBase tool = null;

			#endregion // Private Vars

			#region Constructors

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="tool"></param>
			public ToolAccessibleObject(ToolBase tool)
			{
				// The tool is not checked here. A null tool only fails later, on the first member
				// that is used.
				this.tool = tool;
			}

			#endregion // Constructors

			#region Base Class Overrides

			#region Bounds

			/// <summary>
			/// Gets an AccessibleObject representing the object's visual location and size.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override System.Drawing.Rectangle Bounds
			{
				get
				{
					return this.tool.Bounds;

				}
			}

			#endregion // Bounds

			#region DefaultAction

			/// <summary>
			/// Gets a string describing the default action.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override string DefaultAction
			{
				get
				{
					return this.tool.DefaultActionInternal;
				}
			}

			#endregion // DefaultAction

			#region Description

			/// <summary>
			/// Gets a description of the object's visual appearance to the user.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override string Description
			{
				get 
				{
					string description;

					// Fallback order: the underlying tool's AccessibleDescription, then the
					// resolved tool tip text, then the caption as a tool tip. Null and empty
					// strings both count as missing, and the caption is returned as it is.
					ToolBase tool = this.tool;
					ToolBase underlyingTool = tool.UnderlyingTool;

					// With no underlying tool, the first source is skipped and the description
					// comes from the tool tip text or the caption.
					if (underlyingTool != null)
					{
						description = underlyingTool.SharedProps.AccessibleDescription;

						if (description != null && description.Length > 0)
							return description;
					}

					// Fallback to use the tool tip text
					description = tool.ToolTipTextResolved;

					if (description != null && description.Length > 0)
						return description;

					// Fallback to use the caption
					return tool.CaptionAsToolTip;
				}
			}

			#endregion // Description

			#region DoDefaultAction

			/// <summary>
			/// Performs the object's default action.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override void DoDefaultAction()
			{
				this.tool.DoDefaultActionInternal();
			}

			#endregion // DoDefaultAction

			#region GetChild

			/// <summary>
			/// Retrieves the accessibility object for the specified child.
			/// </summary>
			/// <returns>Accessibility object for the specified child; otherwise, null, if the child is not accessible.</returns>
			/// <param name="index">The zero-based child index.</param>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override System.Windows.Forms.AccessibleObject GetChild(int index)
			{
				return this.tool.GetAccessibleChild(index);
			}

			#endregion // GetChild

			#region GetChildCount

			/// <summary>
			/// Gets the number of children.
			/// </summary>
			/// <returns>The number of child accessible objects, or -1 if the object does not have any children.</returns>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override int GetChildCount()
			{
				return this.tool.AccessibleChildCount;
			}

			#endregion // GetChildCount

			#region GetFocused

			/// <summary>
			/// Retrieves the child object that currently has the focus.
			/// </summary>
			/// <returns>
			/// The zero-based child index of the child object with the focus.
			/// </returns>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is required for your component to comply with accessibility guidelines</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is fully supported by the .NET Framework. If your application targets .NET Framework 1.x then you may need to revert to using an HTML viewer as the Region Editor is not certified to run with .NET Framework 1.x.</p>
			/// </remarks>
			public override AccessibleObject GetFocused()
			{
                // The manager answers for the whole control, so its focused object can belong to a
                // different tool. The loop keeps the result only if this object is the result
                // itself or one of its ancestors.
                AccessibleObject result = this.tool.ToolbarsManagerInControl.GetFocusedAccessibleObject();

                // Since the ToolbarsManager is queried, any owning controls will return the value
                // no matter what the value is because they simply pass this request through to 
                // the ToolbarsManager. Instead, we should only check up our parent chain to see
                // if one of our parents is returned/answers the question.
                // 
                for (AccessibleObject parent = result; parent != null; parent = parent.Parent)
                {
                    // If the parent is us, return the original result.
                    if (parent == this.AccessibleObject)
                        return result;
                }

                // The focused object is not under this tool, or the manager reported none.
                return null;
			}
			#endregion // GetFocused

            #region GetMarshallingControl

            /// <summary>
            /// Returns the control used for cross-thread marshalling.
            /// </summary>
            /// <returns>The control to use to marshal calls across threads.</returns>
            protected override Control GetMarshallingControl()
            {
                UltraToolbarsManager manager = this.tool.ToolbarsManagerInControl;
                // With no manager in control there is no control to marshal through, so null is
                // returned.
                if (null == manager)
                    return null;

                return manager.DockWithinContainer;
            }
            #endregion //GetMarshallingControl

			#region GetSelected

			/// <summary>
			/// Retrieves the selected child accessibility object.
			/// </summary>
			/// <returns>
			/// The child object that is selected; returns null, if the object is not selected.
			/// </returns>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is required for your component to comply with accessibility guidelines</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is fully supported by the .NET Framework. If your application targets .NET Framework 1.x then you may need to revert to using an HTML viewer as the Region Editor is not certified to run with .NET Framework 1.x.</p>
			/// </remarks>
			public override AccessibleObject GetSelected()
			{
                // Same ancestor filter as GetFocused: the manager's selected object is returned
                // only if it is this object or lies beneath it.
                AccessibleObject result = this.tool.ToolbarsManagerInControl.GetSelectedAccessibleObject();

                // Since the ToolbarsManager is queried, any owning controls will return the value
                // no matter what the value is because they simply pass this request through to 
                // the ToolbarsManager. Instead, we should only check up our parent chain to see
                // if one of our parents is returned/answers the question.
                // 
                for (AccessibleObject parent = result; parent != null; parent = parent.Parent)
                {
                    // If the parent is us, return the original result.
                    if (parent == this.AccessibleObject)
                        return result;
                }

                // The selected object belongs to a different tool or there is none.
                return null;
			}
			#endregion // GetSelected

			#region HitTest

			/// <summary>
			/// Retrieves the child object at the specified screen coordinates.
			/// </summary>
			/// <param name="x">x-coordinate.</param>
			/// <param name="y">y-coordinate.</param>
			/// <returns>
			/// The child object at the specified screen coordinates; or this object, if the object does not have children or the object is simple.
			/// </returns>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is required for your component to comply with accessibility guidelines</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is fully supported by the .NET Framework. If your application targets .NET Framework 1.x then you may need to revert to using an HTML viewer as the Region Editor is not certified to run with .NET Framework 1.x.</p>
			/// </remarks>
			public override AccessibleObject HitTest(int x, int y)
			{
				return base.HitTest(x, y);
			}
			#endregion // HitTest

			#region KeyboardShortcut

			/// <summary>
			/// Gets the object shortcut key or access key for a Microsoft Active Accessibility object.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override string KeyboardShortcut
			{
				get
				{
					return this.tool.KeyboardShortcut;
				}

			}
			#endregion // KeyboardShortcut

			#region Name

			/// <summary>
			/// Gets or sets the object name.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override string Name
			{
				get
				{
					ToolBase tool = this.tool;

					// A name set explicitly through the setter takes precedence. The fallback
					// order is: this name, then the underlying tool's AccessibleName, then tool
					// tip text for a QuickCustomizeTool, then the caption as a tool tip.
					string name = base.Name;

					if (name != null && name.Length > 0)
						return name;

					ToolBase underlyingTool = tool.UnderlyingTool;

					if (underlyingTool != null)
					{
						name = underlyingTool.SharedProps.AccessibleName;

						if (name != null && name.Length > 0)
							return name;

						// For a QuickCustomizeTool the resolved tool tip text is returned even
						// when it is null or empty. The caption fallback is not tried in that
						// case.
						if (underlyingTool is QuickCustomizeTool)
							return tool.ToolTipTextResolved;
					}

					// Fallback to using the caption
					return tool.CaptionAsToolTip;
				}
				set
				{
					// Only the base object stores the value. The getter returns it ahead of any
					// value derived from the tool, so a non-empty name set here hides all the
					// fallbacks.
					base.Name = value;
				}
			}
			#endregion // Name

			#region Navigate

			/// <summary>
			/// Navigates to another object. 
			/// </summary>
			/// <param name="navdir">One of the <see cref="T:System.Windows.Forms.AccessibleNavigation"></see> values.</param>
			/// <returns>
			/// The <see cref="T:System.Windows.Forms.AccessibleObject"></see> object that matches the specified <see cref="T:System.Windows.Forms.AccessibleNavigation"></see> value. If there is no <see cref="T:System.Windows.Forms.AccessibleObject"></see> in the specified direction, this method returns null.
			/// </returns>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is required for your component to comply with accessibility guidelines</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is fully supported by the .NET Framework. If your application targets .NET Framework 1.x then you may need to revert to using an HTML viewer as the Region Editor is not certified to run with .NET Framework 1.x.</p>
			/// </remarks>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				return this.tool.Navigate(navdir);
			}
			#endregion // Navigate

			#region Parent

			/// <summary>
			/// Gets the parent of an accessible object.
			/// </summary>
			/// <returns>An <see cref="T:System.Windows.Forms.AccessibleObject"></see> representing the parent of an accessible object.</returns>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override AccessibleObject Parent
			{
				get
				{
					// Owners are tried in a fixed order: menu, toolbar, ribbon group, application
					// menu area. A tool whose owner matches none of them reports no parent.
					if (this.tool.OwnerIsMenuInternal)
						return this.tool.OwningMenuInternal.AccessibilityObject;

					if (this.tool.OwnerIsToolbarInternal)
						return this.tool.OwningToolbarInternal.AccessibilityObject;

					RibbonGroup ribbonGroup = this.tool.Owner as RibbonGroup;
					if (null != ribbonGroup)
						return ribbonGroup.RibbonGroupAccessiblilityObject;

					ApplicationMenuArea menuArea = this.tool.Owner as ApplicationMenuArea;
					if (null != menuArea)
						return menuArea.AccessibilityObject;

					// No recognised owner, so this object has no parent in the accessibility tree.
					return null;
				}
			}
			#endregion // Parent

			#region Role

			/// <summary>
			/// Gets the role of the current Microsoft Active Accessibility object.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override AccessibleRole Role
			{
				get
				{
					return this.tool.AccessibleRoleResolved;
				}

			}
			#endregion // Role

			#region Select

			/// <summary>
			/// Modifies the selection or moves the keyboard focus of the accessible object.
			/// </summary>
			/// <param name="flags">One of the <see cref="T:System.Windows.Forms.AccessibleSelection"></see> values that specifies an action to be taken.</param>
			/// <remarks>
			/// <p class="body">This is an accessibility-related method that is required for your component to comply with accessibility guidelines</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related method that is supporting a feature that is fully supported by the .NET Framework. If your application targets .NET Framework 1.x then you may need to revert to using an HTML viewer as the Region Editor is not certified to run with .NET Framework 1.x.</p>
			/// </remarks>
			public override void Select(AccessibleSelection flags)
			{
				// A tool that is disabled or hidden by resolution ignores every selection flag,
				// including RemoveSelection.
				if (!this.tool.EnabledResolved || !this.tool.VisibleResolved)
					return;

				// Menu-owned tools are handled completely inside this block, which always returns.
				// The toolbar and ribbon logic below never sees them.
				if (this.tool.OwnerIsMenuInternal)
				{
					PopupMenuTool menu = this.Tool.OwningMenuInternal;
					// Menu items exist only while the menu agent is created and the menu is open.
					// Otherwise there is nothing to activate or deactivate, so the call does
					// nothing.
					if (!menu.IsMenuAgentCreated || !menu.IsOpen)
						return;

					ToolMenuItem curItem = menu.MenuAgent.ActiveMenuItem as ToolMenuItem;

					// Any of the four focus or selection flags wins over RemoveSelection. If both
					// kinds are set, only this branch runs and the removal is ignored.
					if ((flags & (AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection | AccessibleSelection.ExtendSelection | AccessibleSelection.AddSelection)) != 0)
					{
						// it already is the active one
						if (curItem != null && curItem.Tool == this.tool)
							return;

						// Any open submenu is closed before the item is activated. The search
						// below then activates the first menu item whose Tool is this tool and
						// stops there.
						menu.MenuAgent.CloseOpenSubmenuTools(null, false);

						// NOTE: The reason we can't just reference the index in the parent tool
						// is because the VisibleIndex doesn't consider items on popup menu. thus a menu
						// with a separator would have its items index (the index within the parent's
						// subtools) not match the index within the combined non-separator items.
						foreach (ToolMenuItem item in menu.MenuAgent.GetMenuItems(Tool))
						{
							if (item.Tool == this.tool)
							{
								// and activate it
								item.Activate();
								break;
							}
						}
					}
					else if ((flags & AccessibleSelection.RemoveSelection) != 0)
					{
						// it already is the active one
						if (curItem != null && curItem.Tool == this.tool)
						{
							// Removal only has an effect when this tool is the active menu item.
							// Submenus are closed first, and then the item is deactivated.
							menu.MenuAgent.CloseOpenSubmenuTools(null, false);
							curItem.Deactivate();
						}
					}

					return;
				}

                // Without a UI element the tool is not on screen, so a toolbar tool cannot be
                // selected either.
                UIElement uiElement = this.Tool.UIElement;
                if (null == uiElement)
                    return;

				UltraToolbarBase toolbar = null;

				// Only toolbar-owned and ribbon group tools get past this check. Any other tool
				// has a UI element but is never selected or deselected by this method.
				if (this.Tool.OwnerIsToolbarInternal || null != this.Tool.OwningRibbonGroup)
				{
					toolbar = this.Tool.OwnerIsToolbarInternal ? this.tool.OwningToolbarInternal : null;

					// don't select when the toolbar isn't visible
					if (null != toolbar && false == toolbar.VisibleResolved)
						return;

					// A tool bumped off its toolbar is not selected through accessibility.
					if (this.Tool.BumpedFromToolbar)
						return;

					UltraToolbarsManager manager = this.tool.ToolbarsManagerInControl;
					RibbonGroup toolsRibbonGroup = this.Tool.OwningRibbonGroup;
				
					// Tools in a ribbon group are reached through this branch too.
					// They are skipped while the ribbon is not resolved as visible, even if their
					// toolbar is.
					if (null != toolsRibbonGroup && false == manager.Ribbon.VisibleResolved)
						return;

					// Set the focus to the tool
					if ((flags & (AccessibleSelection.TakeFocus| AccessibleSelection.TakeSelection | AccessibleSelection.ExtendSelection | AccessibleSelection.AddSelection)) != 0)
					{
						// Selecting the tool that is already active does nothing: no popups are
						// closed and capture is not touched.
						if (this.tool.IsActiveTool)
							return;

						UltraToolbarsManager toolManager = this.tool.ToolbarsManagerInControl;
						// Open popups are closed before the tool becomes active, so activation
						// never happens with a popup still open.
						toolManager.PopupManager.CloseAllPopups();

						if (null != toolbar)
						{
							// While it should be fine to set the ToolOwnerWithCapture to the
							// toolbar even if the user doesn't have the mouse down on the tool
							// manually setting focus to a tool has never done this for the 
							// toolbar. In an effort to reduce the chances of breaking anything
							// just do this for accessibility tool selection.
							//
							// Set focus and reassert tool owner capture so that we get ToolClicked
							// notification when tool is invoked 
							if ((flags & AccessibleSelection.TakeFocus) != 0)
							{
								// AllowToolbarCaptureRelease is set to true before every change to
								// ToolOwnerWithCapture in this method. Keep the two assignments
								// together and in this order.
								toolManager.AllowToolbarCaptureRelease = true;
								toolManager.ToolOwnerWithCapture = toolbar;
							}
							else
							{
								// For selection without TakeFocus, capture is cleared only when a
								// different owner holds it. It is left alone when this toolbar
								// already has it or nobody does.
								if (toolManager.ToolOwnerWithCapture != toolbar && toolManager.ToolOwnerWithCapture != null)
								{
									// reset the tool capture
									toolManager.AllowToolbarCaptureRelease = true;
									toolManager.ToolOwnerWithCapture = null;
								}
							}
						}
						else if (null != toolsRibbonGroup)
						{
							// Set focus and reassert tool owner capture so that we get ToolClicked
							// notification when tool is invoked 
							if ((flags & AccessibleSelection.TakeFocus) != 0)
							{
								toolManager.AllowToolbarCaptureRelease = true;
								toolManager.ToolOwnerWithCapture = toolsRibbonGroup;
							}
							else
							{
								// Same rule as the toolbar case: capture held by another owner is
								// dropped, while capture held by this ribbon group or by nobody is
								// kept.
								if (toolManager.ToolOwnerWithCapture != toolsRibbonGroup && toolManager.ToolOwnerWithCapture != null)
								{
									// reset the tool capture
									toolManager.AllowToolbarCaptureRelease = true;
									toolManager.ToolOwnerWithCapture = null;
								}
							}
						}

						// Set the active tool in the toolManager
						toolManager.InternalSetActiveTool(this.tool, true, true);
					}
					else if ((flags & AccessibleSelection.RemoveSelection) != 0)
					{
						// if the tool is the active tool, unselect it
						if (this.tool.IsActiveTool)
						{
							// Deselection only clears the active tool when it is this tool.
							// Selecting nothing does not change another active tool.
							UltraToolbarsManager toolManager = this.tool.ToolbarsManagerInControl;
							toolManager.InternalSetActiveTool(null, false, true);
						}
					}
				}
			}
			#endregion // Select

			#region State

			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override AccessibleStates State
			{
				get
				{
					return this.tool.AccessibleState;
				}

			}
			#endregion // State

			#region Value

			/// <summary>
			/// Gets or sets the value of an object.
			/// </summary>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public override string Value
			{
				get
				{
					return this.tool.AccessibleValue;

				}
				set 
				{
					this.tool.AccessibleValue = value;
				}
			}
			#endregion // Value

			#endregion // Base Class Overrides

			#region Tool

			/// <summary>
			/// Gets the tool associated with this accessibility object.
			/// </summary>
			/// <value></value>
			/// <remarks>
			/// <p class="body">This is an accessibility-related property that is supporting a component targeted for .NET 2.0 specifically</p>
			/// <p class="note"><b>Note:</b> This is an accessibility-related property that is supporting a feature that is new to Microsoft.NET Framework version 2.0. If your application targets .NET Framework 1.x, then it is recommended that you use the corresponding 2005 version component, which has been certified for .NET 1.x.</p>
			/// </remarks>
			public ToolBase Tool
			{
				get { return this.tool; }
			}
			#endregion // Tool

		}

		#endregion // ToolAccessibleObject Class

	}
	#endregion //ToolBase Class
}
