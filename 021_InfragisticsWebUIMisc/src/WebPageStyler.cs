/*
 * Holds page-level app styling settings (style set name, style set path and an enable flag) in
 * view state and passes the styling work to a lazily created WebAgent. During OnInit it lets the
 * agent handle app styling, registers itself as the page control and asks the agent to refresh
 * design-time controls on the page. Each property setter that stores a setting triggers the same
 * refresh. Render writes nothing at run time and emits placeholder HTML only in design mode. Most
 * inherited appearance properties read back fixed values, and the IProvideAppStyling members
 * either forward to the agent or do nothing.
 */
#region Using directives

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI;
using Infragistics.WebUI.Design;

#endregion // Using directives

namespace Infragistics.WebUI.Misc
{
	#region WebPageStyler
	/// <summary>
	/// The WebPageStyler control is a design time control for applying styles to the page through CSS properties.
	/// </summary>
	[ ToolboxData( "<{0}:WebPageStyler runat=\"server\"></{0}:WebPageStyler>" )]
	[ DefaultProperty( "EnableAppStyling" ) ]
	[ LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider)) ]
	[ Infragistics.WebUI.Shared.UltraLicense( "WebPageStyler" ) ]
	[ ToolboxBitmap(typeof(WebPageStyler), "WebPage.WebPage.bmp") ]
	[NonVisualControl(true)]
	public class WebPageStyler : System.Web.UI.WebControls.WebControl, IProvideAppStyling, IUltraLicensedComponent
	{

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WebPageStyler"/> class.
		/// </summary>
		public WebPageStyler()
		{
			// The license is validated as soon as the control is constructed and kept for
			// IUltraLicensedComponent.License; the "as" cast leaves the field null if the returned
			// license is not an UltraLicense.
			this.license = LicenseManager.Validate( typeof( WebPageStyler ), this ) as UltraLicense;
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region OnInit
		protected override void OnInit(EventArgs e)
		{
			base.OnInit( e );

			// Going through the WebAgent property creates the agent on first use, so after OnInit
			// the agent field is set, which the null checks in Render and ResolveImageUrl rely on.
			this.WebAgent.HandleAppStylingOnInit( this );

			this.WebAgent.RegisterPageControl( this );

			RefreshPage();
		}

		/// <summary>
		/// Shared by OnInit and the property setters; it hands the agent the containing Page rather
		/// than this control, so a change here refreshes the design-time controls across the whole
		/// page.
		/// </summary>
		private void RefreshPage()
		{
			this.WebAgent.RefreshDesignTimeControls( this.Page );
		}
		#endregion //OnInit

		#region Render
		protected override void Render(HtmlTextWriter output)
		{
			// base.Render is never called, so outside design mode, or before any agent exists, the
			// control writes no markup at all.
			if (this.agent != null &&
				this.agent.IsDesignMode)
			{
				if (this.htmlDesigner == null)
				{
					// Built once and cached in htmlDesigner, so later design-time renders reuse
					// the same renderer with the embedded image, the two pixel values and the
					// control's inline CSS style.
					this.htmlDesigner = new NonVisualDesignTimeRenderer(
						"Infragistics.WebUI.Misc.WebPage.img.appStylingPage.jpg",
						this,
						Unit.Pixel( 46 ),
						Unit.Pixel( 10 ),
						Attributes.CssStyle );
				}

				string designtimeHtml = this.htmlDesigner.GetDesignTimeHtml();

				output.Write( designtimeHtml );
			}
		}
		#endregion //Render
		#endregion //Base Class Overrides

		#region Properties

		#region Infragistics Standard Properties

		#region Not Browsable Properties

		#region AccessKey

        /// <summary>
        /// Only the getter is overridden, so assignments still reach the base setter but reads
        /// always return the fixed value; the hidden properties below follow the same pattern.
        /// </summary>
        [Browsable( false ), EditorBrowsable(EditorBrowsableState.Never)]
		public override string AccessKey
		{
			get
			{
				return string.Empty;
			}
		}
		#endregion //AccessKey

		#region TabIndex
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override short TabIndex
		{
			get
			{
				// -1 is returned whatever TabIndex was assigned.
				return -1;
			}
		}
		#endregion //TabIndex

		#region Height
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override Unit Height
		{
			get
			{
				return Unit.Empty;
			}
		}
		#endregion //Height

		#region Width
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override Unit Width
		{
			get
			{
				return Unit.Empty;
			}
		}
		#endregion //Width

		#region Enabled
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override bool Enabled
		{
			get
			{
				return true;
			}
		}
		#endregion //Enabled

		#region Visible
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override bool Visible
		{
			get
			{
				return true;
			}
		}
		#endregion //Visible

		#region BorderStyle
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override BorderStyle BorderStyle
		{
			get
			{
				return BorderStyle.NotSet;
			}
		}
		#endregion //BorderStyle

		#region BorderColor
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override Color BorderColor
		{
			get
			{
				return Color.Empty;
			}
		}
		#endregion //BorderColor

		#region BorderWidth
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override Unit BorderWidth
		{
			get
			{
				return Unit.Empty;
			}
		}
		#endregion //BorderWidth

		#region BackColor
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override Color BackColor
		{
			get
			{
				return Color.Empty;
			}
		}
		#endregion //BackColor

		#region ForeColor
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override Color ForeColor
		{
			get
			{
				return Color.Empty;
			}
		}
		#endregion //ForeColor

		#region CSSCLASS
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override string CssClass
		{
			get
			{
				return string.Empty;
			}
		}
		#endregion CSSCLASS

		#region Font
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override System.Web.UI.WebControls.FontInfo Font
		{
			get
			{
				// Unlike the other hidden properties, Font delegates to the base, so font settings
				// still read back as stored.
				return base.Font;
			}
		}
		#endregion //Font

		#region ToolTip
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Never) ]
		public override string ToolTip
		{
			get
			{
				return string.Empty;
			}
		}
		#endregion //ToolTip

		#region About
		[ LocalizedDescription("LD_Control_P_About"),
		  LocalizedCategory("LC_Design"),
		  Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		  EditorBrowsable(EditorBrowsableState.Never),
		  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		  DesignOnly(true),
		  ParenthesizePropertyName(true) ]
		public object About
		{
			get
			{
				// Always null; the attributes make it design-only and keep it out of
				// serialization, so it exists only as the hook for the editor named above.
				return null;
			}
		}
		#endregion //About

		#endregion Not Browsable Properties

		#region StyleSetName
		/// <summary>
		/// Gets or sets the name of the style set used to apply app styling to the page.
		/// </summary>
		[ LocalizedDescription("LD_StyleSetName") ]
		[ LocalizedCategory("LC_AppStyling") ]
		[ Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]
		public string StyleSetName
		{
			get
			{
				// The view state key is "StyleName", not the property name; a missing or
				// non-string entry reads as an empty string.
				object styleName = this.ViewState[ "StyleName" ];
				return styleName is string ? (string)styleName : String.Empty;
			}
			set
			{
				// The comparison runs against the getter, so assigning an empty string when
				// nothing is stored is treated as unchanged and causes no write or refresh.
				if ( this.StyleSetName == value ) return;
				
				this.ViewState[ "StyleName" ] = value;

				RefreshPage();
			}
		}
		#endregion StyleSetName
		
		#region EnableAppStyling
		/// <summary>
		/// Gets or sets a value indicating whether app styling through CSS is applied to the page.
		/// </summary>
		[ LocalizedDescription("LD_EnableAppStyling") ]
		[ LocalizedCategory("LC_AppStyling") ]
		[ DefaultValue ( typeof ( DefaultableBoolean ), "NotSet" ) ]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				object enable = this.ViewState[ "EnableAppStyling" ];
				// An absent entry yields NotSet, which matches the DefaultValue attribute; a
				// stored value is unboxed directly.
				return enable != null ? (DefaultableBoolean)enable : DefaultableBoolean.NotSet;
			}
			set
			{
				// There is no equality check here, so every assignment refreshes the page, even
				// when the value is unchanged.
				this.ViewState[ "EnableAppStyling" ] = value;

				RefreshPage();
			}
		}
		#endregion EnableAppStyling
		
		#region StyleSetPath
		/// <summary>
		/// The root URL of the current style set used to apply app styling to the page.
		/// </summary>
		[ LocalizedDescription("LD_StyleSetPath") ]
		[ LocalizedCategory("LC_AppStyling") ]
		[ DefaultValue ( "" ) ]
		public string StyleSetPath
		{
			get
			{
				object styleSetPath = this.ViewState[ "StyleSetPath" ];
				// As with StyleSetName, a missing or non-string entry reads as an empty string.
				return styleSetPath is string ? (string)styleSetPath : String.Empty;
			}
			set
			{
				if ( this.StyleSetPath == value ) return;

				this.ViewState[ "StyleSetPath" ] = value;

				RefreshPage();
			}
		}
		#endregion StyleSetPath

		#region IProvideAppStyling Properties Private Implemenation

		#region StyleSheetFileName

		string IProvideAppStyling.StyleSheetFileName
		{
			get
			{
				// Read through the WebAgent property, so the agent is created if needed; the
				// setter below discards its value.
				return this.WebAgent.StyleInfo.CssFileName;
			}
			set
			{
			}

		}

		#endregion StyleSheetFileName

		#region ParsedStyles
		
		ParsedStyleCollection IProvideAppStyling.ParsedStyles
		{
			get
			{
				// Stores whatever the caller assigns; this class never fills or reads the
				// collection itself.
				return this.parsedStyles;
			}
			set
			{
				this.parsedStyles = value;
			}
		}

		#endregion ParsedStyles

		#region StylePrefix

		string IProvideAppStyling.StylePrefix
		{
			get
			{
				// The page styler uses no style prefix, and assigned values are discarded.
				return string.Empty;
			}
			set
			{
			}
		}

		#endregion StylePrefix
	
		#endregion IProvideAppStyling Properties Private Implemenation

		#endregion Infragistics Standard Properties


		#endregion Properties

		#region Implemenation of IProvideAppStyling and Supporting Members

		#region DesignRefresh
		/// <summary>
		/// Called when app styling settings are refreshed in the designer.
		/// </summary>
		void IProvideAppStyling.DesignRefresh( bool enableAppStyling, string styleSetName, string styleSetPath )
		{
			// Uses the agent field directly rather than the WebAgent property, so it expects the
			// agent to exist already, as it does after OnInit.
			this.agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}
		#endregion DesignRefresh

		#region ResolveImageUrl
		
		string IProvideAppStyling.ResolveImageUrl( string url )
		{
			// Without an agent, the URL is returned unchanged.
			if ( this.agent != null )
				return this.agent.ResolveImageUrl(url);

			return url;
		}

		#endregion ResolveImageUrl

		#region IProvideAppStyling.StyleSetPathResolved
		string IProvideAppStyling.StyleSetPathResolved
		{
			get
			{
				return this.WebAgent.StyleSetPathResolved;
			}
		}

		#endregion IProvideAppStyling.StyleSetPathResolved
		
		#region IProvideAppStyling.InitializeStyles
		void IProvideAppStyling.InitializeStyles()
		{
			// Nothing to initialize; the interface requires the member.
			return;
		}
		#endregion IProvideAppStyling.InitializeStyles

		#region IProvideAppStyling.ImageDirectory

		string IProvideAppStyling.ImageDirectory
		{
			get
			{
				// Always null, and the setter discards assigned values.
				return null;
			}

			set
			{
			}
		}
		#endregion IProvideAppStyling.ImageDirectory

		#region WebAgent
		protected internal WebAgent WebAgent
		{
			get
			{
				// Created lazily and bound to this control; the single instance is then reused by
				// every member that needs the agent.
				if ( this.agent == null )
					this.agent = new WebAgent( this );

				return this.agent;
			}
		}
		#endregion WebAgent

		#endregion Implemenation of IProvideAppStyling and Supporting Members

		#region Implemenation of IUltraLicensedComponent and Support Memebers
		
		UltraLicense IUltraLicensedComponent.License
		{
			get
			{
				return this.license;
			}
		}

		#endregion Implemenation of IUltraLicensedComponent and Support Memebers

		#region Member Variables

		/// <summary>
		/// Design-time renderer, created on the first design-mode Render.
		/// </summary>
		private IProvideDesignTimeHtml htmlDesigner;

		private UltraLicense license;
		/// <summary>
		/// Stays null until the WebAgent property is first read, normally in OnInit.
		/// </summary>
		private WebAgent agent;
		private ParsedStyleCollection parsedStyles;
		#endregion //Member Variables
	}
	#endregion //WebPageStyler
}
