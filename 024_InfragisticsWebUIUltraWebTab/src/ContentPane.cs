#region Using directives
using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing;
using Infragistics.WebUI.Shared ;
using System.Web.UI.HtmlControls;
using System.ComponentModel.Design;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Security.Permissions;
#endregion
namespace Infragistics.WebUI.UltraWebTab
{
	/// <summary>
	/// Represents the screen area occupied by the contents (displayed beneath the tab row) of a <see cref="UltraWebTab"/> object.
	/// </summary>
	[ParseChildren(false)] 
	// Using attribute ToolboxItem(false) instead of the toolbox items file.
	//
	[ToolboxItem(false)]
	[PersistChildren(false)]
	public class ContentPane : System.Web.UI.Control, INamingContainer
	{
		/// <summary>
		/// While a tab is attached, most properties read and write that tab instead of the fields
		/// below. The fields only hold the values while the pane is detached.
		/// </summary>
		internal Tab				owner;

		internal const OverflowType DefOverflowType = OverflowType.Visible;

		
		#region REGION : Serialized
		BorderStyle				borderStyle = BorderStyle.NotSet;
		OverflowType			scrollable = OverflowType.Visible;
		bool					enableRelativeLayout = false;
		string					targetUrl			= string.Empty;
		string					userControlUrl		= string.Empty;
		Color					borderColor			= Color.Empty;
		Unit					borderWidth			= Unit.Empty;
		string					frameTitle			= string.Empty;
		

		// --- Methods -------

		/// <summary>
		/// Constructor
		/// </summary>
		public ContentPane() : base()
		{
		}

		/// <summary>
		/// Order matters. The previous owner's values are first copied into the fields, then the
		/// new owner is stored. Unless the new owner is null or init is true, the fields are then
		/// pushed onto it. Passing init keeps the new tab's own values.
		/// </summary>
		internal void SetOwner(Tab owner, bool init)
		{
			if (this.owner != null)
			{
				this.targetUrl			= this.owner.TargetUrl;
				this.userControlUrl		= this.owner.UserControlUrl;
				this.borderColor		= this.owner.BorderColor;
				this.borderStyle		= this.owner.BorderStyle;
				this.borderWidth		= this.owner.BorderWidth;
				this.scrollable			= this.owner.Scrollable;
				// Gave frametitle equivalent to the frametitle of the web tab.
				// 
				this.frameTitle			= this.owner.FrameTitle;
				this.enableRelativeLayout = this.owner.EnableRelativeLayout;

				// base.ID is written here because the ID setter would write back to the previous
				// owner.
				base.ID = this.owner.ID;
			}
			this.owner = owner;
			if (owner == null || init)
				return;
			
			owner.TargetUrl			= this.targetUrl;
			owner.UserControlUrl	= this.userControlUrl;
			owner.BorderColor		= this.borderColor;
			owner.BorderStyle		= this.borderStyle;
			owner.BorderWidth		= this.borderWidth;
			owner.Scrollable		= this.scrollable;
			// Gave frametitle equivalent to the frametitle of the web tab.
			// 
			owner.FrameTitle		= this.frameTitle;
			owner.EnableRelativeLayout = this.enableRelativeLayout;
			// This is the ID taken from the previous owner, or the one set while detached.
			owner.ID				= base.ID;
		}

		


		#endregion REGION : Serialized

		// --- Properties ----

		#region General

		/// <summary>
		/// Gets or sets the unique identifier for the ContentPane.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The unique identifier distinguishes the ContentPane from all the other objects in its tab row.
		/// </p>
		/// </remarks>
		[DefaultValue("")]
		public override string ID
		{
			get
			{
				// The owner's ID takes precedence. The setter still updates base.ID, so the value
				// survives when SetOwner moves to another tab.
				if (owner != null) return owner.ID;
				return base.ID;
			}
			set
			{
				base.ID = value;
				if (owner != null) owner.ID = value;
			}
		}

