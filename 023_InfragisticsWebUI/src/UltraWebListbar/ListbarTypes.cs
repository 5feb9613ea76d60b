namespace Infragistics.WebUI.UltraWebListbar
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.WebUI.WebControls;

	/// <summary>Kind of bar: an Outlook-style list bar or an explorer bar.</summary>
	public enum ViewType { Listbar = 0, ExplorerBar = 1 }

	/// <summary>State of a pending server event.</summary>
	public enum PostChange { Unknown = 0, Off = 1, On = 2, Same = 3, GroupExpanded = 4, GroupCollapsed = 5 }

	/// <summary>How a selected item is marked.</summary>
	public enum ItemSelectionStyle { NotSet = 0, FullRowSelection = 1, Dynamic = 2 }

	/// <summary>Size of the item icons.</summary>
	public enum ItemIconStyle { NotSet = 0, Small = 1, Large = 2 }

	/// <summary>Where an item's text stands against its image.</summary>
	public enum ImageTextAlign { NotSet = 0, Top = 1, Middle = 2, Bottom = 3, AbsMiddle = 4, AbsBottom = 5, Left = 6, Right = 7 }

	/// <summary>Whether the selected group stays in view.</summary>
	public enum KeepInView { No = 0, Yes = 1 }

	/// <summary>What a click on a group header does.</summary>
	public enum HeaderClickAction { NotSet = 0, Expand = 1, ExpandOnDoubleClick = 2 }

	/// <summary>Animation of a group opening.</summary>
	public enum ExpandEffect { None = 0, Slide = 1 }

	/// <summary>Whether the user may move groups.</summary>
	public enum AllowGroupMoving { None = 0, Drag = 1 }

	/// <summary>Rendering the control aims at.</summary>
	public enum BrowserTarget { Auto = 0, UpLevel = 1, DownLevel = 2 }

	/// <summary>Hides a property from the property grid for one ViewType.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class HideFromTypeAttribute : Attribute
	{
		internal ViewType hiddenFrom;

		public HideFromTypeAttribute(ViewType hiddenFrom)
		{
			this.hiddenFrom = hiddenFrom;
		}
	}

	public delegate void GroupExpandedEventHandler(object sender, WebListbarGroupEvent e);
	public delegate void GroupCollapsedEventHandler(object sender, WebListbarGroupEvent e);
	public delegate void GroupClickedEventHandler(object sender, WebListbarGroupEvent e);
	public delegate void ItemClickedEventHandler(object sender, WebListbarItemEvent e);

	/// <summary>Data of a group event.</summary>
	public class WebListbarGroupEvent : EventArgs
	{
		private Group group;
		public WebListbarGroupEvent(Group group) { this.group = group; }
		public Group Group { get { return this.group; } }
	}

	/// <summary>Data of an item event.</summary>
	public class WebListbarItemEvent : EventArgs
	{
		private Item item;
		public WebListbarItemEvent(Item item) { this.item = item; }
		public Item Item { get { return this.item; } }
	}

	#region HeaderAppearance
	/// <summary>Looks of an explorer-bar group header: collapsed, expanded and under the mouse.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class HeaderAppearance : IStateManager
	{
		internal HeaderStyle collapsedStyle;
		internal HeaderStyle expandedStyle;
		internal HeaderStyle hoverStyle;
		private bool tracking;

		public HeaderAppearance()
		{
		}

		private HeaderStyle Make()
		{
			HeaderStyle h = new HeaderStyle();
			if (this.tracking)
				((IStateManager)h).TrackViewState();
			return h;
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HeaderStyle CollapsedAppearance { get { if (this.collapsedStyle == null) this.collapsedStyle = this.Make(); return this.collapsedStyle; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HeaderStyle ExpandedAppearance { get { if (this.expandedStyle == null) this.expandedStyle = this.Make(); return this.expandedStyle; } }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public HeaderStyle HoverAppearance { get { if (this.hoverStyle == null) this.hoverStyle = this.Make(); return this.hoverStyle; } }

		internal bool IsEmpty
		{
			get
			{
			return (this.collapsedStyle == null || this.collapsedStyle.IsEmpty)
				&& (this.expandedStyle == null || this.expandedStyle.IsEmpty)
				&& (this.hoverStyle == null || this.hoverStyle.IsEmpty);
			}
		}

		internal void SetDirty()
		{
			if (this.collapsedStyle != null) this.collapsedStyle.SetDirty();
			if (this.expandedStyle != null) this.expandedStyle.SetDirty();
			if (this.hoverStyle != null) this.hoverStyle.SetDirty();
		}

		public override string ToString()
		{
			return string.Empty;
		}

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			if (this.collapsedStyle != null) ((IStateManager)this.collapsedStyle).TrackViewState();
			if (this.expandedStyle != null) ((IStateManager)this.expandedStyle).TrackViewState();
			if (this.hoverStyle != null) ((IStateManager)this.hoverStyle).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			object a = this.collapsedStyle == null ? null : ((IStateManager)this.collapsedStyle).SaveViewState();
			object b = this.expandedStyle == null ? null : ((IStateManager)this.expandedStyle).SaveViewState();
			object c = this.hoverStyle == null ? null : ((IStateManager)this.hoverStyle).SaveViewState();
			return a == null && b == null && c == null ? null : new object[] { a, b, c };
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] a = state as object[];
			if (a == null || a.Length != 3)
				return;
			if (a[0] != null) ((IStateManager)this.CollapsedAppearance).LoadViewState(a[0]);
			if (a[1] != null) ((IStateManager)this.ExpandedAppearance).LoadViewState(a[1]);
			if (a[2] != null) ((IStateManager)this.HoverAppearance).LoadViewState(a[2]);
		}
	}
	#endregion

	#region Labels
	/// <summary>Texts of a group kept in view state (accessibility labels).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GroupLabels : LabelsBase
	{
		public GroupLabels() { }
		public GroupLabels(bool isTrackingViewState) : base(isTrackingViewState) { }
	}

	/// <summary>Texts of an item kept in view state (accessibility labels).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ItemLabels : LabelsBase
	{
		public ItemLabels() { }
		public ItemLabels(bool isTrackingViewState) : base(isTrackingViewState) { }
	}

	/// <summary>A view-state bag of label texts.</summary>
	public abstract class LabelsBase : IStateManager
	{
		private StateBag bag = new StateBag();
		private bool tracking;

		protected LabelsBase() { }

		protected LabelsBase(bool isTrackingViewState)
		{
			if (isTrackingViewState)
				((IStateManager)this).TrackViewState();
		}

		/// <summary>Text read to the user for the element.</summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string Label
		{
			get { object o = this.bag["Label"]; return o is string ? (string)o : string.Empty; }
			set { this.bag["Label"] = value; }
		}

		public override string ToString() { return string.Empty; }

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }
		void IStateManager.TrackViewState() { this.tracking = true; ((IStateManager)this.bag).TrackViewState(); }
		object IStateManager.SaveViewState() { return ((IStateManager)this.bag).SaveViewState(); }
		void IStateManager.LoadViewState(object state) { if (state != null) ((IStateManager)this.bag).LoadViewState(state); }
	}
	#endregion

	#region GroupHeaderImageUrls
	/// <summary>Images of a group header (as ItemImageUrls for items).</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GroupHeaderImageUrls : IStateManager
	{
		private bool tracking;
		private SimpleImage headerImage, expansionIndicatorImage, leftCornerImage, rightCornerImage;

		public GroupHeaderImageUrls() { }

		public GroupHeaderImageUrls(bool isTrackingViewState)
		{
			this.tracking = isTrackingViewState;
		}

		private SimpleImage Make()
		{
			SimpleImage i = new SimpleImage(null);
			if (this.tracking)
				((IStateManager)i).TrackViewState();
			return i;
		}

		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage HeaderImage { get { if (headerImage == null) headerImage = Make(); return headerImage; } }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage ExpansionIndicatorImage { get { if (expansionIndicatorImage == null) expansionIndicatorImage = Make(); return expansionIndicatorImage; } }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage LeftCornerImage { get { if (leftCornerImage == null) leftCornerImage = Make(); return leftCornerImage; } }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SimpleImage RightCornerImage { get { if (rightCornerImage == null) rightCornerImage = Make(); return rightCornerImage; } }

		private SimpleImage[] All { get { return new SimpleImage[] { headerImage, expansionIndicatorImage, leftCornerImage, rightCornerImage }; } }

		internal void SetDirty()
		{
			foreach (SimpleImage i in this.All)
				if (i != null)
					i.SetDirty();
		}

		public override string ToString() { return string.Empty; }

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			foreach (SimpleImage i in this.All)
				if (i != null)
					((IStateManager)i).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			SimpleImage[] all = this.All;
			object[] s = new object[all.Length];
			bool any = false;
			for (int i = 0; i < all.Length; i++)
			{
				s[i] = all[i] == null ? null : ((IStateManager)all[i]).SaveViewState();
				any |= s[i] != null;
			}
			return any ? s : null;
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] s = state as object[];
			if (s == null || s.Length != 4)
				return;
			if (s[0] != null) ((IStateManager)this.HeaderImage).LoadViewState(s[0]);
			if (s[1] != null) ((IStateManager)this.ExpansionIndicatorImage).LoadViewState(s[1]);
			if (s[2] != null) ((IStateManager)this.LeftCornerImage).LoadViewState(s[2]);
			if (s[3] != null) ((IStateManager)this.RightCornerImage).LoadViewState(s[3]);
		}
	}
	#endregion

	/// <summary>The container a group's template is instantiated in.</summary>
	[ToolboxItem(false)]
	public class TemplateGroup : Control, INamingContainer
	{
		private Group group;

		public TemplateGroup(Group group)
		{
			this.group = group;
		}

		public Group Group { get { return this.group; } }
	}

	/// <summary>Design-time editor of a text alignment (a list of the alignments).</summary>
	public class TextAlignEditor : System.Drawing.Design.UITypeEditor
	{
	}

	/// <summary>A style of a group or item and its role.</summary>
	internal class AppStyleItem
	{
		internal Group Group;
		internal Item Item;
		internal Infragistics.WebUI.Shared.Style Style;
		internal int StyleID;

		internal AppStyleItem(Group group, Item item, Infragistics.WebUI.Shared.Style style, int styleID)
		{
			this.Group = group;
			this.Item = item;
			this.Style = style;
			this.StyleID = styleID;
		}
	}
}
