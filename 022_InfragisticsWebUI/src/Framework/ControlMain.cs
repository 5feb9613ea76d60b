/*
 * Serves as the base web control: it hands most page lifecycle work to a lazily created RunBot,
 * which also supplies the StyleBot, client events, style set settings and the template container.
 * OnInit runs StyleBot, then RunBot, registers for post data and builds templates outside design
 * mode. OnPreRender registers with the page's ScriptManager, then runs StyleBot, templates and
 * RunBot in that order. Render writes markup through RunBot with the subclass-made Renderer, then
 * registers script descriptors. View state packs the base state together with client events,
 * RunBot, subclass and ControlStyle state into one five-slot array.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Provides capabilities that are common for most all controls, including server events, callbacks,
    /// rendering via renderer, App Styling, and templating.
    /// </summary>
    public abstract class ControlMain : WebControl, IControlMain, INamingContainer, IPostBackDataHandler, IScriptControl, IControlCallback, IUltraLicensedComponent
    {
        /// <summary>
        /// LoadPostData and RaisePostDataChangedEvent read this field directly rather than the
        /// RunBot property, so they rely on it having been created earlier; OnInit always creates
        /// it.
        /// </summary>
        private RunBot _runBot;
        private RendererBase _renderer;
        private Control _templateControl;

        #region License

        /// <summary>
        /// The license validated for this control.
        /// </summary>
        private UltraLicense license;

        /// <summary>
        /// Create control. On runtime validates license.
        /// </summary>
        public ControlMain()
        {
            try
            {
                // The "as" cast leaves the field null when the validated license isn't an
                // UltraLicense, and Dispose then has nothing to release.
                license = System.ComponentModel.LicenseManager.Validate(this.GetType(), this) as UltraLicense;
            }
            catch (NullReferenceException)
            {
                // design time for some reason not initializing the result.
            }
        }

        #endregion License

        #region RunBot

        protected RunBot RunBot
        {
            get
            {
                // Created on first use through the virtual factory, so a subclass can return a
                // derived RunBot; every later read shares this one instance.
                if (_runBot == null)
                {
                    _runBot = CreateRunBot();
                }
                return _runBot;
            }
        }

        protected virtual RunBot CreateRunBot()
        {
            return new RunBot(this);
        }

		protected AppStyling.StyleBot StyleBot
		{
			get
			{
				return RunBot.StyleBot;
			}
		}
        #endregion // RunBot

        #region ClientEvents

        /// <summary>
        /// The default is null, meaning the control has no client events; GetClientEventsObject
        /// then calls this again on each use because nothing is cached.
        /// </summary>
        protected virtual ClientEventsBase CreateClientEvents()
        {
            return null;
        }

        protected ClientEventsBase GetClientEventsObject()
        {
            // The created object is stored on RunBot, so RunBot's HasClientEvents and view state
            // handling see the same instance.
            if (RunBot.ClientEvents == null)
            {
                RunBot.ClientEvents = CreateClientEvents();
            }
            return RunBot.ClientEvents;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeClientEvents()
        {
            // Designer serialization hook: client events are written only when they exist and hold
            // at least one setting.
            return RunBot.HasClientEvents && !RunBot.ClientEvents.IsEmpty;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetClientEvents()
        {
            if (ShouldSerializeClientEvents())
            {
                RunBot.ClientEvents.Reset();
            }
        }

        #endregion // ClientEvents

        #region Renderer
        /// <summary>
        /// The ControlRenderer instance for this control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RendererBase Renderer
        {
            get
            {
                // The renderer is wired to this control, RunBot and StyleBot only when it is
                // created here; an instance assigned through the setter gets none of that wiring.
                // Subclasses are expected to override CreateRenderer to return an instance.
                if (_renderer == null)
                {
                    _renderer = CreateRenderer();
                    _renderer._control = this;
					_renderer._runBot = RunBot;
					_renderer._styleBot = this.StyleBot;
                }
                return _renderer;
            }

            set
            {
                _renderer = value;
            }
        }

        protected virtual RendererBase CreateRenderer()
        {
            return null;
        }

        #endregion

        #region Control events

        #region IScriptControl events
        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            // Exactly one descriptor is produced, for the client type "ExtenderBase", bound to
            // this control's ClientID, with RunBot filling in its properties.
            ScriptBehaviorDescriptor descriptor = new ScriptBehaviorDescriptor("ExtenderBase", ClientID);
            descriptor.ID = ClientID;
            RunBot.PopulateScriptDescriptor(descriptor);
            yield return descriptor;
        }

        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            return RunBot.GetScriptReferences();
        }
        #endregion IScriptControl events

        #region IControlMain Events
        RunBot IControlMain.RunBot
        {
            get { return RunBot; }
        }

        Control IControlMain.TemplateContainerControl
        {
            get { return TemplateContainerControl; }
        }
        #endregion

        #region CreateChildControls

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            EnsureTemplates();

        }
        #endregion CreateChildControls

        #region OnInit
        /// <summary>
        /// Call order matters: StyleBot setup runs before RunBot init, and both run before
        /// templates are built.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

			// Perform StyleBot logic.
			StyleBot.HandleOnInit(this);

            RunBot.HandleOnInit(this.Context);

            if (Page != null)
            {
                // Registering makes the page call LoadPostData on every postback, even when no
                // form field carries this control's UniqueID.
                Page.RegisterRequiresPostBack(this);
            }

            if (!DesignMode)
            {
                EnsureTemplates();
            }
        }
        #endregion // OnInit

        #region OnPreRender

        /// <summary>
        /// Without a ScriptManager on the page, GetCurrent returns null; the resulting
        /// NullReferenceException is turned into an InvalidOperationException with a localized
        /// message.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (!DesignMode)
            {
                try
                {
                    // Register the extender as a script control with the current ScriptManager
                    ScriptManager.GetCurrent(Page).RegisterScriptControl(this);
                }
                catch (NullReferenceException)
                {
                    throw new InvalidOperationException(SR.GetString("EX_NoScriptManager"));
                }
            }
			
            // Perform StyleBot logic.
			StyleBot.HandlePreRender();

            // We need to ensure any templates are Inited up until this point in the page life cycle.
            EnsureTemplates();

            RunBot.HandlePreRender();
        }

        #endregion // OnPreRender

        #region Render
        /// <summary>
        /// Renders the contents of the control and registers its script descriptors.
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // Base Render is not called, so WebControl's own begin and end tags are never written;
            // all markup comes from RunBot and the Renderer. Descriptors are registered only after
            // the contents have been written.
            RenderContents(writer);

            // Register the scrip descriptor and scripts.
            RunBot.RegisterScriptDescriptors();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RunBot.HandleRenderContents(writer, Renderer);
        }

        #endregion

        #region Public Properties

        #region StyleSetName

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_AppStyling")]
        [LocalizedDescription("LD_StyleSetName")]
        [Editor("Infragistics.Web.UI.DesignerFx.StyleSetNameEditor", typeof(UITypeEditor))]
        public string StyleSetName
        {
            get
            {
                return RunBot.StyleSetName;
            }
            set
            {
                RunBot.StyleSetName = value;
            }
        }
        #endregion //StyleSetName

        #region StyleSetPath

        [LocalizedCategory("LC_AppStyling")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_StyleSetPath")]
		public string StyleSetPath
        {
			get
			{
				return RunBot.StyleSetPath;
			}
			set
			{
				RunBot.StyleSetPath = value;
			}
        }

        #endregion //StyleSetPath

        #endregion //Public Properties

        #region Templates

        /// <summary>
        /// Called from CreateChildControls, OnInit outside design mode, and OnPreRender, so an
        /// override must tolerate running several times.
        /// </summary>
        public virtual void EnsureTemplates()
        {
        }

        public virtual void ClearTemplates()
        {
        }

        protected virtual internal Control TemplateContainerControl
        {
            get
            {
                if (_templateControl == null)
                {
                    // RunBot builds the container once; later reads return the cached control.
                    _templateControl = RunBot.CreateTemplateContainerControl();
                }
                return _templateControl;
            }
        }
        #endregion // Templates

        #region State Management

        protected override object SaveViewState()
        {
            // RunBot is notified before any state is collected, so whatever it prepares is
            // included in the slot 2 save.
            RunBot.HandleSaveViewState();

            object baseSavedState = base.SaveViewState();


            // Slot layout: 0 base state, 1 client events, 2 RunBot, 3 subclass state, 4
            // ControlStyle. For example, when slots 1 to 4 are all null, only the base object is
            // returned, unwrapped.
            const int StateCount = 5;

            object[] states = new object[StateCount];

            bool hasState = false;

            if ( RunBot.HasClientEvents )
            {
                states[1] = ( (IStateManager)RunBot.ClientEvents ).SaveViewState( );

                if ( states[1] != null )
                    hasState = true;
            }

            states[2] = ( (IStateManager)RunBot ).SaveViewState( );

            if ( states[2] != null )
                hasState = true;

            states[3] = this.SaveAdditionalViewState();

            if ( states[3] != null )
                hasState = true;

            states[4] = ( (IStateManager)this.ControlStyle ).SaveViewState();
            if ( states[4] != null )
                hasState = true;

            if ( hasState == false )
                return baseSavedState;

            states[0] = baseSavedState;

            return states;

        }

        protected override void LoadViewState( object savedState )
        {
            // This runs even when savedState is null and runs again at the end after a full load,
            // so RunBot sees both the start and the end of loading.
            RunBot.HandleLoadViewState();

            if ( savedState == null )
            {
                return;
            }

            object baseSavedState = savedState;

            // A value that isn't an array is the unwrapped base state produced by SaveViewState
            // when no extra slot had data.
            object[] states = savedState as object[];
            if ( states != null )
                baseSavedState = states[0];

            if ( baseSavedState != null )
                base.LoadViewState( baseSavedState );

            // An array with fewer than four slots holds only base state, so the remaining slots
            // are skipped.
            if (states == null || states.Length < 4)
				return;

            if ( states[1] != null )
            {
                // The client events object is created on demand here, so saved client-side
                // settings can be restored even if it didn't exist before.
                ClientEventsBase clientEvents = GetClientEventsObject();

                if ( clientEvents != null )
                    ( (IStateManager)clientEvents ).LoadViewState( states[1] );
            }

            if ( states[2] != null )
                ( (IStateManager)RunBot ).LoadViewState( states[2] );

            if ( states[3] != null )
                this.LoadAdditionalViewState( states[3] );

            if ( states[4] != null )
                (( IStateManager)this.ControlStyle).LoadViewState(states[4]);

            RunBot.HandleLoadViewState();
        }

        /// <summary>
        /// TrackViewState creates the client events object through GetClientEventsObject, so
        /// changes made after tracking starts are recorded in its view state.
        /// </summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();

            // Track the view state of the client events IStateManager populated object.
            ClientEventsBase clientEvents = GetClientEventsObject();
            if ( clientEvents != null )
                ( (IStateManager)clientEvents ).TrackViewState();

            ( (IStateManager)RunBot ).TrackViewState();
        }

        /// <summary>
        /// Subclass hook: any non-null return forces the array form and comes back through
        /// LoadAdditionalViewState from slot 3.
        /// </summary>
        protected virtual object SaveAdditionalViewState()
        {
            return null;
        }

        protected virtual void LoadAdditionalViewState( object savedState )
        {
        }

        #endregion // State Management

        #endregion

        #region Interface Members

        public bool LoadPostData( string postDataKey, NameValueCollection postCollection )
        {
            return _runBot.HandleLoadPostData(postDataKey, postCollection);
        }

        public void RaisePostDataChangedEvent()
        {
            _runBot.HandleRaisePostDataChangedEvent();
        }

        /// <summary>
        /// Explicit interface members forward to protected virtuals, so subclasses can take part in
        /// callbacks without exposing these methods publicly.
        /// </summary>
        void IControlCallback.CallbackCreated(CallbackObject callbackObject)
        {
            this.CallbackCreated(callbackObject);
        }

        void IControlCallback.CallbackRender(CallbackObject callbackObject)
        {
            this.CallbackRender(callbackObject);
        }

        void IControlCallback.RaiseCallbackEvent(string argument)
        {
            // The callback argument string is passed to RunBot unchanged.
            RunBot.HandleRaiseCallbackEvent(argument);
        }

        protected virtual void CallbackCreated(CallbackObject callbackObject)
        {
            // No logic. Optional for user override.
        }

        protected virtual void CallbackRender(CallbackObject callbackObject)
        {
            // No logic. Optional for user override.
        }

        #endregion

        #region IUltraLicensedComponent

        /// <summary>
        /// The license is released and cleared before base disposal, so a repeated Dispose finds
        /// null and doesn't release it again.
        /// </summary>
        public override void Dispose()
        {
            if (license != null)
            {
                license.Dispose();
                license = null;
            }

            base.Dispose();
        }

        UltraLicense IUltraLicensedComponent.License
        {
            get { return this.license; }
        }

        #endregion

        #region Public members

        /// <summary>
        /// Hidden from designers and IntelliSense; the value is taken entirely from RunBot, not
        /// from the Width property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Unit WidthOfControl
        {
            get
            {
                return this.RunBot.WidthOfControl;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Unit HeightOfControl
        {
            get
            {
                return this.RunBot.HeightOfControl;
            }
        }

        #endregion
    }
}
