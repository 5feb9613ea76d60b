using System; 
using System.Diagnostics;
using System.Text; 
using System.ComponentModel;
using System.Web; 
using System.Web.UI;
using System.Web.UI.WebControls; 
using System.Drawing;
using System.Threading;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using System.Globalization; 
using Style = Infragistics.WebUI.Shared.Style;
using Image = Infragistics.WebUI.WebControls.Image;

namespace Infragistics.WebUI.WebSchedule
{   
	/// <summary>
	/// WebScheduleViewBase is the base class for all the different views in the Web Scheduler. 
	/// Each Web Schedule View has only one WebScheduleInfo. 
	/// </summary>
	[
	  LicenseProvider(typeof(UltraLicenseProvider)),
	  Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebScheduleInfo")
	]
	public abstract class WebScheduleViewBase : SmartWebControl, IUltraLicensedComponent
	{
		#region Base Class Overrides

		/// <summary>
		/// Creates the view and validates its license.
		/// </summary>
		public WebScheduleViewBase()
		{
			this.license = LicenseManager.Validate( this.GetType(), this ) as UltraLicense;
		}

		/// <summary>
		/// Object initialization. Hooks the PreLoad event of the page and
		/// turns on the compatibility mode of the WebAgent.
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnInit(EventArgs e)
		{           
			// PreLoad is hooked before base initialization so the lookup of the schedule info can
			// run after data-binding expressions are available.
			this.Page.PreLoad += new EventHandler( Page_PreLoad );    
			
			base.OnInit(e);

			// Every view switches the shared WebAgent into compatibility mode during Init.
			WebAgent.CompatibilityMode = true;
		}

		private void Page_PreLoad( object sender, EventArgs e )
		{
			//DataBinder.Eval() hasn't been evaluated during the Page_Init...so there's not much
			//else that I can do, but hook PreLoad.
			this.EnsureWebScheduleInfo();
			// Marks that the lookup has already run, so OnLoad does not repeat it.
			this.preLoadHit = true;
		}

		/// <summary>
		/// Object loading.  Looks for WebScheduleInfoId on the page and attempts to set the
		/// WebScheduleInfo property.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			//DataBinder.Eval() hasn't been evaluated during the Page_init, and I've hooked PreRender, so 
			//I can't call EnsureWebScheduleInfo() in PreRender for Reminders/TreeView because I'll be calling
			//DataBind in PreRender and cause a stack overflow, but running in Page_Load should be
			//safe and I should have everything I need for the parent.
			if(!this.preLoadHit)
				this.EnsureWebScheduleInfo();      
		}

		/// <summary>
		/// Object pre-rendering. Writes necessary style elements in addition to some assertions
		/// to validate run-time settings.
		/// </summary>
		protected override void OnPreRender( EventArgs e )
		{
			//Make sure the scheduler is data bound before pre-rendering this one.
			if(!this.IsDesignMode && this.webScheduleInfo != null)
				this.webScheduleInfo.OnPreRenderDependantControl();

			// write links to styles if necessary
			this.AddStyleLinkTag();

			base.OnPreRender(e);

			// Design mode skips the image cache and the requirement for an assigned schedule info.
			if (this.IsDesignMode)
				return;

			// A fresh image URL cache is created on every PreRender, so resolved paths never
			// outlive a single render.
			this.SetupFixedImageNames();

			//Only entered if this control hasn't been set during OnLoad()
			if( ! this.webScheduleInfoWasSet )
			{
				// Discards any info found earlier but not assigned through the property, and
				// retries the lookup by ID.
				webScheduleInfo = null;
				this.EnsureWebScheduleInfo();
			}

			//Sanity check:
			if ( webScheduleInfo == null )
				throw new NullReferenceException( "The property WebScheduleInfoID or WebScheduleInfo should be set" );
		}
		
		internal void SetupFixedImageNames()
		{
			this.fixedImageNames = new string[ 5 ];
		}

		protected override string PresetMaskResourcePath
		{
			get
			{
				// Builds the embedded mask resource name from the runtime type, so each subclass
				// finds its own file, for example "Ns.MonthView.MonthViewPresetMask.xml".
				return this.GetType().Namespace + "." + this.GetType().Name + "." + this.GetType().Name + "PresetMask.xml";
			} 
		}
		#endregion	
    
		#region Private Vars

		

		
		private const string WebScheduleInfoIDId						= "WebScheduleInfoID";
		private const string CaptionHeaderVisibleId						= "CaptionHeaderVisible";
		private const string EnableAutoActivityDialogId					= "EnableAutoActivityDialog";
		private const string NavigationButtonsVisibleId					= "NavigationButtonsVisible";
		private const string CultureInfoId								= "CultureInfo";
		private const string NextButtonImageId							= "NextButtonImage";
		private const string PrevButtonImageId							= "PrevButtonImage";
		private const string ReminderImageId							= "ReminderImage";
		internal const string CaptionFormatStringId						= "CaptionFormatString";
		internal const string AppointmentFormatStringId					= "AppointmentFormatString";
		internal const string AppointmentTooltipFormatStringId			= "AppointmentTooltipFormatString";
		private const string RecurrenceImageId							= "RecurrenceImage";
		internal const string NavigationAnimationId						= "NavigationAnimation";
		private const string VarianceImageId							= "VarianceImage";
		private const string Section508Id								= "Section508";
		private const string EnableKeyboardNavigationId					= "EnableKeyboardNavigation";

		private const bool DefaultEnableAutoActivityDialog				= true;
		private const bool DefaultCaptionHeaderVisible					= true;
		private const bool DefaultNavigationButtonsVisible				= true;
		private const string DefaultCultureInfoName						= "";
		private const bool DefaultSection508							= false;
		private const bool DefaultEnableKeyboardNavigation				= false;

		private const string DefaultNextButtonImageUrl					= "Infragistics.WebUI.WebSchedule.Images.ig_sched_next.gif";
		private const string DefaultPrevButtonImageUrl					= "Infragistics.WebUI.WebSchedule.Images.ig_sched_prev.gif";
		private const string DefaultReminderImageUrl					= "Infragistics.WebUI.WebSchedule.Images.ig_sched_reminder.gif";

		private const string DefaultNextButtonImageActualUrl			= "ig_sched_next.gif";
		private const string DefaultPrevButtonImageActualUrl			= "ig_sched_prev.gif";
		private const string DefaultReminderImageActualUrl				= "ig_sched_reminder.gif";

