/*
 * Holds the settings of a grid's filter row: operator captions, on/off and mode switches, and the
 * styles for the filter row, its value dropdown and its operand dropdown. Scalar settings live in
 * ViewState under their property names and fall back to constants when no entry exists. Each style
 * object is created only on first read and registered with the band's application styling, or the
 * layout's when there is no band. The Merged properties build cached combinations of this
 * instance's style with layout defaults, and the Get...ClassName methods turn a style or a style
 * role into a CSS class string. SaveViewState, TrackViewState and Reset touch only styles already
 * created, while LoadViewState creates a style whenever its slot holds data; save and load share
 * one eight-slot array layout.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;


namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Object identifies options that govern the filter row in <b>UltraWebGrid</b>.
	/// </summary>
	public class FilterOptions : WebComponentBase
	{
		#region Private Fields
		// Default Values
		private const string	defaultAllString = "(All)";
		/// <summary>
		/// Each caption constant here, like the one above, is what its property returns while
		/// ViewState has no entry. The constructor compares resource text against it, and the
		/// Is...StringDefault properties compare the current caption against it.
		/// </summary>
		private const string	defaultEmptyString = "(Empty)";
		private const string	defaultNonEmptyString = "(NonEmpty)";
		private const string	defaultLikeString = "Like";
		private const string	defaultNotLikeString = "Not Like";
		private const string	defaultEqualsString = "Equals";
		private const string	defaultNotEqualsString = "Not Equals";
		private const string	defaultGreaterThanString = "Greater Than";
		private const string	defaultGreaterThanOrEqualsString = "Greater Than Or Equals";
		private const string	defaultLessThanString = "Less Than";
		private const string	defaultLessThanOrEqualsString = "Less Than Or Equals";
		private const string	defaultStartsWithString = "Starts With";
		private const string	defaultDoesNotStartWithString = "Does Not Start With";
		private const string	defaultEndsWithString = "Ends With";
		private const string	defaultDoesNotEndWithString = "Does Not End With";
		private const string	defaultContainsString = "Contains";
		private const string	defaultDoesNotContainString = "Does Not Contain";

		/// <summary>
		/// NotSet fallback for GatherFilterData; the FilterIcon getter and its DefaultValue
		/// attribute reuse this same constant.
		/// </summary>
		private const DefaultableBoolean    defaultGatherFilterData = DefaultableBoolean.NotSet;
		/// <summary>
		/// Fallback for DropDownRowCount when ViewState holds no value.
		/// </summary>
		private const int					defaultDropDownRowCount = 0;
		/// <summary>
		/// Layout assigned through the Lo setter. The Lo getter returns it only while Band is null,
		/// yet several class-name methods read this field directly, so a layout reached only
		/// through Band does not count there.
		/// </summary>
		private UltraGridLayout lo			= null;
		/// <summary>
		/// Owning band, if any; when set, new styles register with it and the Lo getter returns its
		/// layout.
		/// </summary>
		private UltraGridBand band			= null;
		/// <summary>
		/// Fallbacks for the two Like wildcard properties, read whenever ViewState holds no entry
		/// for them.
		/// </summary>
		private char			likeSingleCharacterReplaceDefault = '?';
		private char			likeMultiCharacterReplaceDefault = '*';
		/// <summary>
		/// Backing fields of the styles; null means the style was never read. The Has...Style
		/// properties test this so that saving, tracking, resetting and copying skip untouched
		/// styles. These first two are internal, so other grid code can reach them without creating
		/// them.
		/// </summary>
		internal GridItemStyle      filterDropDownStyle = null;
		internal GridItemStyle		filterHighlightRowStyle = null;
		/// <summary>
		/// Results built once, on the first read of the matching Merged property. Nothing in this
		/// class sets them back to null, so later edits to the source styles do not reach a cache
		/// already built.
		/// </summary>
		private GridItemStyle		filterDropDownStyleMerged = null;
		private GridItemStyle		filterHighlightRowStyleMerged = null;
		/// <summary>
		/// Filter row style and its merged cache, following the same lazy pattern as the dropdown
		/// styles.
		/// </summary>
		private GridItemStyle		filterRowStyle = null;
		private GridItemStyle		filterRowStyleMerged = null;
		/// <summary>
		/// Operand dropdown styles; none of these has a merged counterpart.
		/// </summary>
		private GridItemStyle		filterOperandDropDownStyle = null;
		private GridItemStyle		filterOperandItemStyle = null;
		private GridItemStyle		filterOperandItemHoverStyle = null;
		private GridItemStyle		filterOperandButtonStyle = null;
		#endregion Private Fields
		#region Constructor
		/// <summary>
		/// Loads each caption from the resource table and stores it only when it differs from the
		/// built-in constant. When the resource equals the constant, the ViewState key stays
		/// absent, the getter keeps falling back to the constant and nothing extra is written. A
		/// differing resource text goes through the property setter, so it reads back from then on
		/// and the matching Is...StringDefault check returns false.
		/// </summary>
		public FilterOptions() : base()
		{
			string str = SR.GetString("IV_FilterOptions_P_AllString");
			// The string != operator compares ordinally and case-sensitively, so a resource that
			// differs from "(All)" only in case is still stored.
			if (str != defaultAllString)
				this.AllString = str;

			// Each caption repeats the same compare-then-set step. The order among them has no
			// effect, since every caption uses its own ViewState key.
			str = SR.GetString("IV_FilterOptions_P_EmptyString");
			if (str != defaultEmptyString)
				this.EmptyString = str;

			str = SR.GetString("IV_FilterOptions_P_NonEmptyString");
			if (str != defaultNonEmptyString)
				this.NonEmptyString = str;

			str = SR.GetString("IV_FilterOptions_P_Equals");
			if (str != defaultEqualsString)
				this.EqualsString = str;

			str = SR.GetString("IV_FilterOptions_P_NotEquals");
			if (str != defaultNotEqualsString)
				this.NotEqualsString = str;

			str = SR.GetString("IV_FilterOptions_P_Like");
			if (str != defaultLikeString)
				this.LikeString = str;

			str = SR.GetString("IV_FilterOptions_P_NotLike");
			if (str != defaultNotLikeString)
				this.NotLikeString = str;

			str = SR.GetString("IV_FilterOptions_P_GreaterThan");
			if (str != defaultGreaterThanString)
				this.GreaterThanString = str;

			str = SR.GetString("IV_FilterOptions_P_GreaterThanOrEquals");
			if (str != defaultGreaterThanOrEqualsString)
				this.GreaterThanOrEqualsString = str;

			str = SR.GetString("IV_FilterOptions_P_LessThan");
			if (str != defaultLessThanString)
				this.LessThanString = str;

			str = SR.GetString("IV_FilterOptions_P_LessThanOrEquals");
			if (str != defaultLessThanOrEqualsString)
				this.LessThanOrEqualsString = str;

			str = SR.GetString("IV_FilterOptions_P_StartsWith");
			if (str != defaultStartsWithString)
				this.StartsWithString = str;

			str = SR.GetString("IV_FilterOptions_P_DoesNotStartWith");
			if (str != defaultDoesNotStartWithString)
				this.DoesNotStartWithString = str;

			str = SR.GetString("IV_FilterOptions_P_EndsWith");
			if (str != defaultEndsWithString)
				this.EndsWithString = str;

			str = SR.GetString("IV_FilterOptions_P_DoesNotEndWith");
			if (str != defaultDoesNotEndWithString)
				this.DoesNotEndWithString = str;

			str = SR.GetString("IV_FilterOptions_P_Contains");
			if (str != defaultContainsString)
				this.ContainsString = str;

			str = SR.GetString("IV_FilterOptions_P_DoesNotContain");
			if (str != defaultDoesNotContainString)
				this.DoesNotContainString = str;
		}
		#endregion Constructor
		#region Public Properties
		/// <summary>
		/// The band's layout wins whenever Band is set; otherwise this returns the directly
		/// assigned field. The setter writes only the field, so once a band is assigned, a value
		/// set through Lo is not visible through this getter.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		internal UltraGridLayout Lo
		{
			get
			{
				if (this.Band != null)
					return this.Band.Layout;
				else
					return this.lo;
			}
			set
			{
				this.lo = value;
			}
		}

		/// <summary>
		/// Plain reference to the owning band. Setting it changes where styles created afterwards
		/// are registered and which layout Lo returns. Styles already created are not registered
		/// again.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		internal UltraGridBand Band
		{
			get
			{
				return this.band;
			}
			set
			{
				this.band = value;
			}
		}

		/// <summary>
		/// Identifies if a data source will be bound.
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_FilterOption_P_GatherFilterData"),
		DefaultValue(defaultGatherFilterData),
		NotifyParentProperty(true)
		]
		public DefaultableBoolean GatherFilterData
		{
			// Returns NotSet when no entry exists. The scalar properties below follow this same
			// read-or-fallback scheme, each keyed by its own property name.
			get
			{
				if (ViewState["GatherFilterData"] != null)
				{
					// Unboxes directly, so a value of any other type stored under this key would
					// throw InvalidCastException on read.
					return (DefaultableBoolean)ViewState["GatherFilterData"];
				}
				else
				{
					return defaultGatherFilterData;
				}
			}
			set
			{
				ViewState["GatherFilterData"] = value;
			}
		}

		/// <summary>
		/// Identifies if we hyerlink the filter row icon.
		/// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_FilterOption_P_FilterIcon"),
		DefaultValue(defaultGatherFilterData),
		NotifyParentProperty(true)
		]
		public DefaultableBoolean FilterIcon
		{
			// Falls back to the same NotSet constant as GatherFilterData. Its ViewState key is
			// separate, so the two values are set independently.
			get
			{
				if (ViewState["FilterIcon"] != null)
				{
					return (DefaultableBoolean)ViewState["FilterIcon"];
				}
				else
				{
					return defaultGatherFilterData;
				}
			}
			set
			{
				ViewState["FilterIcon"] = value;
			}
		}

		/// <summary>
		/// Identifies the number of rows to be visible in the dropdown for filters.
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_DropDownRowCount"),
		DefaultValue(defaultDropDownRowCount),
		NotifyParentProperty(true)
		]
		public int DropDownRowCount
		{
			// Returns 0 until a value is set. The setter does no range check, so any int, negative
			// ones included, is stored as given.
			get
			{
				if (ViewState["DropDownRowCount"] != null)
				{
					return (int)ViewState["DropDownRowCount"];
				}
				else
				{
					return defaultDropDownRowCount;
				}
			}
			set
			{
				ViewState["DropDownRowCount"] = value;
			}
		}

		/// <summary>
		/// Identifies the character that represents single character replacements.
		/// </summary>
		[
		DefaultValue('?')
		]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public char LikeSingleCharacterReplace
		{
			// Returns '?' until a value is set. The property is hidden from the property grid and
			// from designer serialization, so it is changed only from code.
			get
			{
				if (this.ViewState["LikeSingleCharacterReplace"] == null)
					return this.likeSingleCharacterReplaceDefault;
				else
					return (char)this.ViewState["LikeSingleCharacterReplace"];
			}
			set
			{
				this.ViewState["LikeSingleCharacterReplace"] = value;
			}
		}

		/// <summary>
		/// Identifies the character that represents multiple character replacements.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue('*')
		]
		public char LikeMultiCharacterReplace
		{
			// Same scheme as the single-character wildcard, with '*' as the fallback.
			get
			{
				if (this.ViewState["LikeMultiCharacterReplace"] == null)
					return this.likeMultiCharacterReplaceDefault;
				else
					return (char)this.ViewState["LikeMultiCharacterReplace"];
			}
			set
			{
				this.ViewState["LikeMultiCharacterReplace"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for equals
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_EqualsString"),
		DefaultValue(defaultEqualsString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string EqualsString{
			// Returns the ViewState entry if present, else the constant. Setting the constant's
			// own text stores an entry anyway, and IsEqualsStringDefault still reports true
			// because it compares text, not whether an entry exists.
			get{
				if (this.ViewState["EqualsString"] != null)
					return (string)this.ViewState["EqualsString"];
				else
					return defaultEqualsString;
			}
			// Writes unconditionally and raises no change notification; among the setters, only
			// AllowRowFiltering notifies the grid.
			set{
				this.ViewState["EqualsString"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for not equals
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_NotEqualsString"),
		DefaultValue(defaultNotEqualsString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string NotEqualsString{
			get{
				if (this.ViewState["NotEqualsString"] != null)
					return (string)this.ViewState["NotEqualsString"];
				else
					return defaultNotEqualsString;
			}
			set{
				this.ViewState["NotEqualsString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for like
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_LikeString"),
		DefaultValue(defaultLikeString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string LikeString{
			get{
				if (this.ViewState["LikeString"] != null)
					return (string)this.ViewState["LikeString"];
				else
					return defaultLikeString;
			}
			set{
				this.ViewState["LikeString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for not like
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_NotLikeString"),
		DefaultValue(defaultNotLikeString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string NotLikeString{
			get{
				if (this.ViewState["NotLikeString"] != null)
					return (string)this.ViewState["NotLikeString"];
				else
					return defaultNotLikeString;
			}
			set{
				this.ViewState["NotLikeString"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for greater than
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_GreaterThanString"),
		DefaultValue(defaultGreaterThanString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string GreaterThanString{
			get{
				if (this.ViewState["GreaterThanString"] != null)
					return (string)this.ViewState["GreaterThanString"];
				else
					return defaultGreaterThanString;
			}
			set{
				this.ViewState["GreaterThanString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for greater than or equals
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_GreaterThanOrEqualsString"),
		DefaultValue(defaultGreaterThanOrEqualsString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string GreaterThanOrEqualsString{
			get{
				if (this.ViewState["GreaterThanOrEqualsString"] != null)
					return (string)this.ViewState["GreaterThanOrEqualsString"];
				else
					return defaultGreaterThanOrEqualsString;
			}
			set{
				this.ViewState["GreaterThanOrEqualsString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for less than
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_LessThanString"),
		DefaultValue(defaultLessThanString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string LessThanString{
			get{
				if (this.ViewState["LessThanString"] != null)
					return (string)this.ViewState["LessThanString"];
				else
					return defaultLessThanString;
			}
			set{
				this.ViewState["LessThanString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for less than or equals
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_LessThanOrEqualsString"),
		DefaultValue(defaultLessThanOrEqualsString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string LessThanOrEqualsString{
			get{
				if (this.ViewState["LessThanOrEqualsString"] != null)
					return (string)this.ViewState["LessThanOrEqualsString"];
				else
					return defaultLessThanOrEqualsString;
			}
			set{
				this.ViewState["LessThanOrEqualsString"] = value;
			}
		}
		/// <summary>
		/// Identifies the string to be displayed for starts with
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_StartsWithString"),
		DefaultValue(defaultStartsWithString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string StartsWithString{
			get{
				if (this.ViewState["StartsWithString"] != null)
					return (string)this.ViewState["StartsWithString"];
				else
					return defaultStartsWithString;
			}
			set{
				this.ViewState["StartsWithString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for does not start with
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_DoesNotStartWithString"),
		DefaultValue(defaultDoesNotStartWithString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string DoesNotStartWithString{
			get{
				if (this.ViewState["DoesNotStartWithString"] != null)
					return (string)this.ViewState["DoesNotStartWithString"];
				else
					return defaultDoesNotStartWithString;
			}
			set{
				this.ViewState["DoesNotStartWithString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for ends with
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_EndsWithString"),
		DefaultValue(defaultEndsWithString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string EndsWithString{
			get{
				if (this.ViewState["EndsWithString"] != null)
					return (string)this.ViewState["EndsWithString"];
				else
					return defaultEndsWithString;
			}
			set{
				this.ViewState["EndsWithString"] = value;
			}
		}
		
		/// <summary>
		/// Identifies the string to be displayed for does not end with
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_DoesNotEndWithString"),
		DefaultValue(defaultDoesNotEndWithString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string DoesNotEndWithString{
			get{
				if (this.ViewState["DoesNotEndWithString"] != null)
					return (string)this.ViewState["DoesNotEndWithString"];
				else
					return defaultDoesNotEndWithString;
			}
			set{
				this.ViewState["DoesNotEndWithString"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for contains
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_ContainsString"),
		DefaultValue(defaultContainsString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string ContainsString{
			get{
				if (this.ViewState["ContainsString"] != null)
					return (string)this.ViewState["ContainsString"];
				else
					return defaultContainsString;
			}
			set{
				this.ViewState["ContainsString"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for does not contain
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_DoesNotContainString"),
		DefaultValue(defaultDoesNotContainString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string DoesNotContainString{
			get{
				if (this.ViewState["DoesNotContainString"] != null)
					return (string)this.ViewState["DoesNotContainString"];
				else
					return defaultDoesNotContainString;
			}
			set{
				this.ViewState["DoesNotContainString"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for all
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_AllString"),
		DefaultValue(defaultAllString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string AllString{
			// Besides the resource load in the constructor, this caption is one of the three
			// captions CopyFrom carries over, along with EmptyString and NonEmptyString.
			get{
				if (this.ViewState["AllString"] != null)
					return (string)this.ViewState["AllString"];
				else
					return defaultAllString;
			}
			set{
				this.ViewState["AllString"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for empty
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_EmptyString"),
		DefaultValue(defaultEmptyString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string EmptyString{
			get{
				if (this.ViewState["EmptyString"] != null)
					return (string)this.ViewState["EmptyString"];
				else
					return defaultEmptyString;
			}
			set{
				this.ViewState["EmptyString"] = value;
			}
		}

		/// <summary>
		/// Identifies the string to be displayed for non empty
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_NonEmptyString"),
		DefaultValue(defaultNonEmptyString),
		NotifyParentProperty(true),
		Localizable(true)
		]
		public string NonEmptyString{
			get{
				if (this.ViewState["NonEmptyString"] != null)
					return (string)this.ViewState["NonEmptyString"];
				else
					return defaultNonEmptyString;
			}
			set{
				this.ViewState["NonEmptyString"] = value;
			}
		}

		/// <summary>
		/// Identfies whether the all condition is shown
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_ShowAllCondition"),
		DefaultValue(ShowFilterString.NotSet),
		NotifyParentProperty(true)
		]
		public ShowFilterString ShowAllCondition
		{
			// NotSet until assigned. The three Show...Condition properties use independent
			// ViewState keys, and CopyFrom carries all three.
			get
			{
				if (this.ViewState["ShowAllCondition"] != null)
					return (ShowFilterString)this.ViewState["ShowAllCondition"];
				else
					return ShowFilterString.NotSet;
			}
			set{
				this.ViewState["ShowAllCondition"] = value;
			}
		}

		/// <summary>
		/// Identfies whether the empty condition is shown
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_ShowEmptyCondition"),
		DefaultValue(ShowFilterString.NotSet),
		NotifyParentProperty(true)
		]
		public ShowFilterString ShowEmptyCondition
		{
			get
			{
				if (this.ViewState["ShowEmptyCondition"] != null)
					return (ShowFilterString)this.ViewState["ShowEmptyCondition"];
				else
					return ShowFilterString.NotSet;
			}
			set{
				this.ViewState["ShowEmptyCondition"] = value;
			}
		}

		/// <summary>
		/// Identfies whether the non empty condition is shown
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_ShowNonEmptyCondition"),
		DefaultValue(ShowFilterString.NotSet),
		NotifyParentProperty(true)
		]
		public ShowFilterString ShowNonEmptyCondition
		{
			get
			{
				if (this.ViewState["ShowNonEmptyCondition"] != null)
					return (ShowFilterString)this.ViewState["ShowNonEmptyCondition"];
				else
					return ShowFilterString.NotSet;
			}
			set{
				this.ViewState["ShowNonEmptyCondition"] = value;
			}
		}

		/// <summary>
		/// Indicates whether the server should apply filter when row is added
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_ApplyOnAdd"),
		DefaultValue(DefaultableBoolean.NotSet),
		NotifyParentProperty(true)
		]
		public DefaultableBoolean ApplyOnAdd
		{
			// NotSet until assigned; CopyFrom carries this value over.
			get{
				if (this.ViewState["ApplyOnAdd"] != null)
					return (DefaultableBoolean)this.ViewState["ApplyOnAdd"];
				else
					return DefaultableBoolean.NotSet;
			}
			set{
				this.ViewState["ApplyOnAdd"] = value;
			}
		}

		/// <summary>
		/// Identifies if row filtering is to be allowed if in the filter dropdown, or on the server.
		/// </summary>
		[
			LocalizedDescription("LD_FilterOptions_P_AllowRowFiltering"),
			DefaultValue(RowFiltering.NotSet),
			NotifyParentProperty(true)
		]
		public RowFiltering AllowRowFiltering{
			get{
				if (this.ViewState["AllowRowFiltering"] != null)
					return (RowFiltering)this.ViewState["AllowRowFiltering"];
				else
					return RowFiltering.NotSet;
			}
			// Alone among the setters here, this one notifies the grid after storing the value. It
			// needs both the resolved layout and that layout's grid; with no band and no layout,
			// the value is stored silently.
			set{
				this.ViewState["AllowRowFiltering"] = value;
				// we have to notify the grid to drop its layout.
				if (this.Lo != null && this.Lo.Grid != null)
					this.Lo.Grid.RaiseComponentChanged();
			}
		}

		/// <summary>
		/// Created on first read with this object's tracking flag, so a style first touched after
		/// TrackViewState has started still records its changes for SaveViewState. It is
		/// pre-registered under the FilterDropDown role with the band's app styling when a band
		/// exists, otherwise with the layout's. With neither, the style is created unregistered,
		/// and a band assigned later does not register it.
		/// </summary>
		[
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_FilterOptions_P_RowFilterStyle"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
        ]
		public GridItemStyle FilterDropDownStyle{
			get{
				if (this.filterDropDownStyle == null)
				{
					// Passing IsTrackingViewState covers styles created after TrackViewState ran,
					// because TrackViewState reaches only styles that already exist.
					this.filterDropDownStyle = new GridItemStyle(((IStateManager)this).IsTrackingViewState);
					if (this.Band != null)
						this.Band.AppStylingParticipant.PreRegisterStyle(this.filterDropDownStyle, null, GridStyleRole.FilterDropDown, 350);
					else if (this.lo != null)
						this.lo.AppStylingParticipant.PreRegisterStyle(this.filterDropDownStyle, null, GridStyleRole.FilterDropDown, 350);
				}
				return this.filterDropDownStyle;
			}
		}

		/// <summary>
		/// Same lazy creation and registration as the dropdown style, but under the DropDownSel
		/// role with a different number.
		/// </summary>
		[
			LocalizedDescription("LD_FilterOptions_P_HighlightRowStyle"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			DefaultValue(null),
			NotifyParentProperty(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			LocalizedCategory("LC_Styles"),
			Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
		]
		public GridItemStyle FilterHighlightRowStyle
		{
			get
			{
				if (this.filterHighlightRowStyle == null)
				{
					this.filterHighlightRowStyle = new GridItemStyle(((IStateManager)this).IsTrackingViewState);
					if (this.Band != null)
						this.Band.AppStylingParticipant.PreRegisterStyle(this.filterHighlightRowStyle, null, GridStyleRole.DropDownSel, 375);
					else if (this.lo != null)
						this.lo.AppStylingParticipant.PreRegisterStyle(this.filterHighlightRowStyle, null, GridStyleRole.DropDownSel, 375);
				}
				return this.filterHighlightRowStyle;
			}
		}

		/// <summary>
		/// Built once. It starts empty and copies this instance's own dropdown style if one was
		/// created. Only when there is a band whose layout has MergeStyles on, it then merges the
		/// layout default's dropdown style and the layout's merged row style. Style's merge rule
		/// keeps properties already set, so own beats default and default beats row. Example: own
		/// sets BackColor; default sets BackColor and Font; row sets Font and ForeColor. The result
		/// has own BackColor, the default's Font and the row's ForeColor.
		/// </summary>
		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal GridItemStyle FilterDropDownStyleMerged{
			get{
				if (this.filterDropDownStyleMerged == null)
				{
					this.filterDropDownStyleMerged = new GridItemStyle();
					// Testing HasFilterDropDownStyle avoids creating and registering an empty
					// style just to copy nothing from it.
					if (this.HasFilterDropDownStyle)
						this.filterDropDownStyleMerged.CopyFrom(this.FilterDropDownStyle);

					// Without a band nothing is merged, so an instance attached only to a layout
					// yields just its own style.
					if (this.Band != null && this.Band.Layout.MergeStyles)
					{
						if (this.Band.Layout.FilterOptionsDefault.HasFilterDropDownStyle)
							this.filterDropDownStyleMerged.MergeWith(this.Band.Layout.FilterOptionsDefault.FilterDropDownStyle);
						// Reads the band field directly; it is the same object as Band, which the
						// condition above has already checked.
						this.filterDropDownStyleMerged.MergeWith(this.band.Layout.RowStyleMerged);
					}
				}
				return this.filterDropDownStyleMerged;
			}
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal GridItemStyle FilterHighlightRowStyleMerged
		{
			// Same order as the dropdown merge: own highlight style, then the layout default's
			// highlight style, then the layout's merged row style.
			get
			{
				if (this.filterHighlightRowStyleMerged == null)
				{
					this.filterHighlightRowStyleMerged = new GridItemStyle();
					if (this.HasFilterHighlightRowStyle)
						this.filterHighlightRowStyleMerged.CopyFrom(this.FilterHighlightRowStyle);

					if (this.Band != null && this.Band.Layout.MergeStyles)
					{
						if (this.Band.Layout.FilterOptionsDefault.HasFilterHighlightRowStyle)
							this.filterHighlightRowStyleMerged.MergeWith(this.Band.Layout.FilterOptionsDefault.FilterHighlightRowStyle);
						this.filterHighlightRowStyleMerged.MergeWith(this.band.Layout.RowStyleMerged);
					}
				}
				return this.filterHighlightRowStyleMerged;
			}
		}

		/// <summary>
		/// True once the style getter has run, even if no property was set on the style. Reading
		/// FilterHighlightRowStyle makes this true, so callers test this first to avoid creating
		/// the style.
		/// </summary>
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool HasFilterHighlightRowStyle
		{
			get
			{
				return (this.filterHighlightRowStyle != null);
			}
		}

		/// <summary>
		/// Uses the field lo, so with only a band it returns an empty string. With a layout, an
		/// existing own style yields its generated class. Otherwise, when app styling resolves as
		/// enabled, it returns the class string for the DropDown role, passed as both arguments.
		/// The style itself is registered under FilterDropDown.
		/// </summary>
		internal string GetFilterDropDownClassName()
		{
			if (this.lo != null)
			{
				if (this.HasFilterDropDownStyle)
					return this.lo.AppStylingParticipant.WebAgent.GetClassName(this.FilterDropDownStyle);
				else if (this.lo.AppStylingParticipant.WebAgent.EnableAppStylingResolved)
					return this.lo.AppStylingParticipant.WebAgent.GetStyleClassString(GridStyleRole.DropDown.ToString(), GridStyleRole.DropDown.ToString());
			}
			// Reached with no layout, or with a layout when there is no own style and app styling
			// is off.
			return string.Empty;
		}

		/// <summary>
		/// Same decision as the dropdown class name, with the DropDownSel role as the fallback.
		/// </summary>
		internal string GetFilterHighlightRowClassName()
		{
			if (this.lo != null)
			{
				if (this.HasFilterHighlightRowStyle)
					return this.lo.AppStylingParticipant.WebAgent.GetClassName(this.FilterHighlightRowStyle);
				else if (this.lo.AppStylingParticipant.WebAgent.EnableAppStylingResolved)
					return this.lo.AppStylingParticipant.WebAgent.GetStyleClassString(GridStyleRole.DropDownSel.ToString(), GridStyleRole.DropDownSel.ToString());
			}
			return string.Empty;
		}

		/// <summary>
		/// Identifies whether the dropdown style is initialized.
		/// </summary>
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public bool HasFilterDropDownStyle
		{
			get
			{
				return (this.filterDropDownStyle != null);
			}
		}

		/// <summary>
		/// Identifies the mode in which rows are filtered.
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_RowFilterMode"),
		DefaultValue(RowFilterMode.NotSet),
		NotifyParentProperty(true)
		]
		public RowFilterMode RowFilterMode
		{
			// NotSet until assigned; CopyFrom carries this value over.
			get{
				if (this.ViewState["RowFilterMode"] != null)
					return (RowFilterMode)this.ViewState["RowFilterMode"];
				else
					return RowFilterMode.NotSet;
			}
			set{
				this.ViewState["RowFilterMode"] = value;
			}
		}

		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool HasFilterRowStyle
		{
			get
			{
				return (this.filterRowStyle != null);
			}
		}

		/// <summary>
		/// Lazily created like the other styles and registered under the ItemCell role with its own
		/// number.
		/// </summary>
		[
			LocalizedCategory("LC_Styles"),
			LocalizedDescription("LD_FilterOptions_P_RowStyle"),
			DefaultValue(null),
			NotifyParentProperty(true),
			PersistenceMode(PersistenceMode.InnerProperty),
			Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
        ]
		public GridItemStyle FilterRowStyle{
			get{
				if (this.filterRowStyle == null)
				{
					this.filterRowStyle = new GridItemStyle(((IStateManager)this).IsTrackingViewState);
					if (this.Band != null)
						this.Band.AppStylingParticipant.PreRegisterStyle(this.filterRowStyle, null, GridStyleRole.ItemCell, 125);
					else if (this.lo != null)
						this.lo.AppStylingParticipant.PreRegisterStyle(this.filterRowStyle, null, GridStyleRole.ItemCell, 125);
				}
				return this.filterRowStyle;
			}
		}

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal GridItemStyle FilterRowStyleMerged{
			// Three cases. With a band and MergeStyles on, it merges the layout default's filter
			// row style, then the band's merged row style. With only a layout and MergeStyles on,
			// it merges the layout's merged row style, skipping the default filter options.
			// Otherwise the result is only this instance's own style, if one was created.
			get{
				if (this.filterRowStyleMerged == null)
				{
					this.filterRowStyleMerged = new GridItemStyle();
					if (this.HasFilterRowStyle)
						this.filterRowStyleMerged.CopyFrom(this.FilterRowStyle);

					// Because Band is non-null here, Lo resolves to Band.Layout, so both checks
					// read the band's layout.
					if (this.Band != null && this.Lo.MergeStyles)
					{
						if (this.Lo.FilterOptionsDefault.HasFilterRowStyle)
							this.filterRowStyleMerged.MergeWith(this.Lo.FilterOptionsDefault.FilterRowStyle);
						this.filterRowStyleMerged.MergeWith(this.Band.RowStyleMerged);
					}
					else if (this.Lo != null && this.Lo.MergeStyles)
					{
						// The layout-only path does not consult FilterOptionsDefault, so an
						// instance attached directly to a layout never merges with the default
						// options object.
						this.filterRowStyleMerged.MergeWith(this.Lo.RowStyleMerged);
					}
				}
				return this.filterRowStyleMerged;
			}
		}
		/// <summary>
		/// Layout path: the own style's class, else the Item role class when app styling is on. The
		/// band path runs only when lo is null, and returns a class only for an own style that was
		/// created, with no role fallback. Registration of this style uses ItemCell, but the
		/// fallback class uses Item.
		/// </summary>
		internal string GetFilterRowClassName()
		{
			if (this.lo != null)
			{
				if (this.HasFilterRowStyle)
					return this.lo.AppStylingParticipant.WebAgent.GetClassName(this.FilterRowStyle);
				else if (this.lo.AppStylingParticipant.WebAgent.EnableAppStylingResolved)
					return this.lo.AppStylingParticipant.WebAgent.GetStyleClassString(GridStyleRole.Item.ToString(), GridStyleRole.Item.ToString());
			}
			else if (this.Band != null && this.HasFilterRowStyle)
			{
				return this.Band.AppStylingParticipant.WebAgent.GetClassName(this.FilterRowStyle);
			}
			// Reached when neither path produced a class.
			return string.Empty;
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool HasFilterOperandDropDownStyle
		{
			get
			{
				return (this.filterOperandDropDownStyle != null);
			}
		}
		/// <summary>
		/// Lazily created and registered under the FilterOperandDropDown role.
		/// </summary>
		[
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_FilterOptions_P_FilterOperandDropDownStyle"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
        ]
		public GridItemStyle FilterOperandDropDownStyle{
			get{
				if (this.filterOperandDropDownStyle == null)
				{
					this.filterOperandDropDownStyle = new GridItemStyle(((IStateManager)this).IsTrackingViewState);
					if (this.Band != null)
						this.Band.AppStylingParticipant.PreRegisterStyle(this.filterOperandDropDownStyle, null, GridStyleRole.FilterOperandDropDown, 350);
					else if (this.lo != null)
						this.lo.AppStylingParticipant.PreRegisterStyle(this.filterOperandDropDownStyle, null, GridStyleRole.FilterOperandDropDown, 350);
				}
				return this.filterOperandDropDownStyle;
			}
		}
		/// <summary>
		/// Same shape as GetFilterRowClassName. The layout path falls back to the DropDown role
		/// class, and the band path serves only an own style.
		/// </summary>
		internal string GetFilterOperandDropDownClassName()
		{
			if (this.lo != null)
			{
				if (this.HasFilterOperandDropDownStyle)
					return this.lo.AppStylingParticipant.WebAgent.GetClassName(this.FilterOperandDropDownStyle);
				else if (this.lo.AppStylingParticipant.WebAgent.EnableAppStylingResolved)
					return this.lo.AppStylingParticipant.WebAgent.GetStyleClassString(GridStyleRole.DropDown.ToString(), GridStyleRole.DropDown.ToString());
			}
			else if (this.Band != null && this.HasFilterOperandDropDownStyle)
			{
				return this.Band.AppStylingParticipant.WebAgent.GetClassName(this.FilterOperandDropDownStyle);
			}
			return string.Empty;
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool HasFilterOperandItemStyle
		{
			get
			{
				return (this.filterOperandItemStyle != null);
			}
		}
		/// <summary>
		/// Lazily created and registered with the None role.
		/// </summary>
		[
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_FilterOptions_P_FilterOperandItemStyle"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
        ]
		public GridItemStyle FilterOperandItemStyle{
			get{
				if (this.filterOperandItemStyle == null)
				{
					this.filterOperandItemStyle = new GridItemStyle(((IStateManager)this).IsTrackingViewState);
					if (this.Band != null)
						this.Band.AppStylingParticipant.PreRegisterStyle(this.filterOperandItemStyle, null, GridStyleRole.None, 375);
					else if (this.lo != null)
						this.lo.AppStylingParticipant.PreRegisterStyle(this.filterOperandItemStyle, null, GridStyleRole.None, 375);
				}
				return this.filterOperandItemStyle;
			}
		}
		/// <summary>
		/// Returns a class only when both lo and an own style exist; there is no role fallback, so
		/// app styling alone yields an empty string.
		/// </summary>
		internal string GetFilterOperandItemClassName()
		{
			if (this.lo != null && this.HasFilterOperandItemStyle)
				return this.lo.AppStylingParticipant.WebAgent.GetClassName(this.FilterOperandItemStyle);
			return string.Empty;
		}
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool HasFilterOperandItemHoverStyle
		{
			get
			{
				return (this.filterOperandItemHoverStyle != null);
			}
		}
		/// <summary>
		/// Lazily created and registered under the DropDownSel role, the same role as the highlight
		/// style, with a different number.
		/// </summary>
		[
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_FilterOptions_P_FilterOperandItemHoverStyle"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
        ]
		public GridItemStyle FilterOperandItemHoverStyle{
			get{
				if (this.filterOperandItemHoverStyle == null)
				{
					this.filterOperandItemHoverStyle = new GridItemStyle(((IStateManager)this).IsTrackingViewState);
					if (this.Band != null)
						this.Band.AppStylingParticipant.PreRegisterStyle(this.filterOperandItemHoverStyle, null, GridStyleRole.DropDownSel, 400);
					else if (this.lo != null)
						this.lo.AppStylingParticipant.PreRegisterStyle(this.filterOperandItemHoverStyle, null, GridStyleRole.DropDownSel, 400);
				}
				return this.filterOperandItemHoverStyle;
			}
		}
		/// <summary>
		/// Same decision as the highlight class name, with the DropDownSel role as the fallback.
		/// </summary>
		internal string GetFilterOperandItemHoverClassName()
		{
			if (this.lo != null)
			{
				if (this.HasFilterOperandItemHoverStyle)
					return this.lo.AppStylingParticipant.WebAgent.GetClassName(this.FilterOperandItemHoverStyle);
				else if (this.lo.AppStylingParticipant.WebAgent.EnableAppStylingResolved)
					return this.lo.AppStylingParticipant.WebAgent.GetStyleClassString(GridStyleRole.DropDownSel.ToString(), GridStyleRole.DropDownSel.ToString());
			}
			return string.Empty;
		}
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool HasFilterOperandButtonStyle
		{
			get
			{
				return (this.filterOperandButtonStyle != null);
			}
		}
		/// <summary>
		/// Lazily created and registered under the FilterOperandButton role.
		/// </summary>
		[
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_FilterOptions_P_FilterOperandButtonStyle"),
		DefaultValue(null),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
        ]
		public GridItemStyle FilterOperandButtonStyle
		{
			get
			{
				if (this.filterOperandButtonStyle == null)
				{
					this.filterOperandButtonStyle = new GridItemStyle(((IStateManager)this).IsTrackingViewState);
					if (this.Band != null)
						this.Band.AppStylingParticipant.PreRegisterStyle(this.filterOperandButtonStyle, null, GridStyleRole.FilterOperandButton, 375);
					else if (this.lo != null)
						this.lo.AppStylingParticipant.PreRegisterStyle(this.filterOperandButtonStyle, null, GridStyleRole.FilterOperandButton, 375);
				}
				return this.filterOperandButtonStyle;
			}
		}
		/// <summary>
		/// Unlike the other class-name methods, this checks the band first. With a band, an own
		/// style gives its class via the overload with false; otherwise it returns an empty string
		/// even if a layout exists. Without a band but with lo, it builds a space-joined list.
		/// First comes the None role class when app styling is on, then the own style's class or,
		/// failing that with app styling on, the FilterOperandButton role class. Example: app
		/// styling on and no own style gives "&lt;None class&gt; &lt;FilterOperandButton
		/// class&gt;".
		/// </summary>
		internal string GetFilterOperandButtonClassName()
		{
			if (this.Band != null)
			{
				if (this.HasFilterOperandButtonStyle)
					return this.Band.AppStylingParticipant.WebAgent.GetClassName(this.FilterOperandButtonStyle, false);
			}
			else if (this.lo != null)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (this.lo.AppStylingParticipant.WebAgent.EnableAppStylingResolved)
					sb.Append(this.lo.AppStylingParticipant.WebAgent.GetStyleClassString((int)GridStyleRole.None));
				if (this.HasFilterOperandButtonStyle)
				{
					// The separator is added only when something precedes it, so with app styling
					// off the result is the own style's class with no leading space.
					if (sb.Length > 0)
						sb.Append(" ");
					sb.Append(this.lo.AppStylingParticipant.WebAgent.GetClassName(this.FilterOperandButtonStyle));
				}
				else if (this.lo.AppStylingParticipant.WebAgent.EnableAppStylingResolved)
				{
					if (sb.Length > 0)
						sb.Append(" ");
					sb.Append(this.lo.AppStylingParticipant.WebAgent.GetStyleClassString((int)GridStyleRole.FilterOperandButton));
				}
				return sb.ToString();
			}
			// Reached with a band but no own button style, or with neither a band nor a layout.
			return string.Empty;
		}

		/// <summary>
		/// Identifies how the ultragrid compares values on the server.
		/// </summary>
		[
        DefaultValue(FilterComparisonType.Default),
        LocalizedDescription("LD_UltraGridColumn_FilterComparisonType"),
        NotifyParentProperty(true)
		]
		public FilterComparisonType FilterComparisonType
		{
			// Default until assigned; stored like the other scalar settings.
			get{
				if (this.ViewState["FilterComparisonType"] != null)
					return (FilterComparisonType)this.ViewState["FilterComparisonType"];
				else
					return FilterComparisonType.Default;
			}
			set{
				this.ViewState["FilterComparisonType"] = value;
			}
		}

		/// <summary>
		/// Identifies if the filter UI should be a text box or a dropdown
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_FilterUIType"),
		DefaultValue(FilterUIType.Default),
		NotifyParentProperty(true)
		]
		public FilterUIType FilterUIType
		{
			// Default until assigned; CopyFrom carries this value over along with RowFilterMode
			// and FilterRowView.
			get{
				if (this.ViewState["FilterUIType"] != null)
					return (FilterUIType)this.ViewState["FilterUIType"];
				else
					return FilterUIType.Default;
			}
			set{
				this.ViewState["FilterUIType"] = value;
			}
		}
		/// <summary>
		/// Identifies the row in which the filter row is be displayed.
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_FilterRowView"),
		DefaultValue(RowLocation.NotSet),
		NotifyParentProperty(true)
		]
		public RowLocation FilterRowView
		{
			get{
				if (this.ViewState["FilterRowView"] != null)
					return (RowLocation)this.ViewState["FilterRowView"];
				else
					return RowLocation.NotSet;
			}
			set{
				this.ViewState["FilterRowView"] = value;
			}
		}
		/// <summary>
		/// Identifies when the filtering user interface will be evaluated
		/// </summary>
		[
		LocalizedDescription("LD_FilterOptions_P_FilterEvaluationTrigger"),
		DefaultValue(FilterEvaluationTrigger.NotSet),
		NotifyParentProperty(true),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public FilterEvaluationTrigger FilterEvaluationTrigger {
			// NotSet until assigned. Hidden from the property grid, editor browsing and designer
			// serialization, it is set only from code.
			get{
				if (this.ViewState["FilterEvaluationTrigger"] != null)
					return (FilterEvaluationTrigger)this.ViewState["FilterEvaluationTrigger"];
				else
					return FilterEvaluationTrigger.NotSet;
			}
			set{
				this.ViewState["FilterEvaluationTrigger"] = value;
			}
		}

		/// <summary>
		/// Returns true if the all string is default
		/// </summary>
		internal bool IsAllStringDefault
		{
			// Compares the effective text, so this is true both when nothing is stored and when
			// the stored caption equals the constant. The comparison is ordinal, so "(all)" counts
			// as not default. Each of the Is...Default properties below works the same way on its
			// own caption.
			get
			{
				return this.AllString == defaultAllString;
			}
		}
		
		/// <summary>
		/// Returns true if the empty string is default
		/// </summary>
		internal bool IsEmptyStringDefault
		{
			get
			{
				return this.EmptyString == defaultEmptyString;
			}
		}

		/// <summary>
		/// Returns true if the non empty string is default
		/// </summary>
		internal bool IsNonEmptyStringDefault
		{
			get
			{
				return this.NonEmptyString == defaultNonEmptyString;
			}
		}

		/// <summary>
		/// Returns true if the equals string is default
		/// </summary>
		internal bool IsEqualsStringDefault
		{
			get
			{
				return this.EqualsString == defaultEqualsString;
			}
		}
		/// <summary>
		/// Returns true if the not equals string is default
		/// </summary>
		internal bool IsNotEqualsStringDefault
		{
			get
			{
				return this.NotEqualsString == defaultNotEqualsString;
			}
		}

		/// <summary>
		/// Returns true if the like string is default
		/// </summary>
		internal bool IsLikeStringDefault
		{
			get
			{
				return this.LikeString == defaultLikeString;
			}
		}

		/// <summary>
		/// Returns true if the not like string is default
		/// </summary>
		internal bool IsNotLikeStringDefault
		{
			get
			{
				return this.NotLikeString == defaultNotLikeString;
			}
		}

		/// <summary>
		/// Returns true if the greater than string is default
		/// </summary>
		internal bool IsGreaterThanStringDefault
		{
			get
			{
				return this.GreaterThanString == defaultGreaterThanString;
			}
		}
		/// <summary>
		/// Returns true if the greater than or equals string is default
		/// </summary>
		internal bool IsGreaterThanOrEqualsStringDefault
		{
			get
			{
				return this.GreaterThanOrEqualsString == defaultGreaterThanOrEqualsString;
			}
		}

		/// <summary>
		/// Returns true if the less than string is default
		/// </summary>
		internal bool IsLessThanStringDefault
		{
			get
			{
				return this.LessThanString == defaultLessThanString;
			}
		}
		/// <summary>
		/// Returns true if the less than or equals string is default
		/// </summary>
		internal bool IsLessThanOrEqualsStringDefault
		{
			get
			{
				return this.LessThanOrEqualsString == defaultLessThanOrEqualsString;
			}
		}
		/// <summary>
		/// Returns true if the contains string is default
		/// </summary>
		internal bool IsContainsStringDefault
		{
			get
			{
				return this.ContainsString == defaultContainsString;
			}
		}
		/// <summary>
		/// Returns true if the does not contain string is default
		/// </summary>
		internal bool IsDoesNotContainStringDefault
		{
			get
			{
				return this.DoesNotContainString == defaultDoesNotContainString;
			}
		}

		/// <summary>
		/// Returns true if the starts with string is default
		/// </summary>
		internal bool IsStartsWithStringDefault
		{
			get
			{
				return this.StartsWithString == defaultStartsWithString;
			}
		}

		/// <summary>
		/// Returns true if the does not start with string is default
		/// </summary>
		internal bool IsDoesNotStartWithStringDefault
		{
			get
			{
				return this.DoesNotStartWithString == defaultDoesNotStartWithString;
			}
		}

		/// <summary>
		/// Returns true if the ends with string is default
		/// </summary>
		internal bool IsEndsWithStringDefault
		{
			get
			{
				return this.EndsWithString == defaultEndsWithString;
			}
		}

		/// <summary>
		/// Returns true if the does not end with string is default
		/// </summary>
		internal bool IsDoesNotEndWithStringDefault
		{
			get
			{
				return this.DoesNotEndWithString == defaultDoesNotEndWithString;
			}
		}

		#endregion Public Properties
		#region Public Methods

		/// <summary>
		/// Overrides ToString  method
		/// </summary>
		/// <returns>An empty string.</returns>
		public override string ToString()
		{
			// Returns an empty string no matter what is set, so nothing shows wherever this object
			// is displayed through ToString.
			return "";
		}

		#endregion Public Methods

		#region Overriden Behavior

		#region Persistence

		/// <summary>
		/// Expects exactly the eight-slot array that SaveViewState builds. A null state returns at
		/// once, matching the null that SaveViewState gives for an untouched instance. For each
		/// non-null style slot, the style getter runs first, which creates and registers the style,
		/// so a style saved on one request exists again on the next.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override void LoadViewState( object savedState )
		{

			if ( null == savedState )
				return;
			// A state that is not an object array throws InvalidCastException here, before the
			// length check.
			Object[] myState = (Object[])savedState;
			const int expectedViewStateSize = 8;
			if ( myState.Length != expectedViewStateSize ) // increase this value if additional states (fields) are added in SaveViewState during RegisterSaveState
				throw new ArgumentException( SR.GetString("LE_InvalidViewstate") );
			// Slot 0 is passed to the base class only when it is non-null.
			if ( myState[0] != null) 
				base.LoadViewState( myState[0] );
			// Slot order must mirror SaveViewState: 1 dropdown, 2 highlight, 3 filter row, 4
			// operand item, 5 operand hover, 6 operand dropdown, 7 operand button. Swapping two
			// indexes would load one style's state into another.
			if (myState[1] != null)
				((IStateManager)this.FilterDropDownStyle).LoadViewState(myState[1]);
			if (myState[2] != null)
				((IStateManager)this.FilterHighlightRowStyle).LoadViewState(myState[2]);
			if (myState[3] != null)
				((IStateManager)this.FilterRowStyle).LoadViewState(myState[3]);
			if (myState[4] != null)
				((IStateManager)this.FilterOperandItemStyle).LoadViewState(myState[4]);
			if (myState[5] != null)
				((IStateManager)this.FilterOperandItemHoverStyle).LoadViewState(myState[5]);
			if (myState[6] != null)
				((IStateManager)this.FilterOperandDropDownStyle).LoadViewState(myState[6]);
			if (myState[7] != null)
				((IStateManager)this.FilterOperandButtonStyle).LoadViewState(myState[7]);

		}

		[ 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public override object SaveViewState( )
		{
			// Slot 0 holds the base state, and each created style's own saved state goes into its
			// slot; untouched styles leave their slot null. The array size must match
			// expectedViewStateSize in LoadViewState.
			Object[] ret = new Object[8];
			ret[0] = base.SaveViewState();
			if (this.HasFilterDropDownStyle)
				ret[1] = ((IStateManager)this.FilterDropDownStyle).SaveViewState();
			if (this.HasFilterHighlightRowStyle)
				ret[2] = ((IStateManager)this.FilterHighlightRowStyle).SaveViewState();
			if (this.HasFilterRowStyle)
				ret[3] = ((IStateManager)this.FilterRowStyle).SaveViewState();
			if (this.HasFilterOperandItemStyle)
				ret[4] = ((IStateManager)this.FilterOperandItemStyle).SaveViewState();
			if (this.HasFilterOperandItemHoverStyle)
				ret[5] = ((IStateManager)this.FilterOperandItemHoverStyle).SaveViewState();
			if (this.HasFilterOperandDropDownStyle)
				ret[6] = ((IStateManager)this.FilterOperandDropDownStyle).SaveViewState();
			if (this.HasFilterOperandButtonStyle)
				ret[7] = ((IStateManager)this.FilterOperandButtonStyle).SaveViewState();

			// Returns the array as soon as any slot is non-null; if all eight are null, it returns
			// null, so an unchanged instance adds nothing to page state. Example: if only
			// FilterRowStyle holds changes and the base returned null, the array carries data in
			// slot 3 alone.
			for (int i = 0; i < ret.Length; i++)
			{
				if (ret[i] != null)
					return ret;
			}
			return null;
		} 

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override void TrackViewState()
		{
			// Starts tracking on the base and on the styles that exist now. Styles created later
			// begin tracking through their constructor argument instead, so between the two paths
			// every style is covered.
			base.TrackViewState();
			if (this.HasFilterDropDownStyle)
				((IStateManager)this.FilterDropDownStyle).TrackViewState();
			if (this.HasFilterHighlightRowStyle)
				((IStateManager)this.FilterHighlightRowStyle).TrackViewState();
			if (this.HasFilterRowStyle)
				((IStateManager)this.FilterRowStyle).TrackViewState();
			if (this.HasFilterOperandItemStyle)
				((IStateManager)this.FilterOperandItemStyle).TrackViewState();
			if (this.HasFilterOperandItemHoverStyle)
				((IStateManager)this.FilterOperandItemHoverStyle).TrackViewState();
			if (this.HasFilterOperandDropDownStyle)
				((IStateManager)this.FilterOperandDropDownStyle).TrackViewState();
			if (this.HasFilterOperandButtonStyle)
				((IStateManager)this.FilterOperandButtonStyle).TrackViewState();

		}

		#endregion Persistence

		/// <summary>
		/// Resets all properties, including the children, back to their default values.
		/// </summary>
		public override void Reset()
		{
			// Styles are reset only if created, so resetting never creates and registers empty
			// styles through the getters.
			base.Reset(); // call the base's reset
			if (this.HasFilterDropDownStyle)
				((System.Web.UI.WebControls.Style)this.FilterDropDownStyle).Reset();
			if (this.HasFilterHighlightRowStyle)
				((System.Web.UI.WebControls.Style)this.FilterHighlightRowStyle).Reset();
			if (this.HasFilterRowStyle)
				((System.Web.UI.WebControls.Style)this.FilterRowStyle).Reset();
			if (this.HasFilterOperandItemStyle)
				((System.Web.UI.WebControls.Style)this.FilterOperandItemStyle).Reset();
			if (this.HasFilterOperandItemHoverStyle)
				((System.Web.UI.WebControls.Style)this.FilterOperandItemHoverStyle).Reset();
			if (this.HasFilterOperandDropDownStyle)
				((System.Web.UI.WebControls.Style)this.FilterOperandDropDownStyle).Reset();
			if (this.HasFilterOperandButtonStyle)
				((System.Web.UI.WebControls.Style)this.FilterOperandButtonStyle).Reset();

		}

		/// <summary>
		/// Copies the properties from another source.
		/// </summary>
		/// <param name="source">The FilterOptions instance from which to copy the values.</param>
		/// <returns>The same FilterOptions instance with the new values.</returns>
		public FilterOptions CopyFrom(FilterOptions source)
		{
			// Copies eleven scalar settings through the property setters, so each becomes an
			// explicit ViewState entry even when it equals its default. A null source throws
			// NullReferenceException here, before anything is written. Returns this instance.
			this.AllowRowFiltering		= source.AllowRowFiltering;
			this.AllString				= source.AllString;
			this.ApplyOnAdd				= source.ApplyOnAdd;
			this.EmptyString			= source.EmptyString;
			this.NonEmptyString			= source.NonEmptyString;
			this.ShowAllCondition		= source.ShowAllCondition;
			this.ShowEmptyCondition		= source.ShowEmptyCondition;
			this.ShowNonEmptyCondition	= source.ShowNonEmptyCondition;
			this.RowFilterMode			= source.RowFilterMode;
			this.FilterUIType			= source.FilterUIType;
			this.FilterRowView			= source.FilterRowView;

			// The own dropdown style is cleared first, so the copied dropdown style replaces its
			// earlier settings. If the source has no dropdown style, the target's dropdown style
			// ends up reset.
			if (this.HasFilterDropDownStyle)
				((System.Web.UI.WebControls.Style)this.FilterDropDownStyle).Reset();
			if (source.HasFilterDropDownStyle)
				this.FilterDropDownStyle.CopyFrom(source.FilterDropDownStyle);
			// Each remaining style is copied only when the source has created it; a style the
			// source never touched leaves this instance's matching style as it was.
			if (source.HasFilterHighlightRowStyle)
				this.FilterHighlightRowStyle.CopyFrom(source.FilterHighlightRowStyle);
			if (source.HasFilterRowStyle)
				this.FilterRowStyle.CopyFrom(source.FilterRowStyle);
			if (source.HasFilterOperandDropDownStyle)
				this.FilterOperandDropDownStyle.CopyFrom(source.FilterOperandDropDownStyle);
			if (source.HasFilterOperandItemHoverStyle)
				this.FilterOperandItemHoverStyle.CopyFrom(source.FilterOperandItemHoverStyle);
			if (source.HasFilterOperandItemStyle)
				this.FilterOperandItemStyle.CopyFrom(source.FilterOperandItemStyle);
			if (source.HasFilterOperandButtonStyle)
				this.FilterOperandButtonStyle.CopyFrom(source.FilterOperandButtonStyle);

			

			// Returns this instance, so a call can be chained or used inline.
			return this;
		}
		#endregion Overriden Behavior
	}
}