		/// <summary>
		/// Reads and writes the control's own ID without going through the owning tab.
		/// </summary>
		internal string BaseID
		{
			get { return base.ID; }
			set { base.ID = value; }
		}

		#endregion // General

		
		#region Appearance

		/// <summary>
		/// Gets or sets the URL of the page displayed in the content pane for the associated Tab.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The URL can be an absolute URL or a URL relative to the Web page that contains the control. If the URL is absolute, it must refer to a document in the same application that contains the <see cref="UltraWebTab"/>. For example, if you have an application located at "http://MyServer/MyApp", TargetURL can refer to "http://MyServer/MyApp/Default.html" or "/MyApp/Default.html", but not to "http://MyServer/AnotherApp/Default.html".
		/// </p>
		/// <p class="body">
		/// If AutoPostBack="True", you can load the target URL into the content pane without reloading the UltraWebTab. When you click a tab, the data in the tab is posted back to the server via JavaScript that uses the XmlHttp object's Load method. When the content has loaded, a custom event triggers code that moves the content into the tab's content pane.
		/// </p>
		/// </remarks>
		[ DefaultValue("") ]
		[ LocalizedDescription("LD_ContentPane_P_TargetUrl") ]
		public string TargetUrl
		{
			get 
			{ 
				if (owner != null) return owner.TargetUrl;
				return targetUrl;
			}
			set 
			{ 
				// The owner receives the value as given; only the local copy is passed through
				// String0.
				if (owner != null) owner.TargetUrl = value;
				targetUrl = StyleHelper.String0(value);
			}
		}

		/// <summary>
		/// Gets or sets the URL of a user control to associate with the content pane.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The URL can be an absolute URL or a URL relative to the Web page that contains the control. If the URL is absolute, it must refer to a document in the Web application containing the UltraWebTab stand-alone control. For example, if you have an application located at "http://MyServer/MyApp", TargetURL can refer to "http://MyServer/MyApp/Default.html" or simply to "/MyApp/Default.html", but not to "http://MyServer/AnotherApp/Default.html".
		/// </p>
		/// </remarks>
		[ LocalizedDescription("LD_ContentPane_P_UserControlUrl") ]
		[ DefaultValue("") ]
		
		public string UserControlUrl
		{
			get 
			{ 
				if (owner != null) return owner.UserControlUrl;
				return userControlUrl;
			}
			set 
			{ 
				if (owner != null) owner.UserControlUrl = value;
				userControlUrl = StyleHelper.String0(value);
			}
		}