		private const string DefaultRecurrenceImageUrl					= "Infragistics.WebUI.WebSchedule.Images.ig_sched_recurrence.gif";
		private const string DefaultVarianceImageUrl					= "Infragistics.WebUI.WebSchedule.Images.ig_sched_variance.gif";

		private const string DefaultRecurrenceImageActualUrl			= "ig_sched_recurrence.gif";
		private const string DefaultVarianceImageActualUrl				= "ig_sched_variance.gif";

		internal const string DefaultAppointmentTooltipFormatString		= "<START_DATE_TIME> - <END_DATE_TIME><NEW_LINE><SUBJECT><NEW_LINE>(<LOCATION>)";

		// Styles
		private const string NavigationButtonStyleId					= "NavigationButtonStyle";
		private const string AppointmentStyleId							= "AppointmentStyle";
		private const string SelectedAppointmentStyleId					= "SelectedAppointmentStyle";

		private UltraLicense          license; //For licensing
        
		internal WebScheduleInfo webScheduleInfo;
		private CultureInfo		cultureInfo;
		private bool			cultureInfoChanged			= true;
		private bool			webScheduleInfoWasSet;
	
		internal bool			timePatternToLower			= true;
		internal string			timePattern;
    
		private String[]		fixedImageNames;
		private bool			preLoadHit;
		#endregion

		#region Not Browsable; Only for quasi-internal use or not enought support for design state
		/// <summary>
		/// This property is not supported by the WebScheduleView. BrowserTarget has no applicability to this control.
		/// </summary>
		[
		Browsable(false), 
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override BrowserTarget BrowserTarget
		{
			get
			{ 
				return base.BrowserTarget;
			}
			set
			{ 
				base.BrowserTarget = value;
			}
		}

		/// <summary>
		/// This should always be left as an empty string ("").  Please use Themes to set the directory for stylesheets.
		/// </summary>
		[
		Browsable( false ), 
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public string StyleSheetDirectory
		{
			get
			{ 
				return base.StyleSheetDirectory;
			}
			set
			{ 
				base.StyleSheetDirectory = value;
			}
		}
		#endregion // Not Browsable; Only for quasi-internal use or not enought support for design state

		#region Public Properties

		#region WebScheduleInfo

		/// <summary>
		/// Returns the WebScheduleInfo object associated with this view.  In design mode one is created when none has been assigned.
		/// </summary>
		[
		  Browsable(false),
		  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)		  
		]
		public virtual WebScheduleInfo WebScheduleInfo
		{
			get
			{
				// Outside design mode a missing info throws instead of returning null, so code
				// that may run before linking should read the webScheduleInfo field instead.
				if (this.webScheduleInfo == null) 
				{
					this.webScheduleInfoWasSet = false;

					if ( this.IsDesignMode )
					{
						this.webScheduleInfo = new WebScheduleInfo();
						// The design-time placeholder ID is this view's ID followed by
						// "XWebScheduleInfo".
						this.webScheduleInfo.ID = string.Format( "{0}X{1}", this.ID, "WebScheduleInfo" ); 
						this.webScheduleInfo.ActiveDayUtc = this.webScheduleInfo.UtcNow;
					}
					else
						throw new ArgumentException( String.Format( SR.GetString("LE_WebScheduleViewBase_NoScheduleInfoAssigned"), this.GetType().Name ) );
				}
				return this.webScheduleInfo;
			}
			set
			{
				//If the user clears / overrides the previous setting - 
				//remove the event handler (if any)
				this.webScheduleInfo = value;
				
				if ( value != null )
				{
					// Removing before adding keeps exactly one handler when the same info is
					// assigned more than once.
					this.webScheduleInfo.FrameIntervalChanging -= new FrameIntervalChangingEventHandler(SetFrameIntervalInternal);
					this.webScheduleInfo.FrameIntervalChanging += new FrameIntervalChangingEventHandler(SetFrameIntervalInternal);					
										
					// Stores the info's UniqueID, so the ID property then holds the unique ID
					// rather than the ID that was typed.
					SetValue(WebScheduleInfoIDId, this.webScheduleInfo.UniqueID);
				}

				// webScheduleInfoWasSet tells PreRender whether the link came through this setter.
				if ( value == null )
					this.webScheduleInfoWasSet = false;
				else
					this.webScheduleInfoWasSet = true;
			}
		}

		internal void SetFrameIntervalInternal(object sender, FrameIntervalChangingEventArgs e)
		{
			// e.updated returns the scheduleViews updated status in case the callee requires this knowledge
			e.Updated = this.SetFrameInterval( e.FrameInterval );
		}

		/// <summary>
		/// Framework method used to attempt to set the frame of intereset on each type of ScheduleView.
		/// Override to React to the changing of the scheduleInfo.FrameInterval propery.
		/// Not only does this mechanism uniformly set the frame of interest for all ScheduleViews, it allows this
		/// base class to catch and ignore calls to inappropriate methods - e.g.: attempt to set MonthOfInterest on 
		/// an UltraWebMonthView or attempt to set a Week of the Month on an UltraWebDayView.
		/// </summary>
		/// <param name="frameInterval">A FrameInterval type that indicates the new FrameInterval</param>
		/// <returns>true if the scheduleView was updated false otherwise</returns>
		protected virtual bool SetFrameInterval( FrameInterval frameInterval )
		{
			// The base view ignores every frame interval. Subclasses return true only for
			// intervals they applied.
			return false;
		}

		/// <summary>
		/// Returns or sets the WebScheduleInfoID
		/// </summary>
		[
		  Editor( "Infragistics.WebUI.WebSchedule.Design.WebScheduleInfoIDEditor, Pelvalio.WebUI.WebSchedule.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor) )
		  ,LocalizedDescription("LD_WebScheduleViewBase_P_WebScheduleInfoId")					  
		  ,LocalizedCategory("LC_Behavior")		  
		  ,DefaultValue("")
		  ,EditorBrowsable(EditorBrowsableState.Never)		  
		]
		public string WebScheduleInfoID
		{
			get
			{				
				return this.GetValue(WebScheduleInfoIDId, string.Empty);
			}
			set
			{					
				// Clearing first is required: EnsureWebScheduleInfo returns early while any info
				// is still held.
				this.WebScheduleInfo = null;	//Clear any prior scheduleInfo.	

				this.SetValue(WebScheduleInfoIDId, value);

				this.EnsureWebScheduleInfo();
			}
		}

		internal void EnsureWebScheduleInfo()
		{
			// With no ID there is nothing to look up. An info that is already linked is kept.
			if (this.WebScheduleInfoID == null || this.WebScheduleInfoID.Length == 0)
				return;

			if (this.webScheduleInfo != null)
				return;

			Control c = this.FindControlInPage(this.WebScheduleInfoID);

			// A control with a matching ID but another type is ignored, leaving the view unlinked.
			if ( c!= null && c is WebScheduleInfo)
			{
				// oldInfo is always null here, because the method returns early when an info is
				// already linked.
				WebScheduleInfo oldInfo = this.webScheduleInfo;

				this.WebScheduleInfo = c as WebScheduleInfo;

				if (this.onWebScheduleInfoConnected != null)
					this.onWebScheduleInfoConnected(this, new WebScheduleInfoConnectedEventArgs(oldInfo, c as WebScheduleInfo));
			}
		}
		#endregion
        
		#region CaptionHeaderVisible

		/// <summary>
		/// Determines if the Caption Header (which contains the Month View caption and Navigation buttons) is visible for all views.  
		/// Default value is true.
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_CaptionHeaderVisible")				  
		 ,LocalizedCategory("LC_Appearance")		  
		 ,DefaultValue(true)		  		  
		 ,PersistenceMode(PersistenceMode.Attribute)
		]
		public bool CaptionHeaderVisible
		{
			get
			{
				return this.GetValue(CaptionHeaderVisibleId, DefaultCaptionHeaderVisible );
			}
			set
			{
				this.SetValue(CaptionHeaderVisibleId, value);
			}
		}
		#endregion
				    	
		#region CaptionFormatString

		/// <summary>
		/// The format to use for the caption when displaying the Month View.  Use special substrings in this string to include various pieces of information such as month or year.  For example, the default format
		/// for the caption is:  "<MONTH> <YEAR>"
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_CaptionFormatString")					  
		 ,LocalizedCategory("LC_Appearance")		  
		 ,DefaultValue("")		  		  
		 ,PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual string CaptionFormatString
		{
			get
			{
				return this.GetValue(CaptionFormatStringId, string.Empty);
			}
			set
			{
				this.SetValue(CaptionFormatStringId, value);
			}
		}     	
		#endregion

		#region EnableAutoActivityDialog

		/// <summary>
		/// If this is true an Activity Dialog will automatically pop up when a new appointment is created using the UI, or when 
		/// an appointment is double-clicked.  Default is true.
		/// <p>To programmatically display an Activity Dialog use WebScheduleInfo.ShowActivityDialog.  If this is true
		/// and the Logged on User doesn't match the Active Resource the Activity Dialog will not display.  There's
		/// a few reason behind this.  First each ScheduleView can maintain different levels of Access for the logged on user - e.g:  It's possible for the 
		/// logged on user to be denied Write / Delete access on a particular resource.  Second - many organizations
		/// may not like activity dialogs popping up when anyone other than the logged on user is browsing a schedule.
		/// Finally, if the logged on User isn't set (not applicable) attempting to schedule - and entering info into the
		/// Activity Dialog will blow up.</p>
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_EnableAutoActivityDialog")				  
		 ,LocalizedCategory("LC_Behavior")		  
		 ,DefaultValue(true)
		 ,PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual bool EnableAutoActivityDialog 
		{
			get
			{
				return this.GetValue(EnableAutoActivityDialogId, DefaultEnableAutoActivityDialog );
			}
			set
			{
				this.SetValue(EnableAutoActivityDialogId, value);
			}
		}
		#endregion
    	
		#region NavigationButtonsVisible

		/// <summary>
		/// Determines if the Prev and Next navigation buttons are visible in the Web Schedule.  Default is true.
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_NavigationButtonsVisible")  					  
		 ,LocalizedCategory("LC_Appearance")		 		 
		 ,DefaultValue(true)
		 ,PersistenceMode(PersistenceMode.Attribute)
		]
		public bool NavigationButtonsVisible
		{
			get
			{
				return this.GetValue(NavigationButtonsVisibleId, DefaultNavigationButtonsVisible );
			}
			set
			{
				SetValue(NavigationButtonsVisibleId, value);
			}
		}
		#endregion

