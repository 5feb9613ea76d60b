namespace Infragistics.WebUI.WebNavBar
{
	using System;
	using System.Text;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Collections;
	using System.Reflection;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Xml.XPath;
	using System.Xml.Xsl;
	using Infragistics.WebUI.UltraWebToolbar;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// A tightly encapsulated grouping of the standard NavBar extension buttons.
	/// </summary>
	/// <remarks>This class is responsible for the default configuration of the NavBar's extension buttons, 
	/// which at a minimum must at least include the delete, insert, and submit buttons.
	/// </remarks>
	public class ExtensionButtonCollection:IDisposable
	{
		/// <summary>
		/// Constructs a new ExtensionButtonCollection instance and initializes its contents with standard set of shipping NavBar extension buttons.
		/// </summary>
		public ExtensionButtonCollection()
		{
			StringBuilder sb;
			// Every image url is built from this prefix, button name and state suffix, e.g. the
			// default theme folder + "/" + "add" + "_" + "up.gif".
			string theme_path = WebNavBar.defaultThemeFolder + "/";
			int buttonCount = coreNames.Length;
			int typeCount = imageUrlSuffixes.Length;

			string[] urls = new string[typeCount];
			ArrayList buttons = new ArrayList(buttonCount);
			TBarButton curr = null;


			// Buttons are created in coreNames order, so index 0 is insert, 1 is delete and 2 is
			// submit; the assignments below depend on that order.
			for (int i=0; i<buttonCount; i++)
			{
				// urls holds one entry per suffix in imageUrlSuffixes order: up, down, hover,
				// disabled.
				for (int j=0; j<typeCount; j++)
				{
					sb = new StringBuilder(theme_path);
					urls[j] = sb.Append(coreNames[i]).Append('_').Append(imageUrlSuffixes[j]).ToString();
				}
			
				ImageSettings images = new ImageSettings(urls[0], urls[1], urls[2], urls[3]);

				curr = new TBarButton();
				curr.Key = coreNames[i];
				curr.Image = images.Default;
				curr.SelectedImage = images.Down;
				curr.HoverImage = images.Hover;
				curr.DisabledImage = images.Disabled;
				// Tab indexes start at 1, so the three buttons get 1, 2 and 3.
				curr.TabIndex = i+1;
				curr.AutoPostBack = false;
			
				buttons.Add(curr);
			}

			// The fields are still null in a fresh instance, so each button is always taken from
			// the list built above.
			if (this.mAdd == null)
			{
				this.mAdd = buttons[0] as TBarButton;
			}
			if (this.mDel == null)
			{
				this.mDel = buttons[1] as TBarButton;
			}
			if (this.mPost == null)
			{
				this.mPost = buttons[2] as TBarButton;
			}
			this.myTheme = NavBarTheme.Custom;
			this.mVisible = true;

		}

		internal ExtensionButtonCollection(WebNavBar parent) : this()
		{
			this.mParent = parent;
		}

		/// <summary>
		/// Underlying storage for the Insert property.
		/// </summary>
		private TBarButton	mAdd;

		/// <summary>
		/// Underlying storage for the Delete property.
		/// </summary>
		private TBarButton	mDel;

		/// <summary>
		/// Underlying storage for the Submit property.
		/// </summary>
		private TBarButton	mPost;

		/// <summary>
		/// Stores the dynamic theme assigned to the parent NavBar, for use by the extension buttons.
		/// </summary>
		private NavBarTheme myTheme;

		/// <summary>
		/// Stores a local copy of the Visible property.
		/// </summary>
		private bool mVisible;

		/// <summary>
		/// A backpointer to the parent NavBar.
		/// </summary>
		private WebNavBar mParent;

		/// <summary>
		/// A pointer to the toolbar contained in the extension button collection.
		/// </summary>
		private UltraWebToolbar mHost;

		/// <summary>
		/// Constant string names of the standard extension buttons.
		/// </summary>
		private static string[] coreNames = new string[] {"add", "del", "submit"};

		/// <summary>
		/// Constant strings representing the typed image url suffixes.
		/// </summary>
		private static string[] imageUrlSuffixes = new string[] {"up.gif", "down.gif", "hover.gif", "disabled.gif"};

		/// <summary>
		/// Set when Visible is assigned before a host toolbar exists or during a refresh; Init
		/// replays the assignment once the host is known.
		/// </summary>
		private bool mVisibleAssignmentDeferred;

		private bool mAlreadyLoaded;

		internal bool mDynamicInstance;

		/// <summary>
		/// Records the last visibility pushed to the host buttons; Refresh marks a re-read of the
		/// stored value that must not touch the buttons.
		/// </summary>
		private Visibility mVisibilityMode;

		/// <summary>
		/// Show and Hide are given explicit values 2 and 4; NotSet is 0 and Refresh is 1.
		/// </summary>
		private enum Visibility {NotSet, Refresh, Show = 0x2, Hide = 0x4}

		/// <summary>
		/// Gets and sets the settings for the Insert button.
		/// </summary>
		/// <remarks>Visual properties of the Insert button can automatically restore themselves to previous values.</remarks>
		/// <value>A read-write NavButtonSettings that represents the Insert button.</value>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_ExtensionButtonCollection_P_Insert")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public TBarButton Insert 
		{
			get
			{
				return this.mAdd;
			} 
			set
			{
				this.mAdd = value;
			}
		}

		/// <summary>
		/// Restores the insert button key and resets its tab index.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetInsert()
		{
			this.mAdd.Key = "add";
			this.mAdd.TabIndex = 0;
		}

		/// <summary>
		/// Gets and sets the settings for the Delete button.
		/// </summary>
		/// <remarks>Visual properties of the Delete button can automatically restore themselves to previous values.</remarks>
		/// <value>A read-write NavButtonSettings that represents the Delete button.</value>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_ExtensionButtonCollection_P_Delete")]
		[PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TBarButton Delete 
		{
			get
			{
				return this.mDel;
			} 
			set
			{
				this.mDel = value;
			}
		}

		/// <summary>
		/// Restores the delete button key and resets its tab index.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDelete()
		{
			this.mDel.Key = "del";
			this.mDel.TabIndex = 0;
		}


		/// <summary>
		/// Gets and sets the settings for the Submit button.
		/// </summary>
		/// <remarks>Visual properties of the Submit button can automatically restore themselves to previous values.</remarks>
		/// <value>A read-write NavButtonSettings that represents the Submit button.</value>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_ExtensionButtonCollection_P_Submit")]
		[PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TBarButton Submit 
		{
			get
			{
				return this.mPost;
			}
			set
			{
				this.mPost = value;
			}
		}
		/// <summary>
		/// Restores the submit button key and resets its tab index.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSubmit()
		{
			this.mPost.Key = "submit";
			this.mPost.TabIndex = 0;
		}

		/// <summary>
		/// Returns 3, the number of standard buttons in the collection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Count
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// Gets or sets the visibility of the entire collection of Extension Buttons (each of Insert, Delete, and Submit share the same visibility property).
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_ExtensionButtonCollection_P_Visible")]
		[DefaultValue(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), PersistenceMode(PersistenceMode.Attribute)]
		public bool Visible
		{
			get
			{
				// View state, when available, wins over the local field so the value survives
				// across page requests.
				StateBag myState = (this.mParent != null) ? this.mParent.GetVS() : null;
				if (myState != null)
				{
					object state_visibility = myState["EBCVis"];
					if (state_visibility != null)
					{
						this.mVisible = (bool)state_visibility;
					}
				}
				return this.mVisible;
			}
			set
			{
				this.mVisible = value;
				StateBag myState = (this.mParent != null) ? this.mParent.GetVS() : null;
				if (myState != null)
				{
					myState["EBCVis"] = value;
				}
				// Button visibility is only changed when a host exists and this is not a refresh
				// pass; otherwise the change is deferred until Init.
				if (this.mHost != null && this.mVisibilityMode != Visibility.Refresh)
				{
					// The VisibleChanging handler is detached while the buttons are changed so
					// Host_VisibleChanging cannot cancel this intended change, then attached
					// again.
					UltraWebToolbar.VisibleChangingEventHandler sharedHandler = new UltraWebToolbar.VisibleChangingEventHandler(this.Host_VisibleChanging);
					this.mHost.VisibleChanging -= sharedHandler;
					int i = 0;
					for (; i < ExtensionButtonCollection.coreNames.Length; i++)
					{
						TBarButton ext_button = this.mHost.Items.FromKeyButton(ExtensionButtonCollection.coreNames[i]);
						if (ext_button != null)
						{
							ext_button.Visible = this.mVisible;
						}
					}
					this.mHost.VisibleChanging += sharedHandler;
					// Remembering Show or Hide makes later refresh passes skip the Refresh guard.
					this.mVisibilityMode = value ? Visibility.Show : Visibility.Hide;
				}
				else
				{
					this.mVisibleAssignmentDeferred = true;
				}
			}
		}

		internal WebNavBar Parent
		{
			set
			{
				this.mParent = value;
			}
		}

		private void InitExtButton(UltraWebToolbar host, TBarButton btn)
		{
			if (btn != null)
			{
				// If a user doesn't have text for these buttons they'll get the default Button text.
				// Since these are images the text won't show up anyways and if they needed to see
				// it for some other reason, they're specifically going to provide text.
				if (btn.Text == "Button")
					btn.Text = string.Empty;

				// A button is added only if the toolbar has none with the same key and the items
				// will not come back from view state: first request, view state off on page or
				// toolbar, or a dynamically created instance.
				if (host.Items.FromKeyButton(btn.Key) == null
					&& host.Page != null
					&& ((false == host.Page.IsPostBack)
					|| (false == host.Page.EnableViewState)
					|| (false == host.EnableViewState)
					|| mDynamicInstance))
				{
					host.Items.Add(btn);
				}
			}
		}

		/// <summary>
		/// Blocks any attempt to show an insert, delete or submit button while the collection as a
		/// whole is hidden; hiding is never cancelled.
		/// </summary>
		private void Host_VisibleChanging(object sender, VisibleChangingEvent vce)
		{
			if (vce.Button != null)
			{
				bool isExt = false;
				for (int i = 0; !isExt && i < ExtensionButtonCollection.coreNames.Length; i++)
				{
					// Key matching is exact and ordinal in culture terms of CompareTo, against
					// "add", "del" and "submit".
					isExt = ExtensionButtonCollection.coreNames[i].CompareTo(vce.Button.Key) == 0;
				}
				if (isExt && !this.mVisible && vce.NewValue)
				{
					vce.Cancel = true;
				}
			}
		}

		/// <summary>
		/// The host is stored before the buttons are added so a deferred Visible assignment below
		/// can reach the toolbar's buttons.
		/// </summary>
		internal void Init(UltraWebToolbar host, NavBarTheme theme)
		{
			this.mHost = host;
			this.InitExtButton(host, this.mAdd);
			this.InitExtButton(host, this.mDel);
			this.InitExtButton(host, this.mPost);
			if (this.mVisibleAssignmentDeferred)
			{
				this.mVisibleAssignmentDeferred = false;
				Visible = this.mVisible;
			}
			// Attached after the deferred assignment runs, so that assignment cannot be cancelled
			// by this handler.
			host.VisibleChanging += new UltraWebToolbar.VisibleChangingEventHandler(this.Host_VisibleChanging);
		}

		private void SetTabIndexButton(TBarButton button, int tabIndex)
		{
			if(button != null)
			{
				button.TabIndex = tabIndex;
			}
		}

		/// <summary>
		/// Explicitly assigns fixed tab indeces for the extensions buttons (applicable only if one or more of them are enabled).
		/// </summary>
		internal void SetTabIndex(int tabIndex)
		{
			SetTabIndexButton(this.mAdd, tabIndex);
			SetTabIndexButton(this.mDel, tabIndex);
			SetTabIndexButton(this.mPost, tabIndex);
		}

		internal int GetPreferredWidth()
		{
			// Assumes 20 pixels per button, so three buttons give 60.
			return 20 * this.Count;
		}
		void System.IDisposable.Dispose()
		{
			if (this.mHost != null)
			{
				this.mHost = null;
			}
			this.mParent = null;
		}
		/// <summary>
		/// On the first call the mode is switched to Refresh so re-assigning Visible only re-reads
		/// view state and defers the button update; any other mode lets the assignment reach the
		/// host buttons.
		/// </summary>
		private void RefreshVisibility()
		{
			Visibility save_visibility_mode = Visibility.NotSet;
			if (this.mVisibilityMode == Visibility.NotSet)
			{
				save_visibility_mode = this.mVisibilityMode;
				this.mVisibilityMode = Visibility.Refresh;
			}
			this.Visible = this.Visible;
			if (this.mVisibilityMode == Visibility.Refresh)
			{
				this.mVisibilityMode = save_visibility_mode;
			}
		}

		private void DirtyButtonImages(TBarButton b)
		{
		}

		internal void OnLoad()
		{
			// Runs once per instance; later calls return immediately.
			if (this.mAlreadyLoaded)
			{
				return;
			}

			TBarButton b = null;

			this.RefreshVisibility();
			try
			{
				// if any buttons are missing, a NullReferenceException will be thrown,
				// and we ignore the buttons after that point
				b = this.mHost.Items.FromKeyIButton(ExtensionButtonCollection.coreNames[0]).Button;
			}
			catch (NullReferenceException)
			{
				// found a null button, so ignore all buttons after that one
				return;
			}

			this.mAdd = b;
			this.DirtyButtonImages(this.mAdd);

			try
			{
				// if any buttons are missing, a NullReferenceException will be thrown,
				// and we simply don't assign the buttons that are missing
				b = this.mHost.Items.FromKeyIButton(ExtensionButtonCollection.coreNames[1]).Button;
				this.mDel = b;
				DirtyButtonImages(this.mDel);

				b = this.mHost.Items.FromKeyIButton(ExtensionButtonCollection.coreNames[2]).Button;
				this.mPost = b;
				DirtyButtonImages(this.mPost);
			}
			catch (NullReferenceException)
			{
				// found a null button, so ignore those buttons
			}

			// Only in a designer site is the change reported, so the designer persists the updated
			// Extension property.
			if (this.mParent.Site != null)
			{
				IComponentChangeService icc = (IComponentChangeService)this.mParent.Site.GetService(typeof(IComponentChangeService));
				icc.OnComponentChanged(this.mParent, TypeDescriptor.GetProperties(this.mParent)["Extension"], null, null);
			}
			this.mAlreadyLoaded = true;
		}
		#region Overrides of Object
		/// <summary>
		/// Overridden toString implementation for use when caching is enabled.
		/// </summary>
		/// <returns>An empty string.</returns>
		public override string ToString() {
			// An empty string keeps the designer and property grids from showing the type name.
			return String.Empty;
		}
		#endregion Overrides of Object
	}
}