		/// <summary>
		/// Returns the instance of the <b>UserControl</b> class that represents the user control associated with the selected tab.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The return value is a <b>UserControl</b> object. The <see cref="UserControlUrl"/> property specifies the URL of the user control.
		/// </p>
		/// <p class="body">
		/// Once you have created an instance of a user control, you can use regular .NET code to access properties of the user control. For general information about creating user controls, see 
		/// "Creating User Controls" in the Community Samples help file provided with NetAdvantage for ASP.NET.
		/// </p>
		/// </remarks>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public UserControl UserControl
		{
			get 
			{ 
				// Child controls are built on demand, so the tab's owner builds them before the
				// search. The first UserControl child is returned, or null if there is none.
				if (owner != null && owner.owner != null)
					owner.owner.EnsureChildren();

				if (this.HasControls())
					foreach (Control control in this.Controls)
						if (control is UserControl)
							return (UserControl)control;
				return null; 
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the control is displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property has no effect on content panes. Setting this property to <b>False</b> does not hide the content pane.
		/// </p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override bool Visible 
		{
			get { return base.Visible; }
			set 
			{
				base.Visible = value; 
			}
		}
		
		/// <summary>
		/// Gets or sets the border color of the content pane.
		/// </summary>
		[ DefaultValue( typeof(Color), "" ) ]
		[ LocalizedDescription("LD_ContentPane_P_BorderColor") ]
		public Color BorderColor
		{
			get 
			{ 
				if (owner != null) return owner.BorderColor;
				return borderColor;
			}
			set 
			{ 
				if (owner != null) owner.BorderColor = value;
				borderColor = value; 
			}
		}

		/// <summary>
		/// Gets or sets the width of the border around the content pane.
		/// </summary>
		[ DefaultValue( typeof( Unit ), "" ) ]
		[ LocalizedDescription("LD_ContentPane_P_BorderWidth") ]
		public Unit BorderWidth
		{
			get 
			{ 
				if (owner != null) return owner.BorderWidth;
				return borderWidth;
			}
			set 
			{ 
				if (owner != null) owner.BorderWidth = value;
				borderWidth = value; 
			}
		}

		/// <summary>
		/// Gets or sets the border style of the content pane.
		/// </summary>
		[ DefaultValue( BorderStyle.NotSet ) ]
		[ LocalizedDescription("LD_ContentPane_P_BorderStyle") ]
		public BorderStyle BorderStyle
		{
			get 
			{ 
				if (owner != null) return owner.BorderStyle;
				return borderStyle;
			}
			set 
			{ 
				if (owner != null) owner.BorderStyle = value;
				borderStyle = value; 
			}
		}

		/// <summary>
		/// Gets or sets a value that indicate how scrollbars are displayed.
		/// </summary>
		[ LocalizedDescription("LD_ContentPane_P_Scrollable") ]
		[ DefaultValue(OverflowType.Visible)]
		public OverflowType Scrollable
		{
			get 
			{ 
				if (owner != null) return owner.Scrollable;
				return scrollable;
			}
			set 
			{
				if (owner != null) owner.Scrollable = value;
				scrollable = value; 
			}
		}


		/// <summary>
		/// Returns the title of the content frame. This property is intended for use with screen readers and other accessibility devices. Applies to IE5.5 and up.
		/// </summary>
		[ DefaultValue("") ]
		[ LocalizedDescription("LD_ContentPane_P_FrameTitle") ]
		public string FrameTitle
		{
			get 
			{ 
				if (owner != null) return owner.FrameTitle;
				return frameTitle;
			}
			set 
			{ 
				if (owner != null) owner.FrameTitle = value;
				frameTitle = StyleHelper.String0(value);
			}
		}

		/// <summary>
		/// Returns or sets a value that determines whether an internal content frame will use a table or divs for its
		/// layout.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// You can use this property to fine tune how the internal content frames within the overall <b>UltraWebTab</b> control are laid out. The internal frames can either be 
		/// laid out in a traditional unrelative layout that uses table cells to layout tabs or a relative layout that relies on the browsers layout system and div input elements.
		/// </p>
		/// <p class="body"><b>Note: </b>You should exercise caution when mixing relatively laid out tabs with tabs using a table layout within the same <b>UltraWebTab</b>.</p>
		/// <p class="body">
		/// Enabling relative layouts for content panes will typically increase the size of the client-rendered components and may also be implicated in visual artifacts such as z-index rendering in certain instances.
		/// Relatively laid out nested tabs will also see an increase in size of the client-rendered components.
		/// In order to execute properly <b>UltraWebTab</b> must be in standards compliant mode <i>and</i> the console must be in W3C DOM mode (not Microsoft mode).
		/// </p>
		/// </remarks>
		[ LocalizedDescription("LD_ContentPane_P_EnableRelativeLayout") ]
		[ DefaultValue(false)]
		public bool EnableRelativeLayout
		{
			get 
			{ 
				if (owner != null) return owner.EnableRelativeLayout;
				return enableRelativeLayout;
			}
			set 
			{
				if (owner != null) owner.EnableRelativeLayout = value;
				enableRelativeLayout = value; 
			}
		}

		#endregion // Appearance

		#region Behavior

		/// <summary>
		/// Returns true if the tab was retrieved through an async postback; otherwise returns false.
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns <b>True</b> if the tab was retrieved through an async postback; otherwise, returns <b>False</b>.</p>
		/// </remarks>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool IsAsyncPostBack 
		{
			get
			{
				// A detached pane, or a tab without an owner, is never reported as an async
				// postback.
				if (owner == null || owner.owner == null)
					return false;
				return owner.owner.IsCallBackTab(owner);
			}
		}

		#endregion // Behavior


		#region Implementation

		/// <summary>
		/// Gets a collection of user interface children.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public System.Web.UI.ControlCollection Children { get { return base.Controls; } }

		/// <summary>
		/// Gets a collection of the ContentPane's child server controls.
		/// </summary>
		/// <returns>A ControlCollection containing the child controls of the ContentPane object.</returns>
		public override System.Web.UI.ControlCollection Controls
		{
			get 
			{ 
				// Reading Controls has side effects. With allowAutoAdd on, the pane adds itself to
				// the owning control. Otherwise, at run time with neither a content template nor a
				// user control URL, it makes that control build its children first.
				if (owner == null || owner.owner == null) return base.Controls;

				if (owner.owner.allowAutoAdd)
				{
					if (!owner.owner.Controls.Contains(this))
					{
						try
						{
							// An HttpException from this add is ignored. The Contains check still
							// fails afterwards, so the next access to Controls tries again.
							owner.owner.Controls.Add(this);
						}
						catch(HttpException){}
					}
				}
				else if (!owner.owner.IsDesign && owner.ContentTemplate == null && UserControlUrl.Length == 0)
					owner.owner.EnsureChildren( );
				
				return base.Controls; 
			}
		}

		/// <summary>
		/// Determines whether the server control contains child controls.
		/// </summary>
		/// <returns>true if the control contains child controls; otherwise, false.</returns>
		public override bool HasControls()
		{
			// Uses base.Controls directly to avoid the side effects of the Controls override.
			int count = base.HasControls() ? base.Controls.Count : 0;
			// A single literal whose characters are all at or below a space counts as empty, so
			// line breaks and indentation between tags do not make the pane look filled. When the
			// tab has a content template, such a literal still counts as content.
			if (count == 1) {
                if (owner == null || owner.ContentTemplate == null) {
                    LiteralControl l = base.Controls[0] as LiteralControl;
                    if (l != null) {
                        string s = l.Text;
                        int z = s.Length;
                        while ( z-- > 0) {
                            if (s[z] > ' ') return true;
                        }
                        return false;
                    }
                }
            }
			return count > 0;
		}

		/// <summary>
		/// Converts the value of this instance to a string.
		/// </summary>
		/// <returns>Returns the converted string value.</returns>
		public override string ToString() 
		{ 
			// HasData returns null when nothing is set, an empty string when only border,
			// scrolling or child settings are present, and otherwise the URL to display.
			string s = HasData();
			if (s == null)
				return "";
			if (s.Length > 0)
				return s;
			return SR.GetString( (base.Controls.Count > 0) ? "UltraWebTab_ContentPane_HasControls" : "UltraWebTab_HasData" );
		}

		
		internal string HasData()
		{
			string s = TargetUrl;
			if ( StyleHelper.String0( s ).Length > 0 )
				return s;
			s = UserControlUrl;
			// A user control URL of four characters or fewer is not reported here.
			if ( StyleHelper.String0( s ).Length > 4 )
				return s;
			// Any non-default border, scrolling value or child control counts as data even when no
			// URL is set.
			if ( ! BorderColor.IsEmpty
			|| ! BorderWidth.IsEmpty
			|| BorderStyle != BorderStyle.NotSet
			|| Scrollable != OverflowType.Visible
			|| base.Controls.Count != 0 )
				return string.Empty;
			return null;
		}

		
		
		internal void TrackState()
		{
			// Guarded so repeated calls do nothing once tracking has started.
			if ( ! IsTrackingViewState )
				TrackViewState();
		}
		/// <summary>
		/// These wrappers let internal callers reach the protected view state members of Control.
		/// </summary>
		internal void LoadState(object savedState)
		{
			LoadViewState(savedState);
		}
		internal object SaveState()
		{
			return SaveViewState();
		}

		#endregion // Implementation
	}
}