		#region NavigationButtonStyle

		/// <summary>
		/// Returns a style object that can be used to change the appearance for the Navigation Buttons rendered by the WebSchedule.
		/// This property can be used in conjunction with the new TargetId and TargetType properties on the Shared Style.  To use the
		/// TargetId and TargetType properties you need to declaratively (or programmatically) create a style whose TargetType property
		/// is set to the value of the Navigation Buttons and whose TargetId property is set to ID of the WebSchedule.
		/// </summary>
		[
		 LocalizedCategory("LC_Appearance")  
		 ,PersistenceMode(PersistenceMode.InnerProperty)
		 ,LocalizedDescription("LD_WebScheduleViewBase_P_NavigationButtonStyle") 
		]
		public Style NavigationButtonStyle
		{
			get
			{
				Style navigationButtonStyle = this.GetSubObject( NavigationButtonStyleId ) as Style;

				if ( null == navigationButtonStyle )
				{
					navigationButtonStyle = new Style();

					this.InitializeStyle( NavigationButtonStyleId, navigationButtonStyle );

					this.SetSubObject( NavigationButtonStyleId, navigationButtonStyle );
				}
				return navigationButtonStyle;
			}
		}
	

		/// <summary>
		/// Used during Serialization to determine if the NavigationButtonStyle has any properties that were changed.
		/// </summary>
		/// <returns></returns>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeNavigationButtonStyle()
		{
			Style navigationButtonStyle = this.GetSubObject( NavigationButtonStyleId ) as Style;
			
			return Style.HasData( navigationButtonStyle );
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the NavigationButtonStyle.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetNavigationButtonStyle()
		{
			Style navigationButtonStyle = this.GetSubObject( NavigationButtonStyleId ) as Style;

			if ( null == navigationButtonStyle ) 
			{
				return;
			}

			navigationButtonStyle.Reset();

			this.UpdateDesigner( NavigationButtonStyleId );	
		}
		#endregion // NavigationButtonStyle
    
		#region AppointmentStyle

		/// <summary>
		/// Gets the style object that defines the property values used when rendering UltraWebSchedule appointments.
		/// </summary>
		[
		  LocalizedDescription("LD_DayOrientedScheduleView_P_AppointmentStyle")  
		  ,LocalizedCategory("LC_Appearance")
		  ,PersistenceMode(PersistenceMode.InnerProperty)
		  ,TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))  
		]
		public virtual Style AppointmentStyle
		{
			get
			{
				Style appointmentStyle = this.GetSubObject( AppointmentStyleId ) as Style;

				if ( null == appointmentStyle )
				{
					appointmentStyle = new Style();

					this.InitializeStyle( AppointmentStyleId, appointmentStyle );

					this.SetSubObject( AppointmentStyleId, appointmentStyle );
				}
				return appointmentStyle;
			}
		}	

		/// <summary>
		/// Used in design mode to reset all the properties on the AppointmentStyle.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetAppointmentStyle()
		{
			Style appointmentStyle = this.GetSubObject( AppointmentStyleId ) as Style;

			if ( null == appointmentStyle ) 
			{
				return;
			}

			appointmentStyle.Reset();

			this.UpdateDesigner( AppointmentStyleId );	
		}

		/// <summary>
		/// Used during Serialization to determine if the AppointmentStyle has any properties that were changed.
		/// </summary>
		/// <returns></returns>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeAppointmentStyle()
		{
			Style appointmentStyle = this.GetSubObject( AppointmentStyleId ) as Style;
			
			return Style.HasData( appointmentStyle );
		}
		#endregion // AppointmentStyle

		#region SelectedAppointmentStyle

		/// <summary>
		/// Gets the style object that defines the property values used when rendering UltraWebSchedule Appointments.
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_SelectedAppointmentStyle")						  
		 ,LocalizedCategory("LC_Appearance")
		 ,PersistenceMode(PersistenceMode.InnerProperty)
		 ,TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))  
		]
		public virtual Style SelectedAppointmentStyle
		{
			get
			{
				Style appointmentStyle = this.GetSubObject( SelectedAppointmentStyleId ) as Style;

				if ( null == appointmentStyle )
				{
					appointmentStyle = new Style();

					this.InitializeStyle( SelectedAppointmentStyleId, appointmentStyle );

					this.SetSubObject( SelectedAppointmentStyleId, appointmentStyle );
				}
				return appointmentStyle;
			}
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the SelectedAppointmentStyle.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetSelectedAppointmentStyle()
		{
			Style appointmentStyle = this.GetSubObject( SelectedAppointmentStyleId ) as Style;

			if ( null == appointmentStyle ) 
			{
				return;
			}

			appointmentStyle.Reset();

			this.UpdateDesigner( SelectedAppointmentStyleId );	
		}

		/// <summary>
		/// Used during Serialization to determine if the SelectedAppointmentStyle has any properties that were changed.
		/// </summary>
		/// <returns></returns>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeSelectedAppointmentStyle()
		{
			Style appointmentStyle = this.GetSubObject( SelectedAppointmentStyleId ) as Style;
			
			return Style.HasData( appointmentStyle );
		}
		#endregion // SelectedAppointmentStyle

		#region NextButtonImage	
		/// <summary>
		/// Defines the image used to navigate to the next set of days when the scheduler is dealing with DayOrientedScheduleViews.
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_NextButtonImage")							  					  
		 ,LocalizedCategory("LC_Appearance")		  
		 ,PersistenceMode(PersistenceMode.InnerProperty)
		 ,TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))  		 
		]
		public Image NextButtonImage
		{
			get
			{
				Image nextButtonImage = this.GetSubObject( NextButtonImageId ) as Image;

				if ( null == nextButtonImage )
				{
					nextButtonImage = new Image( null, this.IsTrackingViewState );

					// The alternate text default is chosen only when the image is first created.
					// Turning on Section 508 later has no effect on an image that already exists.
					if ( true == this.Section508Compliant )
					{
						string alternate508String = SR.GetString("LD_NextButtonImage_P_AlternateTextDefault");
						if (alternate508String != null) 
							nextButtonImage.DefaultAlternateText = alternate508String.Replace("{0}", "");
					}

					this.SetSubObject( NextButtonImageId, nextButtonImage );
				}

				return nextButtonImage;
			}
		}

		/// <summary>
		/// Used during Serialization to determine whether the property should be serialized at run-time.
		/// </summary>
		/// <returns></returns>
		[
		 EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeNextButtonImage()
		{
			Image nextButtonImage = this.GetSubObject( NextButtonImageId ) as Image;
			
			return ( null != nextButtonImage && nextButtonImage.ShouldSerialize() );
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the NextButtonImage.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetNextButtonImage()
		{
			Image nextButtonImage = this.GetSubObject( NextButtonImageId ) as Image;

			if ( null == nextButtonImage ) 
			{
				return;
			}

			nextButtonImage.Reset();

			this.UpdateDesigner( NextButtonImageId );	
		}
		#endregion
    
		#region PrevButtonImage
		
		/// <summary>
		/// Defines the image used to navigate to the previous set of days when the scheduler is dealing with DayOrientedScheduleViews.
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_PrevButtonImage")					
		 ,LocalizedCategory("LC_Appearance")		  
		 ,PersistenceMode(PersistenceMode.InnerProperty)
		 ,TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))  
		 
		]
		public Image PrevButtonImage
		{
			get
			{
				Image prevButtonImage = this.GetSubObject( PrevButtonImageId ) as Image;

				if ( null == prevButtonImage )
				{
					prevButtonImage = new Image( null, this.IsTrackingViewState );

					if ( true == this.Section508Compliant )
					{
						string alternate508String = SR.GetString("LD_PrevButtonImage_P_AlternateTextDefault");
						if (alternate508String != null)
							prevButtonImage.DefaultAlternateText = alternate508String.Replace("{0}", "");
					}

						this.SetSubObject( PrevButtonImageId, prevButtonImage );
				}

				return prevButtonImage;
			}
		}

		/// <summary>
		/// Used during Serialization to determine whether the property should be serialized at run-time.
		/// </summary>
		/// <returns></returns>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializePrevButtonImage()
		{
			Image prevButtonImage = this.GetSubObject( PrevButtonImageId ) as Image;
			
			return ( null != prevButtonImage && prevButtonImage.ShouldSerialize() );
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the PrevButtonImage.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetPrevButtonImage()
		{
			Image prevButtonImage = this.GetSubObject( PrevButtonImageId ) as Image;

			if ( null == prevButtonImage ) 
			{
				return;
			}

			prevButtonImage.Reset();

			this.UpdateDesigner( PrevButtonImageId );	
		}
		#endregion		

		#region ReminderImage
		/// <summary>
		/// Defines the image used to signify the client manager that  the chosen Appointment for viewing contains Reminders. 
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_ReminderImage")					  
		 ,LocalizedCategory("LC_Appearance")		  
		 ,PersistenceMode(PersistenceMode.InnerProperty)
		 ,TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))  		 
		]
		public virtual Image ReminderImage
		{
			get
			{
				Image reminderImage = this.GetSubObject( ReminderImageId ) as Image;

				if ( null == reminderImage )
				{
					reminderImage = new Image( null, this.IsTrackingViewState );

					reminderImage.DefaultAlternateText = SR.GetString("LD_ReminderImage_P_AlternateTextDefault");

					this.SetSubObject( ReminderImageId, reminderImage );
				}

				return reminderImage;
			}
		}

		/// <summary>
		/// Used during Serialization to determine whether the property should be serialized at run-time.
		/// </summary>
		/// <returns></returns>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeReminderImage()
		{
			Image reminderImage = this.GetSubObject( ReminderImageId ) as Image;

			return ( null != reminderImage && reminderImage.ShouldSerialize() );
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the ReminderImage.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetReminderImage()
		{
			Image reminderImage = this.GetSubObject( ReminderImageId ) as Image;

			if ( null == reminderImage ) 
			{
				return;
			}

			reminderImage.Reset();

			this.UpdateDesigner( ReminderImageId );	
		}
		#endregion
        	
		#region RecurrenceImage

		/// <summary>
		/// Defines the image used to signify the client manager that  the chosen Appointment for viewing is used in a recurrence pattern. 
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_RecurrenceImage")						  
		 ,LocalizedCategory("LC_Appearance")		  
		 ,PersistenceMode(PersistenceMode.InnerProperty)
		 ,TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))  		  
		]
		public virtual Image RecurrenceImage
		{
			get
			{
				Image recurrenceImage = this.GetSubObject( RecurrenceImageId ) as Image;

				if ( null == recurrenceImage )
				{
					recurrenceImage = new Image( null, this.IsTrackingViewState );

					recurrenceImage.DefaultAlternateText = SR.GetString("LD_RecurrenceImage_P_AlternateTextDefault");

					this.SetSubObject( RecurrenceImageId, recurrenceImage );
				}

				return recurrenceImage;
			}
		}

		/// <summary>
		/// Used during Serialization to determine whether the property should be serialized at run-time.
		/// </summary>
		/// <returns></returns>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeRecurrenceImage()
		{
			Image recurrenceImage = this.GetSubObject( RecurrenceImageId ) as Image;
			
			return ( null != recurrenceImage && recurrenceImage.ShouldSerialize() );
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the RecurrenceImage.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetRecurrenceImage()
		{
			Image recurrenceImage = this.GetSubObject( RecurrenceImageId ) as Image;

			if ( null == recurrenceImage ) 
			{
				return;
			}

			recurrenceImage.Reset();

			this.UpdateDesigner( RecurrenceImageId );	
		}
		#endregion
        
		#region VarianceImage
		/// <summary>
		/// Defines the image that signifies the user that the selected is signifies an Appointment that is part of a Recurrence, but has been modified to 
		/// differ from the other Appointments in the series. 
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_VarianceImage")					  
		 ,LocalizedCategory("LC_Appearance")		 		  
		 ,PersistenceMode(PersistenceMode.InnerProperty)
		 ,TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))  		  
		]
		public virtual Image VarianceImage
		{
			get
			{
				Image varianceImage = this.GetSubObject( VarianceImageId ) as Image;

				if ( null == varianceImage )
				{
					varianceImage = new Image( null, this.IsTrackingViewState );

					varianceImage.DefaultAlternateText = SR.GetString("LD_VarianceImage_P_AlternateTextDefault");

					this.SetSubObject( VarianceImageId, varianceImage );
				}

				return varianceImage;
			}
		}

		/// <summary>
		/// Used during Serialization to determine whether the property should be serialized at run-time.
		/// </summary>
		/// <returns></returns>
		[
		 EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeVarianceImage()
		{
			Image varianceImage = this.GetSubObject( VarianceImageId ) as Image;
			
			return ( null != varianceImage && varianceImage.ShouldSerialize() );
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the VarianceImage.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetVarianceImage()
		{
			Image varianceImage = this.GetSubObject( VarianceImageId ) as Image;

			if ( null == varianceImage ) 
			{
				return;
			}

			varianceImage.Reset();

			this.UpdateDesigner( VarianceImageId );	
		}
		#endregion

		#region NavigationAnimation

		/// <summary>
		/// Gets / sets the rate of Animation during navigation.
		/// </summary>
		[
		 LocalizedDescription("LD_WebScheduleViewBase_P_NavigationAnimation")						
		,LocalizedCategory("LC_Behavior")		
		,DefaultValue(AnimationRate.None)		
		,PersistenceMode(PersistenceMode.Attribute)
		]
		public AnimationRate NavigationAnimation
		{
			get
			{
				// The stored rate is kept even when it is overridden: Firefox and Safari always
				// read None, though the saved setting is unchanged.
				AnimationRate animationRate = (AnimationRate)this.GetValue( NavigationAnimationId, AnimationRate.None );
				
				//If in Firefox or Safari don't allow animations - they'll cause flicker and other errors to appear.
				if ( this.Client.IsFirefox || this.Client.IsSafari )
					animationRate = AnimationRate.None;

				return animationRate;
			}
			set
			{
				this.SetValue(NavigationAnimationId, value);            
			}
		}
		#endregion // NavigationAnimation

		#region Section508

		/// <summary>
		/// A Sytem.Boolean Value indicating whether to render 508 compliant HTML.
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_Section508")          
		,LocalizedCategory("LC_Behavior")
		,DefaultValue(false)
		,PersistenceMode(PersistenceMode.Attribute)
		]
		public virtual bool Section508Compliant
		{
			get
			{
				return this.GetValue( Section508Id, DefaultSection508 );
			}
			set
			{
				this.SetValue( Section508Id, value );
			}
		}
		#endregion // Section508Compliant		

		#region EnableKeyboardNavigation

		/// <summary>
		/// Determines whether the view can be navigated with the keyboard.  Default is false.
		/// </summary>
		[
		  LocalizedDescription("LD_WebScheduleViewBase_P_EnableKeyboardNavigation")
		,DefaultValue(false)
		,PersistenceMode(PersistenceMode.Attribute)
		,LocalizedCategory("LC_Behavior")
		]
		public virtual bool EnableKeyboardNavigation
		{
			get
			{
				return this.GetValue( EnableKeyboardNavigationId, DefaultEnableKeyboardNavigation );
			}
			set
			{
				this.SetValue( EnableKeyboardNavigationId, value );
			}
		}
		#endregion // EnableKeyboardNavigation
		#endregion

		#region CultureInfo

		/// <summary>
		/// Gets or sets the cultureinfo that is used by this schedule
		/// </summary>
		[
		LocalizedCategory("LC_Appearance")			
		,LocalizedDescription("LD_WebScheduleViewBase_P_CultureInfo")
		,Editor( typeof(System.Drawing.Design.UITypeEditor), typeof(CultureInfoConverter) )
		]
		public CultureInfo CultureInfo
		{
			get
			{
				// The stored culture name is parsed only once after each change.
				// cultureInfoChanged stops a bad or empty name from being parsed again on every
				// read.
				if ( this.cultureInfo == null && this.cultureInfoChanged)
				{
					this.cultureInfoChanged = false;

					String ci = this.GetValue( CultureInfoId, DefaultCultureInfoName );
					this.cultureInfo = null;
					if ( ci.Length > 0 )
					{
						try
						{
							this.cultureInfo = new CultureInfo( ci );
						}
						catch( ArgumentException )
						{
						}
					}
				}
				return this.cultureInfo;
			}
			set
			{
				if ( value != null)
				{
					// Neutral cultures are rejected because they carry no date or time formats.
					if ( value.IsNeutralCulture )
						throw new ArgumentException(SR.GetString("LE_WebScheduleViewBase_NoNeutralCultureInfo"));

					// In design mode the invariant culture counts as not set, so it is never
					// persisted.
					if (this.IsDesignMode && value.EnglishName.StartsWith("Invariant"))
						value = null;
				}

				this.cultureInfoChanged = true;
				this.cultureInfo = value;

				string cultureInfoString = null;

				if ( value != null )
					cultureInfoString = value.Name;

				// Null removes the setting. Otherwise the culture's name, for example "de-DE", is
				// stored in state.
				this.SetValue(CultureInfoId, cultureInfoString);
			}
		}

		/// <summary>
		/// Used during Serialization to determine whether the property should be serialized at run-time.
		/// </summary>
		/// <returns></returns>
		[
		 EditorBrowsable(EditorBrowsableState.Never)
		]
		protected bool ShouldSerializeCultureInfo()
		{
			return this.GetValue( CultureInfoId, DefaultCultureInfoName ).Length > 0;
		}

		/// <summary>
		/// Used in design mode to reset all the properties on the CultureInfo.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ResetCultureInfo()
		{
			this.CultureInfo = null;
		}
		#endregion // CultureInfo

		#region Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )
		

		/// <summary>
		/// Returns the current culture info for display purposes at run-time.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )         		  
		,Browsable( false )
		]
		public CultureInfo CultureInfoResolved
		{
			get
			{
				// Resolution order: this view's culture, then the shared info's resolved culture,
				// then the current thread's culture.
				CultureInfo cultureFormat = this.CultureInfo;

				if (cultureFormat != null)
					return cultureFormat;
				else 
				{
					if (this.webScheduleInfo != null)
						return this.webScheduleInfo.CultureInfoResolved;
					else
						return Thread.CurrentThread.CurrentCulture;
				}
			}
		}
		
		/// <summary>
		/// Returns true if EnableAutoActivityDialog == true and webScheduleInfo.LoggedOnUserName == webScheduleInfo.ActiveResourceName
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)         		
		,Browsable( false )
		]
		public bool EnableAutoActivityDialogResolved
		{
			get
			{
				// Throws if no schedule info is linked. When the logged-on user is empty the
				// dialog is allowed; otherwise it must match the active resource.
				if ( false == this.EnableAutoActivityDialog )
					return false;
				if ( this.webScheduleInfo.LoggedOnUserName != null &&
					 this.webScheduleInfo.LoggedOnUserName.Length > 0 &&
					 this.webScheduleInfo.LoggedOnUserName != this.webScheduleInfo.ActiveResourceName )
					return false;

				return true;
			}
		}

		/// <summary>
		/// Called when a Sub object is found during ViewState deserialization.  The view returns the following sub-objects:
		/// NavigationButtonStyle
		/// AppointmentStyle
		/// SelectedAppointmentStyle
		/// PrevButtonImage
		/// NextButtonImage
		/// ReminderImage
		/// RecurrenceImage
		/// VarianceImage
		/// </summary>
		/// <param name="id">the name of the sub-object to match against and return</param>
		/// <returns>the sub-object or null if no match is found</returns>
		protected override System.Web.UI.IStateManager CreateSubObject(string id)
		{	
			// Each ID hands back the lazily created property object, so view state loads into the
			// same instance the properties return.
			if ( id == NavigationButtonStyleId )
				return this.NavigationButtonStyle;
			if ( id == AppointmentStyleId )
				return this.AppointmentStyle;
			if ( id == SelectedAppointmentStyleId )
				return this.SelectedAppointmentStyle;
			if ( id == PrevButtonImageId )
				return this.PrevButtonImage;
			if ( id == NextButtonImageId )
				return this.NextButtonImage;
			if ( id == ReminderImageId )
				return this.ReminderImage;
			if ( id == RecurrenceImageId )
				return this.RecurrenceImage;
			if ( id == VarianceImageId )
				return this.VarianceImage;
			return base.CreateSubObject(id);
		}
		#endregion // Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )
        
		#region Private Members

		/// <summary>
		/// Builds timePattern from the resolved culture and the requested display format, and sets
		/// timePatternToLower to match.
		/// </summary>
		internal void InitTimePattern( TimeDisplayFormat format )
		{ 
			// A Default format defers to the format of the shared WebScheduleInfo. Reading the
			// WebScheduleInfo property here throws outside design mode when none is assigned, so
			// the null test alone does not make this call safe to run early.
			if ( format == TimeDisplayFormat.Default && this.WebScheduleInfo != null )
				format = this.WebScheduleInfo.TimeDisplayFormat;

			CultureInfo cult = CultureInfoResolved;

			this.timePattern = cult.DateTimeFormat.ShortTimePattern;
			// Spaces are removed from the culture pattern, so "h:mm tt" becomes "h:mmtt". An empty
			// pattern falls back to the same compact 12-hour form.
			if ( this.timePattern == null || this.timePattern.Length < 1 )
				this.timePattern = "h:mmtt";
			else
				this.timePattern = this.timePattern.Replace( " ", "" );

			if ( format != TimeDisplayFormat.Default )
			{
				// Rewrites the pattern only when it disagrees with the requested format: the test
				// is true when the pattern has no "H" and 24-hour is wanted, or has an "H" and
				// 12-hour is wanted. A pattern that already matches is left untouched.
				if ( (this.timePattern.IndexOf("H") < 0) == (format == TimeDisplayFormat.Time24Hour) )
				{
					// To 24-hour: every "t" is stripped and "h" becomes "H", so "h:mmtt" becomes
					// "H:mm".
					if ( format == TimeDisplayFormat.Time24Hour)
						this.timePattern = this.timePattern.Replace("t","").Replace("h","H").Trim();
					else
					{
						// To 12-hour: "H" becomes "h", and "tt" is appended only when no
						// designator is present, so "HH:mm" becomes "hh:mmtt".
						this.timePattern = this.timePattern.Replace("H","h");
						if (this.timePattern.IndexOf("t") < 0)
							this.timePattern += "tt";
					}
				}
			}

			// Lower-casing of the rendered time applies only to 12-hour patterns, that is,
			// patterns without an "H".
			this.timePatternToLower = ( this.timePattern.IndexOf("H") < 0 );
		}
		#region WriteImage/ImagePath
		/// <summary>
		/// Renders the image for the given type. Returns false and writes nothing when no usable
		/// URL can be resolved.
		/// </summary>
		internal bool WriteImage( HtmlTextWriter html, ImageTypes type )
		{
			//Get com image
			Image img = null;
			switch ( type )
			{
				case ImageTypes.Reminder:
					img = this.ReminderImage;
					break;
				case ImageTypes.PrevButton:
					img = this.PrevButtonImage;
					break;
				case ImageTypes.NextButton:
					img = this.NextButtonImage;
					break;
				case ImageTypes.Recurrence:
					img = this.RecurrenceImage;
					break;
				case ImageTypes.Variance:
					img = this.VarianceImage;
					break;
			}

			//Do we already know the image path?
			string url = this.fixedImageNames == null ? null : this.fixedImageNames[ (int)type ];
			// img_bind is true only when the URL came from the per-request cache. Only a freshly
			// resolved URL is assigned to the image's Url below.
			bool img_bind = url != null;
			if ( url == null )
			{
				//Resolve image path
				url = this.ImagePath( img, type );

				// The cache exists only after SetupFixedImageNames has run in PreRender. Before
				// that, the path is resolved again on every call.
				if ( this.fixedImageNames != null )
					this.fixedImageNames[ (int)type ] = url;
			}

			//If null then no image path exists
			if ( url == null )
				return false;

			// In design mode the markup is rendered from a new Image that copies only the size and
			// alternate text, not the configured image.
			if ( this.IsDesignMode )
			{
				// don't want the html created to perform the minor layout
				// adjustments required to overcome WebUI browser idiosyncracies as
				// we are writing the image out manually below.
				Image tmpImage = new Image(); 
				tmpImage.Height = img.Height; 
				tmpImage.Width = img.Width; 
				tmpImage.AlternateText = img.AlternateText;
				
				img = tmpImage;
			}

			//Perform databinding on the image path
			if ( img_bind == false )
				img.Url = url;

			//Out to html
			img.Render( html );

			return true;
		}
		/// <summary>
		/// Resolves the image URL applying the rules of precedence for
		/// user image, default image, styled image (app styling), and resource image.
		/// </summary>
		/// <param name="img">User specified image</param>
		/// <param name="type">Kind of image to resolve</param>
		/// <returns>Url of image to use when rendering the image for the current configuration</returns>
		private string ImagePath( Image img, ImageTypes type ) 
		{
			//No image
			if ( img == null )
				return null;

			//Get the user specified image path
			string path = img.Url;

			//No user specific image, grab the styled or default image
			//in priority order
			if ( path == null || path.Length == 0 )
			{
				// An image with no URL of its own falls back to the built-in one: the bare file
				// name when app styling is on, otherwise the embedded resource name.
				switch ( type )
				{
					case ImageTypes.Reminder:
						path = DefaultReminderImageUrl;
						if ( WebAgent.EnableAppStylingResolved )
							path = DefaultReminderImageActualUrl;
						break;
					case ImageTypes.PrevButton:
						path = DefaultPrevButtonImageUrl;
						if ( WebAgent.EnableAppStylingResolved )
							path = DefaultPrevButtonImageActualUrl;
						break;
					case ImageTypes.NextButton:
						path = DefaultNextButtonImageUrl;
						if ( WebAgent.EnableAppStylingResolved )
							path = DefaultNextButtonImageActualUrl;
						break;
					case ImageTypes.Recurrence:
						path = DefaultRecurrenceImageUrl;
						if ( WebAgent.EnableAppStylingResolved )
							path = DefaultRecurrenceImageActualUrl;
						break;
					case ImageTypes.Variance:
						path = DefaultVarianceImageUrl;
						if ( WebAgent.EnableAppStylingResolved )
							path = DefaultVarianceImageActualUrl;
						break;
				}
			}

			//Sanity check
			int pathlen = path == null ? 0 : path.Length;
			// A path shorter than 3 characters counts as no image, so the brace test below always
			// sees at least "[x]".
			if ( pathlen < 3 )
				return null;

			//Brace syntax - resource name alias
			if ( path[ 0 ] == '[' && path[ pathlen - 1 ] == ']' )
			{
				//Convert from brace to resource name syntax
				path = string.Format( "{0}{1}",
					"Infragistics.WebUI.WebSchedule.Images.",
					path.Substring( 1, pathlen - 2 ) );
			}

			//If resource then resolve from WebScheduler bundled image
			if ( path.StartsWith( "Infragistics.WebUI.WebSchedule.Images." ) )
			{
				// Resource names are served through the page's web-resource handler. Without a
				// page the result is an empty string, not null, so WriteImage still renders.
				if(this.Page != null)
					return Shared.Util.ClientScript.GetWebResourceUrl(this.Page, 
						this.GetType(), 
						path);
				else
					return string.Empty;
			}

			//Map the image path to the users virtual mapping (e.g. ~/directory/image.gif)
			return this.WebAgent.ResolveImageUrl( path );
		}
		#endregion

		/// <summary>
		/// Adds an inline background-image style attribute for month and today headers, pointing at
		/// an embedded PNG.
		/// </summary>
		internal void WriteEmbeddedBackImage( HtmlTextWriter html, Style style, ImageCssTypes type )
		{
			// The embedded background is skipped whenever the style already supplies a background
			// image, a CSS class, a custom rule mentioning "background", or when there is no page.
			if ( style.BackgroundImage.Length > 0 ||
				 style.CssClass.Length > 0 ||
				 style.CustomRules.ToLower().IndexOf( "background" ) >= 0 ||
				 this.Page == null
				 
				 )
			 return;

			// A configured stylesheet takes over the header backgrounds, so no inline image is
			// written.
			if(this.StyleSheetFileName.Length > 0)
				return;

			string url = null;
			switch ( type )
			{
				case ImageCssTypes.MonthHeader:
					url = "Infragistics.WebUI.WebSchedule.Images.MonthHeaderCaption_bg.png";
					break;
				case ImageCssTypes.TodayHeader:
					url = "Infragistics.WebUI.WebSchedule.Images.TodayHeader_bg.png";
					break;
			}

			// Types other than the two header kinds get no background.
			if ( url == null )
				return;

			url = Shared.Util.ClientScript.GetWebResourceUrl( this.Page, this.GetType(), url );
			html.AddStyleAttribute("background-image", "url(" + url + ")");
		}


		#endregion

		#region Licensing Members

		Infragistics.WebUI.Shared.UltraLicense IUltraLicensedComponent.License
		{
			get
			{
				return this.license;
			}
		}

		/// <summary>
		/// Releases the license held by this view.
		/// </summary>
		public override void Dispose()
		{
			// deallocate the license object (if its instantiated) so the finalizer doesn't
			// raise an exception. 
			if (license != null)
			{
				// The license is released once and then nulled, so a second Dispose skips it.
				license.Dispose();
				license = null;
			}
			base.Dispose();
		}
		#endregion


		/// <summary>
		/// Only when app styling is off: links the view's stylesheet, preferring a compiled
		/// resource over a file path. The resource lookup is skipped in design mode.
		/// </summary>
		private void AddStyleLinkTag()
		{
			if (this.Page == null)
				return;

			if ( ! WebAgent.EnableAppStylingResolved )
			{
				String url = StyleSheetFileName;

				string resourceCssName = null;

				if (!this.IsDesignMode)
					resourceCssName = GetResourceCss( url );

				if(resourceCssName != null)
				{
					url = Shared.Util.ClientScript.GetWebResourceUrl(this.Page, this.GetControlType(), resourceCssName);
				}

				bool is_empty = url == null || url.Length == 0;
						

				// Resolve the CSS base url ourselves because if the the renderer
				// is currently using an app-stylesheet then the webSchedule is not
				// doing any theme work, yet if the renderer is using individual
				// css files then we must resolve it.
				if (resourceCssName==null && !is_empty)
				{
					// Paths starting with '.' are linked as given. Other paths have their
					// directory resolved through ResolveCSSDirectory.
					if ( url[0] != '.' )
					{
						// convert back slashes into forward slashes for consistency on all OSs
						if (url.IndexOf('\\') >= 0)
							url = url.Replace('\\','/');

						// extract the directory which is anything left to the last '/' inclusive
						string[] propertypathparts = url.Split('/');
						string propname = propertypathparts[propertypathparts.Length-1];
						// The directory is the path with the file name removed by Replace. If the
						// file name text also appears earlier in the path, that occurrence is
						// removed too.
						string dir = url.Replace(propname, "");

						// A file name of one character or less leaves the URL unresolved.
						if (propname.Length > 1)
						{
							// combine the resolved directory back with the file's name
							url = Infragistics.WebUI.Shared.Util.ClientScript.ResolveCSSDirectory(dir,this)+propname;
						}
					}
				}

				// An empty stylesheet name adds no link at all.
				if ( ! is_empty )
					WebAgent.AddCssLink( url, true);
			}
		}

		/// <summary>
		/// Used by StyleBase serialization to create sub-objects from the viewstate
		/// </summary>
		protected override void InitializeStyles()
		{
			// Styles are pre-initialized only in design mode without app styling. Reading each
			// style property creates and registers it on demand.
			if ( ! WebAgent.EnableAppStylingResolved && WebAgent.IsDesignMode)
			{
				InitializeStyle( AppointmentStyleId, this.AppointmentStyle );
				InitializeStyle( SelectedAppointmentStyleId, this.SelectedAppointmentStyle );
				InitializeStyle( NavigationButtonStyleId, this.NavigationButtonStyle );
			}
			base.InitializeStyles();

		}

		/// <summary>
		/// Get/set the compiled resource name for a css.  Otherwise returns the path where the css file(s) are located
		/// If the StyleSetPath returns null or empty the control will not include any stylesheets and 
		/// will look for any classnames defined in any stylesheets included in the page.
		/// </summary>
		[LocalizedDescription("LD_StyleSetPath")]
		[LocalizedCategory("LC_AppStyling")]
		public override string StyleSetPath
		{
			get
			{
				// With app styling the base path applies. Otherwise the stored value is used,
				// falling back to the default stylesheet file name.
				if ( WebAgent.EnableAppStylingResolved )
					return base.StyleSetPath;
				return GetValue("StyleSetPath", defaultStyleSheetFileName );
			}
			set
			{
				base.StyleSetPath = value;
			}
		}

		protected override void LoadViewState( object savedState )
		{
			// The ID is read before the view state loads so a changed ID can be detected
			// afterwards.
			string oldId = this.WebScheduleInfoID;

			base.LoadViewState( savedState );
	
			// Assigning the ID to itself runs its setter, which clears the old info and looks up
			// the new one.
			if ( oldId != this.WebScheduleInfoID )
				this.WebScheduleInfoID = this.WebScheduleInfoID;
		}

		internal event WebScheduleInfoConnectedEventHandler WebScheduleInfoConnected
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.onWebScheduleInfoConnected += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.onWebScheduleInfoConnected -= value;
			}
		}
		private WebScheduleInfoConnectedEventHandler onWebScheduleInfoConnected;

	}

}
