namespace Infragistics.WebUI.UltraWebTab
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	#region TabItem
	/// <summary>An item of the tab strip: a Tab or a TabSeparator.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TabItem
	{
		internal Style style;
		// Class names per style role (AppStyleIds) when app styling resolved them.
		internal string[] cssNames;
		private string text = string.Empty;
		private string key = string.Empty;
		private string tooltip = string.Empty;
		private bool nextRow;
		private object tag;

		public TabItem()
		{
		}

		internal TabItem(string text, bool isTrack)
		{
			this.Text = text;
		}

		/// <summary>True for a Tab, false for a separator.</summary>
		internal virtual bool isTab { get { return false; } }

		[DefaultValue("")]
		public string Text
		{
			get { return this.text; }
			set { this.text = value == null ? string.Empty : value; }
		}

		[DefaultValue("")]
		public string Key
		{
			get { return this.key; }
			set { this.key = value == null ? string.Empty : value; }
		}

		[DefaultValue("")]
		public string Tooltip
		{
			get { return this.tooltip; }
			set { this.tooltip = value == null ? string.Empty : value; }
		}

		/// <summary>Starts a new row of tabs (MultiRow display).</summary>
		[DefaultValue(false)]
		public bool NextRow
		{
			get { return this.nextRow; }
			set { this.nextRow = value; }
		}

		[Browsable(false), DefaultValue(null)]
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style Style
		{
			get
			{
				if (this.style == null)
					this.style = new Style();
				return this.style;
			}
		}

		public override string ToString()
		{
			return this.text;
		}
	}
	#endregion // TabItem

	/// <summary>How a tab's content takes part in asynchronous loading.</summary>
	public enum AsyncTabOption { NotSet = 0, LoadOnDemand = 1, Excluded = 2 }

	#region Tab
	/// <summary>A tab: its caption and its content pane (controls, a user control or a page in a frame).</summary>
	public class Tab : TabItem
	{
		internal UltraWebTab owner;
		internal Style hoverStyle;
		internal Style selectedStyle;
		internal Style disabledStyle;
		internal bool templateModified = true;
		internal bool wasRendered;
		private ContentPane contentPane;
		private ITemplate contentTemplate;
		private string id = string.Empty;
		private string targetUrl = string.Empty;
		private string userControlUrl = string.Empty;
		private string frameTitle = string.Empty;
		private Color borderColor = Color.Empty;
		private BorderStyle borderStyle = BorderStyle.NotSet;
		private Unit borderWidth = Unit.Empty;
		private OverflowType scrollable = ContentPane.DefOverflowType;
		private bool enableRelativeLayout;
		private bool enabled = true;
		private bool visible = true;
		private AsyncTabOption asyncOption = AsyncTabOption.NotSet;

		public Tab()
		{
		}

		public Tab(string text) : base(text, false)
		{
		}

		internal override bool isTab { get { return true; } }

		/// <summary>The container of the tab's controls.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ContentPane ContentPane
		{
			get
			{
				if (this.contentPane == null)
				{
					this.contentPane = new ContentPane();
					this.contentPane.SetOwner(this, true);
				}
				return this.contentPane;
			}
		}

		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ContentPane))]
		public ITemplate ContentTemplate
		{
			get { return this.contentTemplate; }
			set { this.contentTemplate = value; this.templateModified = true; }
		}

		[DefaultValue("")]
		public string ID
		{
			get { return this.id; }
			set { this.id = value == null ? string.Empty : value; }
		}

		/// <summary>A page shown in a frame as the tab's content.</summary>
		[DefaultValue("")]
		public string TargetUrl
		{
			get { return this.targetUrl; }
			set { this.targetUrl = value == null ? string.Empty : value; }
		}

		[DefaultValue("")]
		public string UserControlUrl
		{
			get { return this.userControlUrl; }
			set { this.userControlUrl = value == null ? string.Empty : value; this.templateModified = true; }
		}

		[DefaultValue("")]
		public string FrameTitle
		{
			get { return this.frameTitle; }
			set { this.frameTitle = value == null ? string.Empty : value; }
		}

		public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; } }
		public BorderStyle BorderStyle { get { return this.borderStyle; } set { this.borderStyle = value; } }
		public Unit BorderWidth { get { return this.borderWidth; } set { this.borderWidth = value; } }
		public OverflowType Scrollable { get { return this.scrollable; } set { this.scrollable = value; } }
		public bool EnableRelativeLayout { get { return this.enableRelativeLayout; } set { this.enableRelativeLayout = value; } }

		[DefaultValue(true)]
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; } }

		[DefaultValue(true)]
		public bool Visible { get { return this.visible; } set { this.visible = value; } }

		[DefaultValue(AsyncTabOption.NotSet)]
		public AsyncTabOption AsyncOption { get { return this.asyncOption; } set { this.asyncOption = value; } }

		public Style HoverStyle { get { if (this.hoverStyle == null) this.hoverStyle = new Style(); return this.hoverStyle; } }
		public Style SelectedStyle { get { if (this.selectedStyle == null) this.selectedStyle = new Style(); return this.selectedStyle; } }
		public Style DisabledStyle { get { if (this.disabledStyle == null) this.disabledStyle = new Style(); return this.disabledStyle; } }

		/// <summary>A control of the tab's content pane.</summary>
		public Control FindControl(string id)
		{
			return this.contentPane == null ? null : this.contentPane.FindControl(id);
		}
	}
	#endregion // Tab

	#region Tabs
	/// <summary>The items of a tab strip; Tab indexes count Tab objects only.</summary>
	public class Tabs : CollectionBase
	{
		private UltraWebTab owner;

		internal void SetOwner(UltraWebTab owner)
		{
			this.owner = owner;
			foreach (TabItem item in this.InnerList)
			{
				Tab tab = item as Tab;
				if (tab != null)
					tab.owner = owner;
			}
		}

		public TabItem this[int index]
		{
			get { return (TabItem)this.InnerList[index]; }
		}

		/// <summary>The Tab of this Key.</summary>
		public TabItem this[string key]
		{
			get
			{
				foreach (TabItem item in this.InnerList)
					if (item.Key == key)
						return item;
				return null;
			}
		}

		public int Add(TabItem item)
		{
			Tab tab = item as Tab;
			if (tab != null)
				tab.owner = this.owner;
			if (this.owner != null)
				this.owner.templateModified = true;
			return this.InnerList.Add(item);
		}

		public void Insert(int index, TabItem item)
		{
			Tab tab = item as Tab;
			if (tab != null)
				tab.owner = this.owner;
			if (this.owner != null)
				this.owner.templateModified = true;
			this.InnerList.Insert(index, item);
		}

		public void Remove(TabItem item)
		{
			this.InnerList.Remove(item);
			if (this.owner != null)
				this.owner.templateModified = true;
		}

		public int IndexOf(TabItem item)
		{
			return this.InnerList.IndexOf(item);
		}

		public TabItem FromKey(string key)
		{
			return this[key];
		}

		/// <summary>The index-th Tab (separators not counted), or null.</summary>
		public Tab GetTab(int index)
		{
			int i = -1;
			foreach (TabItem item in this.InnerList)
			{
				Tab tab = item as Tab;
				if (tab != null && ++i == index)
					return tab;
			}
			return null;
		}

		/// <summary>The Tab index of tab (separators not counted), or -1.</summary>
		public int GetTabIndex(Tab tab)
		{
			int i = -1;
			foreach (TabItem item in this.InnerList)
			{
				if (item is Tab)
				{
					i++;
					if (item == tab)
						return i;
				}
			}
			return -1;
		}

		/// <summary>The collection index of the index-th Tab, or -1.</summary>
		internal int ConvertTabIndexToCollectionIndex(int index)
		{
			Tab tab = this.GetTab(index);
			return tab == null ? -1 : this.InnerList.IndexOf(tab);
		}
	}
	#endregion // Tabs

	#region AsyncOptions
	/// <summary>What the tab strip loads asynchronously.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AsyncOptions
	{
		private StateBag bag;

		public AsyncOptions(StateBag bag)
		{
			this.bag = bag;
		}

		[DefaultValue(false)]
		public bool EnableLoadOnDemand
		{
			get { object o = this.bag["AsyncLoad"]; return o is bool ? (bool)o : false; }
			set { this.bag["AsyncLoad"] = value; }
		}

		/// <summary>Which panes an asynchronous response holds (0 none; 4 and more: all).</summary>
		[DefaultValue(0)]
		public int ResponseContext
		{
			get { object o = this.bag["AsyncResponse"]; return o is int ? (int)o : 0; }
			set { this.bag["AsyncResponse"] = value; }
		}

		public bool IsEmpty()
		{
			return this.bag["AsyncLoad"] == null && this.bag["AsyncResponse"] == null;
		}

		public void Reset()
		{
			this.bag.Remove("AsyncLoad");
			this.bag.Remove("AsyncResponse");
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
	#endregion // AsyncOptions

	#region RoundedImage
	/// <summary>Images that draw the tabs with rounded corners.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RoundedImage
	{
		private string normalImage = string.Empty, hoverImage = string.Empty, selectedImage = string.Empty, disabledImage = string.Empty;
		private RoundedImageStyle fillStyle = RoundedImageStyle.FillLeftToRight;
		private int leftSideWidth, rightSideWidth, shiftOfImages;

		[DefaultValue("")] public string NormalImage { get { return normalImage; } set { normalImage = value == null ? string.Empty : value; } }
		[DefaultValue("")] public string HoverImage { get { return hoverImage; } set { hoverImage = value == null ? string.Empty : value; } }
		[DefaultValue("")] public string SelectedImage { get { return selectedImage; } set { selectedImage = value == null ? string.Empty : value; } }
		[DefaultValue("")] public string DisabledImage { get { return disabledImage; } set { disabledImage = value == null ? string.Empty : value; } }
		[DefaultValue(RoundedImageStyle.FillLeftToRight)] public RoundedImageStyle FillStyle { get { return fillStyle; } set { fillStyle = value; } }
		[DefaultValue(0)] public int LeftSideWidth { get { return leftSideWidth; } set { leftSideWidth = value; } }
		[DefaultValue(0)] public int RightSideWidth { get { return rightSideWidth; } set { rightSideWidth = value; } }
		[DefaultValue(0)] public int ShiftOfImages { get { return shiftOfImages; } set { shiftOfImages = value; } }

		internal bool IsEmpty
		{
			get { return normalImage.Length == 0 && hoverImage.Length == 0 && selectedImage.Length == 0 && disabledImage.Length == 0; }
		}

		public static bool HasData(RoundedImage image)
		{
			return image != null && (!image.IsEmpty || image.leftSideWidth != 0 || image.rightSideWidth != 0 || image.shiftOfImages != 0 || image.fillStyle != RoundedImageStyle.FillLeftToRight);
		}

		public void Reset()
		{
			normalImage = hoverImage = selectedImage = disabledImage = string.Empty;
			fillStyle = RoundedImageStyle.FillLeftToRight;
			leftSideWidth = rightSideWidth = shiftOfImages = 0;
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
	#endregion // RoundedImage

	#region WebTabEvent
	/// <summary>Data of TabClick: the selected tab and the one selected before.</summary>
	public class WebTabEvent : EventArgs
	{
		private Tab tab;
		private Tab previousSelectedTab;

		public WebTabEvent(Tab tab, Tab previousSelectedTab)
		{
			this.tab = tab;
			this.previousSelectedTab = previousSelectedTab;
		}

		public Tab Tab { get { return this.tab; } }
		public Tab PreviousSelectedTab { get { return this.previousSelectedTab; } }
	}
	#endregion // WebTabEvent

	/// <summary>Design-time editor of the Tabs collection (the collection editor of System.Design).</summary>
	public class TabsEditor : System.ComponentModel.Design.CollectionEditor
	{
		public TabsEditor() : base(typeof(Tabs)) { }
	}

	#region App styling ids
	/// <summary>Style roles of a tab item.</summary>
	internal sealed class AppStyleIds
	{
		internal const int Default = 0;
		internal const int Hover = 1;
		internal const int Selected = 2;
		internal const int Disabled = 3;
		internal const int Images = 4;
	}

	/// <summary>Style roles of the tab strip (kept in step with the renderer's class numbers).</summary>
	internal sealed class AppStyleRoles
	{
		internal const int Default = 0;
		internal const int SeparatorStyle = 5;
		internal const int ButtonStyle = 6;
		internal const int ButtonHoverStyle = 7;
		internal const int ButtonPressedStyle = 8;
		internal const int ButtonDisabledStyle = 9;
	}

	/// <summary>A style of a tab item and its role.</summary>
	internal class AppStyleItem
	{
		internal TabItem Item;
		internal Style Style;
		internal int StyleID;

		internal AppStyleItem(TabItem item, Style style, int styleID)
		{
			this.Item = item;
			this.Style = style;
			this.StyleID = styleID;
		}
	}
	#endregion // App styling ids
}
