/*
 * Holds the paging settings of a grid layout and turns them into pager HTML. Most settings live in
 * ViewState with hard-coded defaults. The pager style, combo style and custom labels are kept in
 * fields, and SaveViewState stores them as a four-slot array that LoadViewState expects back.
 * RenderPager writes the pager row for the DHTML renderer and calls RenderPagerLabels, which
 * builds the markup for the chosen StyleMode and then substitutes it and other values into the
 * tokens of Pattern. RenderPagerDnLvl does the same for the down-level renderer, using server
 * postback links. The layout reference lo must be set, through Lo or RenderPager, before
 * PagerStyleMerged, RenderPrev, RenderNext or RenderLink run, because they read the grid, client
 * name and styling participant from it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Design; 
using System.Resources;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Pager object with all associated settings
	/// </summary>
	public class Pager : WebComponentBase
	{
		/// <summary>
		/// Created lazily by PagerStyle; while it is null, HasStyle is false and SaveViewState,
		/// TrackViewState and the backup methods skip the pager style.
		/// </summary>
		internal GridItemStyle pagerStyle;
		/// <summary>
		/// Created lazily by ComboStyle; while it is null, HasComboStyle is false and the combo
		/// style is neither saved nor tracked.
		/// </summary>
		internal GridItemStyle pagerComboStyle;

		/// <summary>
		/// Constructs a new pager object
		/// </summary>
		public Pager()
		{					
			// The localized Next and Prev texts are written to ViewState only when they differ
			// from the constants, so with unlocalized resources the properties stay unset and
			// still read the constant defaults.
			string nextLabel = SR.GetString( "IV_Pager_P_Next" );
			if ( nextLabel != Pager.nextText )
			{
				this.NextText = nextLabel;
			}

			string prevLabel = SR.GetString( "IV_Pager_P_Prev" );
			if ( prevLabel != Pager.prevText )
			{
				this.PrevText = prevLabel;
			}		
		}

		/// <summary>
		/// Cached result of PagerStyleMerged: it is built on the first read and kept until the
		/// setter replaces it, so later changes to PagerStyle or the frame style are not picked up
		/// until it is set to null.
		/// </summary>
		private GridItemStyle pagerStyleMerged;
		/// <summary>
		/// Any enumerable of page labels. Only a sequence made entirely of strings survives
		/// SaveViewState, and after LoadViewState the field holds an ArrayList.
		/// </summary>
		private IEnumerable customLabels;
		/// <summary>
		/// Owning layout. The Lo setter or RenderPager sets it, and every rendering method reads
		/// the grid, client name and app-styling participant through it.
		/// </summary>
		private UltraGridLayout lo;
		
		/// <summary>
		/// Returns the PagerStyle object of the Pager
		/// </summary>		
		[LocalizedDescription("LD_Pager_P_Style")]
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete( "Use the PagerStyle property instead." )] 
		public virtual GridItemStyle Style
		{
			get
			{
				// Reading this obsolete property creates the pager style through PagerStyle, just
				// as reading PagerStyle itself does.
				return this.PagerStyle;
			}
		}

		/// <summary>
		/// Returns the PagerStyle object of the Pager
		/// </summary>		
		[LocalizedDescription("LD_Pager_P_Style")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public virtual GridItemStyle PagerStyle
		{
			get
			{
				// The style is made on first access and gets the pager's current
				// IsTrackingViewState. If a layout is already known, the style is also
				// pre-registered with the app-styling participant under the PagerArea role.
				if ( this.pagerStyle == null )
				{
					this.pagerStyle = new GridItemStyle( this.IsTrackingViewState );

					// While lo is still null, registration waits for the Lo setter, which
					// registers any style that has settings once a layout arrives.
					if ( this.lo != null )
						this.lo.AppStylingParticipant.PreRegisterStyle( this.pagerStyle, null, GridStyleRole.PagerArea, 75 );
				}
				return this.pagerStyle;
			}
		}

		/// <summary>
		/// Returns the ComboStyle object of the Pager
		/// </summary>
		[LocalizedDescription("LD_Pager_P_ComboStyle")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public virtual GridItemStyle ComboStyle
		{
			get
			{
				// Same lazy pattern as PagerStyle, but registered under the DropDown role, which
				// the combo box rendering uses for its class name.
				if ( this.pagerComboStyle == null )
				{
					this.pagerComboStyle = new GridItemStyle( this.IsTrackingViewState );
					if ( this.lo != null )
						this.lo.AppStylingParticipant.PreRegisterStyle( this.pagerComboStyle, null, GridStyleRole.DropDown, 350 );
				}
				return this.pagerComboStyle;
			}
		}

		///<summary>
		/// True if this objects contain property settings that differ from the default ComboStyle.
		///</summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public virtual bool HasComboStyle
		{
			get
			{
				// False both when the combo style was never created and when it exists but reports
				// no settings, so merely reading ComboStyle does not make this true.
				return this.pagerComboStyle != null && ! this.pagerComboStyle.IsEmpty();
			}
		}

		///<summary>
		/// returns the merged pagerstyle.
		///</summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		internal GridItemStyle PagerStyleMerged
		{
			get
			{
				// Builds a fresh style. The pager's own settings are copied only when HasStyle is
				// true. Then, when the layout merges styles, the listed CSS properties
				// (background, font, color, cursor, alignment, white-space and text-overflow) are
				// merged in from the frame style. Because lo is used without a check, the layout
				// must be set before this is read.
				if ( this.pagerStyleMerged == null )
				{
					this.pagerStyleMerged = new GridItemStyle();
					if ( this.HasStyle )
					this.pagerStyleMerged.CopyFrom( this.PagerStyle );
					if ( this.lo.MergeStyles )
					this.pagerStyleMerged.MergeWith( this.lo.FrameStyle, "background;font;color;cursor;text-align;vertical-align;white-space;text-overflow" );
				}
				return this.pagerStyleMerged;
			}
			set
			{
				this.pagerStyleMerged = value;
			}
		}
		
		///<summary>
		/// Enables page support
		///</summary>		
		[LocalizedDescription("LD_Pager_P_PageSize")]
		[DefaultValue(8)]
		[NotifyParentProperty(true)]
		public virtual int PageSize
		{
			get
			{
				// An unset value falls back to 8, matching DefaultValue. The setter does no range
				// check, and PageOfRow divides by this value, so it has to be positive.
				object value = ViewState[ "PageSize" ];
				if ( value != null )
					return (int)value;
				return 8;
			}
			set
			{
				ViewState[ "PageSize" ] = value;				
			}
		}

		///<summary>
		/// True if this objects contain property settings that differ from the default PagerStyle.
		///</summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public virtual bool HasStyle
		{
			get
			{
				return this.pagerStyle != null && ! this.pagerStyle.IsEmpty();
			}
		}		
		
		///<summary>
		/// Current page index
		///</summary>
		[DefaultValue(1)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[LocalizedDescription("LD_Pager_P_CurrentPageIndex")]
		[NotifyParentProperty(true)]
		public virtual int CurrentPageIndex
		{
			get
			{
				// Page numbers are one-based throughout: the default is 1, and the rendering loops
				// compare this value with page numbers starting at 1.
				object value = ViewState[ "CurrentPageIndex" ];
				if ( value != null )
					return (int)value;
				return 1;
			}
			set
			{
				ViewState[ "CurrentPageIndex" ] = value;				
			}
		}
		
		internal bool IsLastPage
		{
			get
			{
				// Compares against the stored PageCount, so the result is only as current as
				// whatever last set PageCount; with PageCount 0 and the default index 1 it is
				// false.
				return this.CurrentPageIndex == this.PageCount;  
			}
		}

		///<summary>
		/// Page count
		///</summary>
		[Browsable(false)]
		[LocalizedDescription("LD_Pager_P_PageCount")]
		[DefaultValue(1)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[NotifyParentProperty(true)]
		public virtual int PageCount
		{
			get
			{
				// Stored, not computed: nothing here derives it from the row count, so whoever
				// sets it controls how many page entries are rendered.
				object value = ViewState[ "PageCount" ];
				if ( value != null )
					return (int)value;
				return 1;				
			}
			set
			{
				ViewState[ "PageCount" ] = value;				
			}
		}
		
		///<summary>
		/// Allow custom paging
		///</summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_Pager_P_AllowCustomPaging")]
		[NotifyParentProperty(true)]
		public virtual bool AllowCustomPaging
		{
			get
			{
				object value = ViewState[ "AllowCustomPaging" ];
				if ( value != null )
					return (bool)value;
				return false;
			}
			set
			{
				ViewState[ "AllowCustomPaging" ] = value;				
			}
		}
		
		///<summary>
		/// Allow paging
		///</summary>
		[LocalizedDescription("LD_Pager_P_AllowPaging")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public virtual bool AllowPaging
		{
			get
			{
				// Defaults to false. HasEnoughRowsToShowPager returns false whenever this is
				// false.
				object value = ViewState[ "AllowPaging" ];
				if ( value != null )
					return (bool)value;
				return false;
			}
			set
			{
				// do not allow to change this property during document exporting
				if ( UltraGridLayout.IsDocumentExporting )
					return;
				ViewState[ "AllowPaging" ] = value;				
			}
		}

		///<summary>
		/// Pager style
		///</summary>
		[DefaultValue(typeof(PagerStyleMode), "Numeric")]
		[LocalizedDescription("LD_Pager_P_StyleMode")]
		[NotifyParentProperty(true)]
		public virtual PagerStyleMode StyleMode
		{
			get
			{
				// RenderPagerLabels and RenderPagerDnLvl pick their markup by this value; Numeric
				// is used when nothing is stored.
				object value = ViewState[ "StyleMode" ];
				if ( value != null )
					return (PagerStyleMode)value;
				return PagerStyleMode.Numeric;
			}
			set
			{
				ViewState[ "StyleMode" ] = value;				
			}
		}

		///<summary>
		/// Pager Appearance
		///</summary>
		[DefaultValue(typeof(PagerAppearance), "Bottom")]
		[LocalizedDescription("LD_Pager_P_PagerAppearance")]
		[NotifyParentProperty(true)]
		public virtual PagerAppearance PagerAppearance
		{
			get
			{
				object value = ViewState[ "PagerAppearance" ];
				// Besides placing the pager, RenderPager uses Top and Both to choose height:1% for
				// the cell when the pager style has no height.
				if ( value != null )
					return (PagerAppearance)value;
				return PagerAppearance.Bottom;
			}
			set
			{
				ViewState[ "PagerAppearance" ] = value;				
			}
		}
		
		///<summary>
		/// Pager alignment
		///</summary>
		[DefaultValue(typeof(PagerAlignment), "Right")]
		[LocalizedDescription("LD_Pager_P_Alignment")]
		[NotifyParentProperty(true)]
		public virtual PagerAlignment Alignment
		{
			get
			{
				// The enum name is written directly into the cell's align attribute, for example
				// Right becomes align="Right".
				object value = ViewState[ "Alignment" ];
				if ( value != null )
					return (PagerAlignment)value;
				return PagerAlignment.Right;
			}
			set
			{
				ViewState[ "Alignment" ] = value;				
			}
		}
		
		/// <summary>
		/// Text to display for previous 
		/// </summary>
		[Localizable(true)]
		[DefaultValue("Prev")]
		[LocalizedDescription("LD_Pager_P_PrevText")]
		[NotifyParentProperty(true)]
		public virtual string PrevText
		{
			get
			{
				// Falls back to the constant, not to the localized text; the constructor stores
				// the localized text in ViewState only when it differs.
				object value = ViewState[ "PrevText" ];
				if ( value != null )
					return (string)value;
				return Pager.prevText;
			}
			set
			{
				ViewState[ "PrevText" ] = value;				
			}
		}

		/// <summary>
		/// Text to display for next 
		/// </summary>
		[Localizable(true)]
		[DefaultValue("Next")]
		[LocalizedDescription("LD_Pager_P_NextText")]
		[NotifyParentProperty(true)]
		public virtual string NextText
		{
			get
			{
				object value = ViewState[ "NextText" ];
				if ( value != null )
					return (string)value;
				return Pager.nextText;
			}
			set
			{
				ViewState[ "NextText" ] = value;				
			}
		}

		///<summary>
		/// Use custom labels
		///</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Pager_P_CustomLabels")]
		[NotifyParentProperty(true)]
		public virtual IEnumerable CustomLabels
		{
			get
			{
				// Kept in a field rather than in ViewState, so it is saved and restored only
				// through the custom slot of SaveViewState and LoadViewState.
				return customLabels;
			}
			set
			{
				customLabels = value;				
			}
		}
		
		protected internal UltraGridLayout Lo
		{
			get
			{ 
				return lo; 
			}
			set
			{ 
				// Only the first non-null assignment, made while no layout is held, registers the
				// styles that already have settings, passing each style as both arguments. Any
				// later assignment, including null, just replaces the reference without
				// registering again.
				if ( value != null && this.lo == null )
				{
					if ( this.HasStyle || this.HasComboStyle )
					{
						this.lo = value;

						if ( this.HasStyle )
							lo.AppStylingParticipant.PreRegisterStyle( this.pagerStyle, this.pagerStyle, GridStyleRole.PagerArea, 75 );

						if ( this.HasComboStyle )
							lo.AppStylingParticipant.PreRegisterStyle( this.pagerComboStyle, this.pagerComboStyle, GridStyleRole.DropDown, 350 );										
					}
					else
						this.lo = value;
				}				
				else
					this.lo = value; 
			}
		}
				
		///<summary>
		/// True to change links color to the ForeColor property of pager style
		///</summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Pager_P_ChangeLinksColor")]
		public virtual bool ChangeLinksColor
		{
			get
			{
				// When this is true and app styling is off, each page link gets an inline color
				// taken from the merged pager style's ForeColor, written in hex.
				object v = ViewState[ "ChangeLinksColor" ];
				if ( v == null )
					return false;
				return (bool)v;
			}
			set
			{
				ViewState[ "ChangeLinksColor" ] = value;				
			}
		}

		///<summary>
		/// Quick Pages
		///</summary>
		[LocalizedDescription("LD_Pager_P_QuickPages")]
		[DefaultValue(2)]
		[NotifyParentProperty(true)]
		public virtual int QuickPages
		{
			get
			{
				object v = ViewState[ "QuickPages" ];
				if ( v == null )
					return 2;
				return (int)v;
			}
			set
			{ 
				// Zero and negative values are ignored, so the property keeps its earlier value;
				// for example, setting -1 after 3 leaves 3, and the default stays 2.
				if ( value > 0 )
					ViewState[ "QuickPages" ] = value;				
			}
		}

		///<summary>
		/// Pattern used to render the pager
		///</summary>
		[LocalizedDescription("LD_Pager_P_Pattern1")]
		[DefaultValue("[default]")]
		[NotifyParentProperty(true)]
		public virtual string Pattern
		{
			get
			{
				// A template whose bracketed tokens are replaced during rendering. With a null or
				// empty pattern, RenderPagerLabels returns a non-breaking space and
				// RenderPagerDnLvl writes nothing inside the cell.
				object value = ViewState[ "Pattern" ];
				if ( value != null )
					return (string)value;
				return Pager.defaultPattern;
			}
			set
			{
				ViewState[ "Pattern" ] = value;				
			}
		}

		///<summary>
		/// Minimum number of pages for the pager to be displayed
		///</summary>
		[LocalizedDescription("LD_Pager_P_MinimumPagesForDisplay")]
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		public virtual int MinimumPagesForDisplay
		{
			get
			{
				// The default is 0, so with no stored value the PageCount test in
				// HasEnoughRowsToShowPager always passes once paging is on.
				object v = ViewState[ "MinimumPagesForDisplay" ];
				if ( v == null )
					return Pager._minimumPagesForDisplay;
				return (int)v;
			}
			set
			{
				ViewState[ "MinimumPagesForDisplay" ] = value;				
			}
		}
				
		/// <summary>
		/// Overridden. Returns the string representation of this object.
		/// </summary>
		/// <returns>String representation of this Pager.</returns>
		public override string ToString()
		{
			return "";
		}
				
		/// <summary>
		/// Tokens recognised in Pattern. Matching uses ordinal IndexOf and Replace, so it is
		/// case-sensitive and a token typed as [Default] is left as it is.
		/// </summary>
		private const string defaultPattern = "[default]";
		private const string currentIndexPattern = "[currentpageindex]";
		private const string pageCountPattern = "[pagecount]";
		private const string pageSizePattern = "[pagesize]";
		private const string prevPattern = "[prev]";
		private const string nextPattern = "[next]";
		/// <summary>
		/// Opens a [page:target] or [page:target:label] token; its closing bracket is found at
		/// render time.
		/// </summary>
		private const string pagePattern = "[page:";
		private const int _minimumPagesForDisplay = 0;

		/// <summary>
		/// Walks up to the top-level ancestor so that a child row maps to the page of its root row.
		/// With internal paging and no custom paging, the page is index / PageSize + 1; for
		/// example, index 17 with size 8 gives page 3. Otherwise index / PageSize is added as an
		/// offset to CurrentPageIndex; for example, index 3 on page 4 gives page 4.
		/// </summary>
		internal int PageOfRow( UltraGridRow row, bool internalManagement )
		{
			int index = row.Index;
			while ( row.ParentRow != null )
			{
				row = row.ParentRow;
				index = row.Index;
			}
			
			if ( internalManagement && ! this.AllowCustomPaging )
				return index / this.PageSize + 1;

			return this.CurrentPageIndex + index / this.PageSize ;
		}

		/// <summary>
		/// Reset Pager to initial state.
		/// </summary>
		public override void Reset()
		{
			// Clears the base state and drops the pager style and custom labels. The combo style
			// and the cached merged style are not touched.
			base.Reset();
			this.pagerStyle = null;
			this.customLabels = null;
		}

		/// <summary>
		/// Copies the state of the specified Pager object to the current Pager.
		/// </summary>
		/// <param name="passin">Object you wish to change the state of the current Pager object to.</param>
		public virtual Pager CopyFrom(Pager passin)
		{
			// Copying onto itself returns at once; without this guard, the style would be reset
			// and then copied from its own, now reset, settings.
			if( passin == this )
				return this;

			// All values are written through the property setters, so the AllowPaging setter
			// ignores the copy during document exporting. MinimumPagesForDisplay is not among the
			// copied values.
			this.AllowPaging = passin.AllowPaging;
			this.AllowCustomPaging = passin.AllowCustomPaging;
			this.CurrentPageIndex = passin.CurrentPageIndex;
			this.NextText = passin.NextText;
			this.PageCount = passin.PageCount;
			this.Alignment = passin.Alignment;
			this.PagerAppearance = passin.PagerAppearance;

			// Existing settings are reset first so the result matches passin rather than a mix of
			// both. When passin has no style, the target simply ends up reset.
			if ( this.HasStyle ) 
				this.PagerStyle.Reset();
			if ( passin.HasStyle ) 
				this.PagerStyle.CopyFrom(passin.PagerStyle);			

			if ( this.HasComboStyle ) 
				this.ComboStyle.Reset();
			if ( passin.HasComboStyle ) 
				this.ComboStyle.CopyFrom(passin.ComboStyle);

			this.StyleMode = passin.StyleMode;
			this.PageSize = passin.PageSize;
			this.PrevText = passin.PrevText;
			// The label sequence is shared by reference, so both pagers read the same enumerable.
			this.CustomLabels = passin.CustomLabels;
			this.ChangeLinksColor = passin.ChangeLinksColor; 
			this.QuickPages = passin.QuickPages; 
			this.Pattern = passin.Pattern;

			return this;
		}

		///<summary>
		/// Returns cloned copy of pager object.
		///</summary>
		public virtual Pager Clone()
		{
			// The new pager runs the constructor, so the localized Next and Prev texts are stored
			// first and then overwritten by CopyFrom.
			Pager newObject = new Pager();
			newObject.CopyFrom(this);
			return newObject;
		}

		/// <summary>
		/// Copies the state of the specified Pager object to the current Pager.
		/// Copy property only if it differs from default
		/// </summary>
		/// <param name="passin">Object you wish to change the state of the current Pager object to.</param>
		public Pager CopyFromSerializable(Pager passin)
		{
			// Unlike CopyFrom, each value is copied only when passin holds something other than
			// the hard-coded default, so settings already on this pager survive where passin keeps
			// the default. For example, passin with PageSize 8 leaves this pager's PageSize of 20
			// unchanged. The combo style, custom labels and minimum page count are not copied, and
			// the pager style is copied onto without a reset.
			if( passin == this )
				return this;

			if ( passin.AllowPaging ) 
				this.AllowPaging = passin.AllowPaging;
			if ( passin.AllowCustomPaging ) 
				this.AllowCustomPaging = passin.AllowCustomPaging;
			if ( passin.CurrentPageIndex != 1 ) 
				this.CurrentPageIndex = passin.CurrentPageIndex;
			// Compares with the constant, so a localized text in passin counts as non-default and
			// is copied.
			if ( passin.NextText != Pager.nextText )
				this.NextText = passin.NextText;
			if ( passin.PageCount != 1 ) 
				this.PageCount = passin.PageCount;
			if ( passin.Alignment != PagerAlignment.Right ) 
				this.Alignment = passin.Alignment;
			if ( passin.PagerAppearance != PagerAppearance.Bottom ) 
				this.PagerAppearance = passin.PagerAppearance;

			if ( passin.HasStyle ) PagerStyle.CopyFrom(passin.PagerStyle);

			if ( passin.StyleMode != PagerStyleMode.Numeric ) 
				this.StyleMode = passin.StyleMode;
			if ( passin.PageSize != 8 ) 
				this.PageSize = passin.PageSize;
			if ( passin.PrevText != Pager.prevText )
				this.PrevText = passin.PrevText;
			if ( passin.ChangeLinksColor ) 
				this.ChangeLinksColor = passin.ChangeLinksColor;
			if ( passin.QuickPages != 2 ) 
				this.QuickPages = passin.QuickPages;
			if ( passin.Pattern != Pager.defaultPattern )
				this.Pattern  = passin.Pattern;

			return this;
		}
		
		/// <summary>
		/// Falls back to the renderer's layout and adopts it through Lo, so style pre-registration
		/// runs on first use. Builds the StyleMode markup in sb, then fills the Pattern tokens in a
		/// second builder and returns the result.
		/// </summary>
		internal string RenderPagerLabels(RenderDHTMLGrid render)
		{			
			UltraGridLayout lo = this.lo;

			if (lo == null)
			{
				lo = render.lo;
				this.Lo = lo;
			}
			
			if ( this.Pattern != null && this.Pattern.Length > 0 )
			{			
				StringBuilder sb = new StringBuilder();
		
				if ( this.StyleMode == PagerStyleMode.Numeric )
				{
					// Every page from 1 to PageCount gets an entry: other pages become links, and
					// the current page becomes plain text or a PageCurrent span, each followed by
					// a space. With PageCount 0 nothing is written.
					for (int page=1;page<=this.PageCount;page++)
					{
						if ( this.CurrentPageIndex != page )
						{
							sb.Append("<a href=\"");
							// For crawlers the href is a real URL with a <clientID>_page=<n>
							// query, so the page can be followed without script; otherwise a
							// placeholder href is written and the onclick does the paging.
							if (this.lo != null && this.lo.Grid != null && this.lo.Grid.IsWebCrawler())
							{
								sb.Append(this.lo.Grid.Page.Request.Url.AbsolutePath + "?" + this.lo.Grid.ClientID + "_page=");
								sb.Append(page.ToString());
							}
							else
								sb.Append("&nbsp");
							sb.Append("\" onclick=\"");
							
							// A ReadOnly value of 0 uses the client-side igtbl_pageGrid call; any
							// other value uses a server postback with the argument Page:<n>, for
							// example Page:3.
							if ( lo.ReadOnly == 0 )
								sb.Append( "javascript:igtbl_pageGrid(event,'" + lo.Name + "'," + page.ToString() + ")" );
							else
								sb.Append( lo.Grid.Page.ClientScript.GetPostBackClientHyperlink( lo.Grid, render.concat("Page:", page.ToString()) ) );
							
							sb.Append("\"");
                    
							// App styling takes priority over ChangeLinksColor; the inline color
							// is written only when app styling is off.
							if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
								sb.Append( render.concat( " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageLink ), "\"" ) );
							else if (ChangeLinksColor)
								sb.Append( render.concat( " style=\"color:#", render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb() ), "\"" ) );

							sb.Append(">");
							sb.Append(page.ToString());
							sb.Append("</a> ");
						}
						else 
						{
							// The current page gets no link; under app styling it is wrapped in a
							// span with the PageCurrent class so it can be styled apart from the
							// links.
							if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
							{
								sb.Append( "<span" );
								sb.Append( render.concat( " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageCurrent ), "\"" ) );
								sb.Append( ">" );
								sb.Append(page.ToString());
								sb.Append("</span>");
							}
							else
								sb.Append(page.ToString());

							sb.Append(" ");
						}
					}
				}
				else if ( this.StyleMode == PagerStyleMode.CustomLabels )
				{
					// Stops at whichever runs out first, PageCount or the label sequence. For
					// example, 5 pages with 3 labels renders only pages 1 to 3, and a null
					// sequence renders nothing. Unlike Numeric, these links always use the
					// client-side call whatever the ReadOnly value is.
					if ( this.CustomLabels != null )
					{
						IEnumerator it = this.CustomLabels.GetEnumerator();
							
						for (int page=1;page<=this.PageCount && it.MoveNext();page++)
						{
							if ( this.CurrentPageIndex != page )
							{
								sb.Append("<a href=\"");

								if (this.lo != null && this.lo.Grid != null && this.lo.Grid.IsWebCrawler())
								{
									sb.Append(this.lo.Grid.Page.Request.Url.AbsolutePath + "?" + this.lo.Grid.ClientID + "_page=");
									sb.Append(page.ToString());
								}
								else
									sb.Append("&nbsp");

								sb.Append("\" onclick=\"");
								sb.Append( "javascript:igtbl_pageGrid(event,'" + lo.Name + "'," + page.ToString() + ")" );
								sb.Append("\"");
								
								if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
									sb.Append( render.concat( " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageLink ), "\"" ) );
								else if (ChangeLinksColor)
									sb.Append( render.concat( " style='color:#", render.tohex( lo.Pager.PagerStyleMerged.ForeColor.ToArgb() ), "'" ) );

								sb.Append(">");
								sb.Append( it.Current.ToString() );
								sb.Append("</a> ");
							}
							else 
							{
								if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
								{
									sb.Append( "<span" );
										sb.Append( render.concat( " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageCurrent ), "\"" ) );
										sb.Append( ">" );
									sb.Append( it.Current.ToString() );
									sb.Append("</span>");

								}
								else
									sb.Append( it.Current.ToString() );

								sb.Append(" ");
							}
						}
					}
				}
				else if ( this.StyleMode == PagerStyleMode.PrevNext )
				{		
					// Writes "current of count" using the localized word, then a run of spaces,
					// then the links built by RenderPrev and RenderNext.
					sb.Append( this.CurrentPageIndex.ToString() );
					sb.Append( render.concat(" ", SR.GetString( "PagerOf" ), " ") );
					sb.Append( this.PageCount.ToString() );
					sb.Append( " &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; ");
					sb.Append( this.RenderPrev() );
						sb.Append(" ");
					sb.Append( this.RenderNext() );
						sb.Append(" ");

				}
				else if ( this.StyleMode == PagerStyleMode.QuickPages )
				{		
					// Covers the QuickPages pages before the current one and skips numbers below
					// 1; for example, current page 2 with QuickPages 3 tries -1, 0 and 1, and
					// links only page 1.
					for (int page = this.CurrentPageIndex - this.QuickPages; page < this.CurrentPageIndex; page++)
					{
						//---------------------------------------
						// Back buttons
						//---------------------------------------
						if ( page > 0 )
						{
							sb.Append("<a href=\"");
							if (this.lo != null && this.lo.Grid != null && this.lo.Grid.IsWebCrawler())
							{
								sb.Append(this.lo.Grid.Page.Request.Url.AbsolutePath + "?" + this.lo.Grid.ClientID + "_page=");
								sb.Append(page.ToString());
							}
							else
								sb.Append("&nbsp");
							sb.Append("\" onclick=\"");
							sb.Append( "javascript:igtbl_pageGrid(event,'" + lo.Name + "'," + page.ToString() + ")" );
							sb.Append("\"");
                    
							if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
								sb.Append( render.concat( " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageLink ), "\"" ) );
							else if (ChangeLinksColor)
								sb.Append( render.concat( " style='color:#", render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb() ), "'" ) );

							sb.Append(">");
							sb.Append(page.ToString());
							sb.Append("</a> ");
						}
					}
					//---------------------------------------
					// Current page
					//---------------------------------------

					if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
					{
						sb.Append( "<span" );
							sb.Append( render.concat( " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageCurrent ), "\"" ) );
							sb.Append( ">" );
						sb.Append( this.CurrentPageIndex.ToString() );
						sb.Append("</span>");

					}
					else
						sb.Append( this.CurrentPageIndex.ToString() );

					sb.Append(" ");

					//---------------------------------------
					// Next buttons
					//---------------------------------------
					for (int page = this.CurrentPageIndex + 1; page <= this.CurrentPageIndex + this.QuickPages; page++)
					{						
						// Forward pages stop at PageCount; for example, current page 9 of 10 with
						// QuickPages 2 links only page 10.
						if ( page <= this.PageCount )
						{
							sb.Append("<a href=\"");
							if (this.lo != null && this.lo.Grid != null && this.lo.Grid.IsWebCrawler())
							{
								sb.Append(this.lo.Grid.Page.Request.Url.AbsolutePath + "?" + this.lo.Grid.ClientID + "_page=");
								sb.Append(page.ToString());
							}
							else
								sb.Append("&nbsp");
							sb.Append("\" onclick=\"");
							sb.Append( "javascript:igtbl_pageGrid(event,'" + lo.Name + "'," + page.ToString() + ")" );
							sb.Append("\"");
                    
							if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
								sb.Append( render.concat( " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageLink ), "\"" ) );
							else if (ChangeLinksColor)
								sb.Append( render.concat( " style='color:#", render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()), "'" ) );

							sb.Append(">");
							sb.Append(page.ToString());
							sb.Append("</a> ");
						}
					}
				}
				else if ( this.StyleMode == PagerStyleMode.ComboBox )
				{
					// The option's zero-based selectedIndex plus one is sent as the page number,
					// so the options must be listed in page order from 1 to PageCount.
					string script = "javascript:igtbl_pageGrid(event,'" + lo.Name + "',(this.selectedIndex+1).toString())";

					sb.Append( render.concat( "<select onchange=\"", script, "\"" ) );
					//++++++++++++++++++++++++++++++++++
					// CSS class for pager select style
					//++++++++++++++++++++++++++++++++++
					string className = string.Empty;
					// An explicit combo style takes priority for the class; otherwise app styling
					// supplies the DropDown class; with neither, no class attribute is written.
					if ( this.HasComboStyle )
						className = lo.Grid.WebAgent.GetClassName( this.ComboStyle );
					else if ( lo.Grid.WebAgent.EnableAppStylingResolved  )
						className = lo.Grid.WebAgent.GetStyleClassString( GridStyleRole.DropDown.ToString(), GridStyleRole.DropDown.ToString() );

					if ( className.Length > 0 )
						sb.Append( render.concat( " class=\"", className, "\"" ) );

					sb.Append(">");
					// The options carry no value, and the script uses only their position; the
					// option equal to CurrentPageIndex is marked selected.
					for (int page=0;page<this.PageCount;page++)
					{
						sb.Append("<option");
						if ( (page+1) == this.CurrentPageIndex )
							sb.Append(" selected");

						sb.Append(">");
						sb.Append((page+1).ToString());							
					}
					sb.Append("</select>");
				}

				StringBuilder b = new StringBuilder( this.Pattern );			

				//default:
				string s = this.Pattern;

				// The IndexOf checks on the original pattern s only decide whether each Replace
				// runs; Replace then acts on the whole of b, including markup inserted by an
				// earlier step.
				if ( s.IndexOf( Pager.defaultPattern ) >= 0 )
					b = b.Replace( Pager.defaultPattern, sb.ToString() );

				if ( s.IndexOf( Pager.currentIndexPattern ) >= 0 )
					b = b.Replace( Pager.currentIndexPattern, this.CurrentPageIndex.ToString() );

				if ( s.IndexOf( Pager.pageCountPattern ) >= 0 )
					b = b.Replace( Pager.pageCountPattern, this.PageCount.ToString() );

				if ( s.IndexOf( Pager.pageSizePattern ) >= 0 )
					b = b.Replace( Pager.pageSizePattern, this.PageSize.ToString() );

				if ( s.IndexOf( Pager.prevPattern ) >= 0 )
					b = b.Replace( Pager.prevPattern, this.RenderPrev() );

				if ( s.IndexOf( Pager.nextPattern ) >= 0 )
					b = b.Replace( Pager.nextPattern, this.RenderNext() );
				
				// Each pass re-reads b and takes its first [page: token up to the next closing
				// bracket. It splits the inside on ':' and replaces that exact token text with
				// RenderLink(target, label), where the label is the third part, or the target
				// itself when there are only two parts. For example, [page:next:More] becomes a
				// link to the next page labelled More, and [page:3] becomes a link labelled 3.
				int start = s.IndexOf( Pager.pagePattern );
				while (start >= 0)
				{
					string patt = b.ToString();
					int start1 = patt.IndexOf( Pager.pagePattern );
					if ( start1 < 0 )
						break;
					int end = patt.IndexOf( "]", start1 );
					if ( end > start1 )
					{
						string[] tok = b.ToString( start1 + 1, end - start1 - 1 ).Split( ':' );
						if ( tok.Length > 1 )
						{
							// StringBuilder.Replace swaps every identical copy of the token at
							// once, so a repeated token is handled in a single pass.
							b.Replace( b.ToString( start1, end - start1 + 1 ), this.RenderLink( tok[ 1 ], tok[ tok.Length == 2 ? 1 : 2 ] ) );
						}
					}
					// The search position advances through s, not b, so there is at most one pass
					// per [page: occurrence in the pattern, even when a token without a closing
					// bracket stays in b.
					start = s.IndexOf( Pager.pagePattern, start + 1 );
				}

				return b.ToString();
			}
			return "&nbsp;";
		}

		/// <summary>
		/// Writes one table row whose cell, with id &lt;UniqueID&gt;_pager, holds the pager labels.
		/// renderTop means the row sits above the grid, so its bottom border is zeroed; otherwise
		/// its top border is zeroed. In both cases this happens only when the pager style does not
		/// set that border width.
		/// </summary>
		internal void RenderPager(RenderDHTMLGrid render, UltraGridLayout lo, bool renderTop)
		{				
			// Assigned directly rather than through the Lo setter, so no style pre-registration
			// happens here, and RenderPagerLabels then finds lo already set.
			this.lo = lo;

			render.wl("");			
			render.siw("<tr");
			
			// With no frame height, a row style is written only when the pager style has a height;
			// with a frame height, the row always gets either the merged pager height or
			// height:1%.
			if (lo.FrameStyle.Height == System.Web.UI.WebControls.Unit.Empty)
			{
				if ( lo.Pager.PagerStyle.Height != System.Web.UI.WebControls.Unit.Empty )
				{
					render.w(" style='");
					render.writeStyle(lo.Pager.PagerStyleMerged, "height");
					render.w("'");
				}
			}
			else
			{
				render.w(" style='");
				if ( lo.Pager.PagerStyle.Height != System.Web.UI.WebControls.Unit.Empty)
					render.writeStyle(lo.Pager.PagerStyleMerged, "height");
				else 
					render.w("height:1%");
				render.w("'");
			}

			render.w( "><td id=\"{0}\" align=\"{1}\"", lo.Grid.UniqueID + "_pager", this.Alignment.ToString() );

			// The PagerArea role class is added only when the styling participant returns a
			// non-empty name.
			string className = lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PagerArea );
			if ( className.Length > 0 )
				render.w( render.concat( " class=\"", className, "\"" ) );

			render.w( " style=\"" );

			if ( renderTop )
			{
				if ( !this.HasStyle || this.PagerStyle.BorderDetails.WidthBottom.IsEmpty )
					render.w("border-bottom-width:0px;");
			}
			
			if ( !renderTop )
			{
				if ( !this.HasStyle || this.PagerStyle.BorderDetails.WidthTop.IsEmpty )
					render.w("border-top-width:0px;");
			}

			// With no pager height, the cell uses height:1% for XHTML 1.0 Transitional documents,
			// in design mode, or when the pager appears on top, and height:auto otherwise.
			if ( lo.Pager.PagerStyle.Height.IsEmpty )
			{
				if ( this.lo.Grid.DocumentType == RenderDtdType.Xhtml10Transitional ||
					this.lo.Grid.IsDesign || 
					this.PagerAppearance == PagerAppearance.Top || 
					this.PagerAppearance == PagerAppearance.Both )
					render.w("height:1%;");
				else 
					render.w("height:auto;");
			}

			if ( this.lo.Grid.Client.IsFirefox  )
				render.w( "white-space:normal;" );

			render.w( "\"" );

			// The cell-level click handler is attached only when ReadOnly is 0, the same condition
			// that selects client-side links in Numeric mode.
			if ( lo.ReadOnly == 0 )
				render.w( render.concat( " onclick=\"igtbl_onPagerClick('", lo.Name, "',event)\"" ) );
			
			render.w( ">" );

			render.w( this.RenderPagerLabels( render ) );

			render.siw("");
			render.swl("");
		}
		
		/// <summary>
		/// Down-level variant: wraps the pager in its own full-width table and writes the pager
		/// style inline. It builds the same StyleMode markup as RenderPagerLabels, except that
		/// every link is a server postback and there are no app-styling or crawler branches. It
		/// uses the lo parameter, but RenderPrev, RenderNext and RenderLink read the field, so the
		/// field must already be set when PrevNext mode or the [prev], [next] or [page:] tokens are
		/// used.
		/// </summary>
		internal void RenderPagerDnLvl(RenderDnLvlHTML render, UltraGridLayout lo)
		{
			
			render.wl("");

			// An empty summary attribute is added when the layout is Section 508 compliant, the
			// usual way to mark a table as layout-only.
			render.iw( render.concat( "<table width='100%' border='0' cellpadding='0' cellspacing='0'", (lo.Section508Compliant ? " summary=''" : ""), "><tr><td align=" ) );
			render.w( this.Alignment.ToString() );
			render.w( render.concat( " style=\"", render.writeStyles( this.PagerStyle, "" ) ) );
			render.w( "\">" );

			// A font element carrying the pager font and color is opened only when the style has a
			// font, or a color that is neither empty nor transparent.
			if ( ! this.PagerStyle.IsFontEmpty() ||
					(this.PagerStyle.ForeColor != System.Drawing.Color.Empty && this.PagerStyle.ForeColor != System.Drawing.Color.Transparent))
			{				
				render.w("<font style='");

				if ( ! this.PagerStyle.IsFontEmpty())
					render.w( render.WriteFont( this.PagerStyle.Font, "" ) );
				if (this.PagerStyle.ForeColor != System.Drawing.Color.Empty)
					render.w( render.concat( "color:", render.writeColor(this.PagerStyle.ForeColor), ";" ) );
				
				render.w("'>");
			}

			if ( this.Pattern != null && this.Pattern.Length > 0 )
			{			
				StringBuilder sb = new StringBuilder();
		
				if ( this.StyleMode == PagerStyleMode.Numeric )
				{
					for (int page=1;page<=this.PageCount;page++)
					{
						if ( this.CurrentPageIndex != page )
						{
							sb.Append("<a href=\"");
							// The postback argument has the form Page:<n>, the same one the DHTML
							// path uses when ReadOnly is not 0.
							sb.Append( lo.Grid.Page.ClientScript.GetPostBackClientHyperlink( lo.Grid, render.concat("Page:", page.ToString()) ) );
							sb.Append("\"");
                    
							if (ChangeLinksColor)
								sb.Append( render.concat( " style='color:#", render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb() ), "'" ) );

							sb.Append(">");
							sb.Append(page.ToString());
							sb.Append("</a> ");
						}
						else 
						{
							sb.Append(page.ToString());
							sb.Append(" ");
						}
					}
				}
				else if ( this.StyleMode == PagerStyleMode.CustomLabels )
				{
					if ( this.CustomLabels != null )
					{
						IEnumerator it = this.CustomLabels.GetEnumerator();
							
						// As in the DHTML path, rendering stops when either PageCount or the label
						// sequence runs out.
						for (int page=1;page<=this.PageCount && it.MoveNext();page++)
						{
							if ( this.CurrentPageIndex != page )
							{
								sb.Append("<a href=\"");
								sb.Append( lo.Grid.Page.ClientScript.GetPostBackClientHyperlink( lo.Grid, render.concat("Page:", page.ToString()) ) );
								sb.Append("\"");
								
								if (ChangeLinksColor)
									sb.Append( render.concat( " style='color:#", render.tohex( lo.Pager.PagerStyleMerged.ForeColor.ToArgb() ), "'" ) );

								sb.Append(">");
								sb.Append( it.Current.ToString() );
								sb.Append("</a> ");
							}
							else 
							{
								sb.Append( it.Current.ToString() );
								sb.Append(" ");
							}
						}
					}
				}
				else if ( this.StyleMode == PagerStyleMode.PrevNext )
				{		
					sb.Append( this.CurrentPageIndex.ToString() );
					sb.Append( render.concat(" ", SR.GetString( "PagerOf" ), " ") );
					sb.Append( this.PageCount.ToString() );
					sb.Append( " &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; ");
					sb.Append( this.RenderPrev() );
						sb.Append(" ");
					sb.Append( this.RenderNext() );
						sb.Append(" ");

				}
				else if ( this.StyleMode == PagerStyleMode.QuickPages )
				{		
					// Same windowing as the DHTML QuickPages branch: up to QuickPages pages on
					// each side of the current page, clipped to 1 and PageCount.
					for (int page = this.CurrentPageIndex - this.QuickPages; page < this.CurrentPageIndex; page++)
					{
						//---------------------------------------
						// Back buttons
						//---------------------------------------
						if ( page > 0 )
						{
							sb.Append("<a href=\"");
							sb.Append( lo.Grid.Page.ClientScript.GetPostBackClientHyperlink( lo.Grid, render.concat("Page:", page.ToString()) ) );
							sb.Append("\"");
                    
							if (ChangeLinksColor)
								sb.Append( render.concat( " style='color:#", render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb() ), "'" ) );

							sb.Append(">");
							sb.Append(page.ToString());
							sb.Append("</a> ");
						}
					}
					//---------------------------------------
					// Current page
					//---------------------------------------
					sb.Append( this.CurrentPageIndex.ToString() );
					sb.Append(" ");

					//---------------------------------------
					// Next buttons
					//---------------------------------------
					for (int page = this.CurrentPageIndex + 1; page <= this.CurrentPageIndex + this.QuickPages; page++)
					{						
						if ( page <= this.PageCount )
						{
							sb.Append("<a href=\"");
							sb.Append( lo.Grid.Page.ClientScript.GetPostBackClientHyperlink( lo.Grid, render.concat("Page:", page.ToString()) ) );
							sb.Append("\"");
                    
							if (ChangeLinksColor)
								sb.Append( render.concat( " style='color:#", render.tohex(lo.Pager.PagerStyleMerged.ForeColor.ToArgb()), "'" ) );

							sb.Append(">");
							sb.Append(page.ToString());
							sb.Append("</a> ");
						}
					}
				}
				else if ( this.StyleMode == PagerStyleMode.ComboBox )
				{
					// Gets the postback call with an empty argument, then replaces its '' literal
					// with a script expression, so the chosen option's position becomes the
					// argument Page:<n>.
					string script = lo.Grid.Page.ClientScript.GetPostBackClientHyperlink(lo.Grid, "");
					script = script.Replace("''", "'Page:'+(this.selectedIndex+1).toString()");

					sb.Append( render.concat( "<select onchange=\"", script, "\"" ) );
					sb.Append( render.concat( " style=\"", render.writeStyles( this.pagerComboStyle, "" ), "\"" ) );
					sb.Append(">");
					for (int page=0;page<this.PageCount;page++)
					{
						sb.Append("<option");
						if ( (page+1) == this.CurrentPageIndex )
							sb.Append(" selected");

						sb.Append(">");
						sb.Append((page+1).ToString());							
					}
					sb.Append("</select>");
				}

				StringBuilder b = new StringBuilder( this.Pattern );			

				//default:
				string s = this.Pattern;

				// Token substitution here matches RenderPagerLabels step for step, but the result
				// is written straight to the renderer instead of being returned.
				if ( s.IndexOf( Pager.defaultPattern ) >= 0 )
					b = b.Replace( Pager.defaultPattern, sb.ToString() );

				if ( s.IndexOf( Pager.currentIndexPattern ) >= 0 )
					b = b.Replace( Pager.currentIndexPattern, this.CurrentPageIndex.ToString() );

				if ( s.IndexOf( Pager.pageCountPattern ) >= 0 )
					b = b.Replace( Pager.pageCountPattern, this.PageCount.ToString() );

				if ( s.IndexOf( Pager.pageSizePattern ) >= 0 )
					b = b.Replace( Pager.pageSizePattern, this.PageSize.ToString() );

				if ( s.IndexOf( Pager.prevPattern ) >= 0 )
					b = b.Replace( Pager.prevPattern, this.RenderPrev() );

				if ( s.IndexOf( Pager.nextPattern ) >= 0 )
					b = b.Replace( Pager.nextPattern, this.RenderNext() );
				
				int start = s.IndexOf( Pager.pagePattern );
				while (start >= 0)
				{
					string patt = b.ToString();
					int start1 = patt.IndexOf( Pager.pagePattern );
					if ( start1 < 0 )
						break;
					int end = patt.IndexOf( "]", start1 );
					if ( end > start1 )
					{
						string[] tok = b.ToString( start1 + 1, end - start1 - 1 ).Split( ':' );
						if ( tok.Length > 1 )
						{
							b.Replace( b.ToString( start1, end - start1 + 1 ), this.RenderLink( tok[ 1 ], tok[ tok.Length == 2 ? 1 : 2 ] ) );
						}
					}
					start = s.IndexOf( Pager.pagePattern, start + 1 );
				}

				render.w(b.ToString());
						
			}
			else
				render.w("");

			if ( ! this.PagerStyle.IsFontEmpty() ||
				this.PagerStyle.ForeColor != System.Drawing.Color.Empty)
			{
				render.w("</font>");
			}

			render.iw("</td></tr></table>");
			render.wl("");
		}

		/// <summary>
		/// The target is the current page plus one, except on the last page or when PageCount is 0,
		/// where it stays on the current page and NextText is written as plain text. For example,
		/// page 3 of 5 links to page 4, while page 5 of 5 shows plain text. The link always uses
		/// the client-side call.
		/// </summary>
		internal string RenderNext()
		{
			int page;

			StringBuilder sb = new StringBuilder();
			StringBuilder temp = new StringBuilder();
				
			if ( this.CurrentPageIndex == this.PageCount || this.PageCount == 0 )
				page = this.CurrentPageIndex;
			else
				page = this.CurrentPageIndex + 1;

			if ( this.CurrentPageIndex != page )
			{
				sb.Append("<a href=\"");
				if (lo != null && lo.Grid != null && lo.Grid.IsWebCrawler())
				{
					sb.Append(lo.Grid.Page.Request.Url.AbsolutePath + "?" + lo.Grid.ClientID + "_page=");
					sb.Append(page.ToString());
				}
				else
					sb.Append("&nbsp");
				sb.Append("\" onclick=\"");
				sb.Append( "javascript:igtbl_pageGrid(event,'" + lo.Name + "'," + page.ToString() + ")" );
				sb.Append("\"");
                    
				if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
					sb.Append( GridRendererBase.concat( temp, " class=\"", this.lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageLink ), "\"" ) );
				else if (ChangeLinksColor)
					sb.Append( GridRendererBase.concat( temp, " style='color:#", GridRendererBase.tohex(this.lo.Pager.PagerStyleMerged.ForeColor.ToArgb(), null ), "'" ) );
					
				sb.Append(">");
				sb.Append(this.NextText);
				sb.Append("</a>");
			}
			else
			{
				sb.Append(this.NextText);
			}

			return sb.ToString();
		}

		/// <summary>
		/// The target is the current page minus one, except on page 1, where PrevText is written as
		/// plain text; for example, page 4 links to page 3.
		/// </summary>
		internal string RenderPrev()
		{
			int page;

			StringBuilder sb = new StringBuilder();
			StringBuilder temp = new StringBuilder();
												
			if ( this.CurrentPageIndex == 1 )
				page = this.CurrentPageIndex;
			else
				page = this.CurrentPageIndex - 1;

			if ( this.CurrentPageIndex != page )
			{
				sb.Append("<a href=\"");
				if (lo != null && lo.Grid != null && lo.Grid.IsWebCrawler())
				{
					sb.Append(lo.Grid.Page.Request.Url.AbsolutePath + "?" + lo.Grid.ClientID + "_page=");
					sb.Append(page.ToString());
				}
				else
					sb.Append("&nbsp");
				sb.Append("\" onclick=\"");
				sb.Append( "javascript:igtbl_pageGrid(event,'" + lo.Name + "'," + page.ToString() + ")" );
				sb.Append("\"");
                    
				if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
					sb.Append( GridRendererBase.concat( temp, " class=\"", this.lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageLink ), "\"" ) );
				else if (ChangeLinksColor)
					sb.Append( GridRendererBase.concat( temp, " style='color:#", GridRendererBase.tohex(this.lo.Pager.PagerStyleMerged.ForeColor.ToArgb(), null ), "'" ) );

				sb.Append(">");
				sb.Append(this.PrevText);
				sb.Append("</a>");
			}
			else
			{
				sb.Append(this.PrevText);
			}

			return sb.ToString();
		}

		internal bool HasEnoughRowsToShowPager()
		{
			// Paging must be on. The pager then shows whenever no layout or grid is known, the
			// user is past page 1, PageCount reaches the minimum, or the larger of the server and
			// loaded row counts divided by PageSize, rounded up, reaches it. For example, with a
			// minimum of 3, PageCount 1, 17 rows and size 8, the ceiling of 2.125 is 3, so the
			// pager shows.
			return this.AllowPaging && 
				( this.Lo == null || this.Lo.Grid == null || this.CurrentPageIndex > 1 ||
				this.PageCount >= this.MinimumPagesForDisplay || 
				System.Math.Ceiling( 
					(double)System.Math.Max( Lo.Grid.serverRowsLength,
						Lo.Rows.Count ) / 
					(double) this.PageSize ) >= this.MinimumPagesForDisplay );
		}

		/// <summary>
		/// Resolves the target: first, prev, next and last follow the same rules as RenderPrev and
		/// RenderNext, and anything else is parsed as an integer. A target below 1 gives an empty
		/// string, for example [page:abc], or last with PageCount 0. The current page shows
		/// linkName as plain text or as a PageCurrent span.
		/// </summary>
		internal string RenderLink( string page, string linkName )
		{
			int p = -1;
			StringBuilder sb = new StringBuilder();
			StringBuilder temp = new StringBuilder();
				
			switch ( page )
			{
				case "first":
					p = 1;
					break;
				case "prev":
					if ( this.CurrentPageIndex == 1)
						p = this.CurrentPageIndex;
					else
						p = this.CurrentPageIndex - 1;
					break;
				case "next":
					if ( this.CurrentPageIndex == this.PageCount || this.PageCount == 0 )
						p = this.CurrentPageIndex;
					else
						p = this.CurrentPageIndex + 1;
					break;
				case "last":
					p = this.PageCount;
					break;
				default:
					// Parse failures are caught so that a bad token leaves p at -1 and renders
					// nothing, rather than throwing during rendering.
					try
					{
						p = int.Parse( page );
					}
					catch ( System.ArgumentNullException )
					{
					}
					catch ( System.FormatException )
					{
					}
					catch ( System.OverflowException )
					{
					}
					break;
			}
			if ( p > 0 )
			{
				if ( this.CurrentPageIndex != p )
				{
					sb.Append("<a href=\"");
					if (lo != null && lo.Grid != null && lo.Grid.IsWebCrawler())
					{
						sb.Append(lo.Grid.Page.Request.Url.AbsolutePath + "?" + lo.Grid.ClientID + "_page=");
						sb.Append(p.ToString());
					}
					else
						sb.Append("&nbsp");
					sb.Append("\" onclick=\"");
					sb.Append( "javascript:igtbl_pageGrid(event,'" + lo.Name + "'," + p.ToString() + ")" );
					sb.Append("\"");
                    
					if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
						sb.Append( " class=\"" + lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageLink ) + "\"" );
					else if (ChangeLinksColor)
						sb.Append( GridRendererBase.concat( temp, " style='color:#", GridRendererBase.tohex(this.lo.Pager.PagerStyleMerged.ForeColor.ToArgb(), null ), "'" ) );

					sb.Append(">");
					sb.Append(linkName);
					sb.Append("</a>");
				}
				else if ( this.lo.Grid.WebAgent.EnableAppStylingResolved )
				{
					sb.Append( "<span" );
						sb.Append( GridRendererBase.concat( temp, " class=\"", lo.AppStylingParticipant.GetObjectRoleClassName( GridStyleRole.PageCurrent ), "\"" ) );
						sb.Append( ">" );
					sb.Append( linkName );
					sb.Append("</span>");
				}
				else
					sb.Append( linkName );
			}

			return sb.ToString();
		}

		/// <summary>
		/// Built-in label defaults; they are also the fall-back of PrevText and NextText and the
		/// values that the constructor and CopyFromSerializable compare against.
		/// </summary>
		internal const string prevText = "Prev";
		internal const string nextText = "Next";

		#region "State Management and Transformation functions"

		/// <summary>
		/// Returns null when nothing needs saving; otherwise it returns the slots base, pager
		/// style, labels and combo style, in the order LoadViewState reads them. A style is saved
		/// only when it has settings. Labels are saved only when every item is a string, so a
		/// single non-string item drops the whole list, and an empty list is stored as null.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override object SaveViewState()
		{
			object webComponentState = null;
			object styleState = null;
			object customState = null;
			object comboStyleState = null;

			webComponentState = base.SaveViewState();

			if ( this.HasStyle )
				styleState = ((IStateManager)this.PagerStyle).SaveViewState();

			if ( this.HasComboStyle )
				comboStyleState = ((IStateManager)this.ComboStyle).SaveViewState();

			if ( this.CustomLabels != null )
			{
				customState = new ArrayList();

				IEnumerator it = this.CustomLabels.GetEnumerator();
				// a fresh enumerator already stands before the first label; iterator methods do not support Reset
				try
				{
					it.Reset();
				}
				catch ( System.NotSupportedException )
				{
				}
				while ( it.MoveNext() )
				{
					if ( it.Current is string )
						((ArrayList)customState).Add( it.Current );
					else
					{
						((ArrayList)customState).Clear();
						break;
					}
				}

				if ( customState != null && ((ArrayList)customState).Count == 0 )
					customState = null;
			}
				
			if ( webComponentState != null || styleState != null || customState != null || comboStyleState != null )
				return new object[] {webComponentState, styleState, customState, comboStyleState};

			return null;
		}

		/// <summary>
		/// Any array length other than four throws. Each non-null slot is restored, and reading
		/// PagerStyle or ComboStyle here creates the style when it is missing. Restored labels
		/// replace the field as an ArrayList of strings.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void LoadViewState(object savedState)
		{
			object[] arrState = null;

			if (savedState == null)
				return;

			arrState = (object[])savedState;

			if (arrState.Length != 4)
				throw new ArgumentException ( SR.GetString("LE_InvalidViewstate") );
			
			if (arrState[0] != null)
				base.LoadViewState(arrState[0]);

			if (arrState[1] != null)
				((IStateManager)this.PagerStyle).LoadViewState(arrState[1]);

			if (arrState[2] != null)
				this.customLabels = (ArrayList)arrState[2];

			if (arrState[3] != null)
				((IStateManager)this.ComboStyle).LoadViewState(arrState[3]);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void TrackViewState()
		{
			base.TrackViewState();
			if ( this.HasStyle )
				((IStateManager)this.PagerStyle).TrackViewState();
			if ( this.HasComboStyle )
				((IStateManager)this.ComboStyle).TrackViewState();
			if ( this.CustomLabels != null && this.CustomLabels is IStateManager )
				((IStateManager)this.CustomLabels).TrackViewState();
		}


		#endregion "State Management and Transformation functions"
		
		#region "CreateBackup/Commit/Rollback functions"

		/// <summary>
		/// Backup, commit and rollback are passed on to the pager style only when it has settings;
		/// the combo style and labels take no part in them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void CreateBackup()
		{
			base.CreateBackup();
			if ( this.HasStyle )
				this.PagerStyle.CreateBackup();
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void Commit()
		{
			base.Commit();
			if ( this.HasStyle )
				this.PagerStyle.Commit();
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override void Rollback()
		{
			base.Rollback();
			if ( this.HasStyle )
				this.PagerStyle.Rollback();
		}
		#endregion "CreateBackup/Commit/Rollback functions"
	}
}
