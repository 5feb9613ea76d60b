/*
 * Defines four kinds of toolbar items: a group of buttons with a single selection, a container
 * that holds arbitrary server controls, a text label, and a separator. The group and the label
 * store styles that the renderer handles in one of two ways. A style with no CssClass becomes
 * inline style text, and otherwise the item gets a class name built from the toolbar's ClientID
 * and the item's index, with a fixed class put in front unless merging is turned off. Every item
 * implements IStateManager so the toolbar can start tracking, saving and restoring its state. The
 * group and the label save an object array whose slot order must match between SaveViewState and
 * LoadViewState. The container is built from markup, and literal text is dropped so only child
 * controls remain.
 */
namespace Infragistics.WebUI.UltraWebToolbar
{
	using System;
	using System.Resources;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Runtime.Serialization.Formatters;
	using System.Text;
	using System.Xml.Schema;
	using System.Xml.Serialization;

	using System.ComponentModel.Design;
	using System.Security;
	using System.Security.Cryptography;



	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.Design;
	using System.Web.UI.HtmlControls;


	using System.Drawing;
	

	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI;
	using Infragistics.WebUI.UltraWebToolbar;


    /// <summary>
    /// Holds a set of buttons where the SelectedButton setter clears every other button's flag,
    /// plus default, selected and hover styles that fall back to the toolbar's class names when
    /// empty.
    /// </summary>
    [Serializable]
	public class TBButtonGroup : TBObject, IStateManager
    {	
		/// <summary>
		/// The style fields stay null until their property getter first runs, so the Has*Style
		/// checks can treat a never-used style as absent without creating it.
		/// </summary>
		private Style defaultStyle;
		private Style selectedStyle;
		private Style hoverStyle;
		/// <summary>
		/// Created in the constructor with this group as owner and exposed through Buttons.
		/// </summary>
		internal CheckItems checkItems;

		/// <summary>
		/// Builds an independent copy: buttons and styles are duplicated, Key is copied, and Tag is
		/// cloned when it supports ICloneable, otherwise shared by reference.
		/// </summary>
		public object Clone()
		{
			TBButtonGroup newGroup = new TBButtonGroup();
			for( int i = 0, cnt =  this.checkItems.Count; i < cnt; i++ )
			{
				// Each button is cloned so the new group never shares button instances with this
				// one.
				TBarButton clone = (TBarButton) this.checkItems[i].Clone();
				newGroup.checkItems.Add( clone );
			}

			newGroup.Key = this.Key;
			if( this.Tag is System.ICloneable )
			{
				newGroup.Tag = ((System.ICloneable)this.Tag).Clone();
			}
			else
			{
				newGroup.Tag = this.Tag;
			}

			// The style getters create a style on demand and never return null, so each of these
			// copies runs, possibly copying an empty style.
			if( this.DefaultStyle != null )
			{
				newGroup.DefaultStyle = new Style();
				newGroup.DefaultStyle.CopyFrom( this.DefaultStyle );
			}
			if( this.SelectedStyle != null )
			{
				newGroup.SelectedStyle = new Style();
				newGroup.SelectedStyle.CopyFrom( this.SelectedStyle );
			}
			if( this.HoverStyle != null )
			{
				newGroup.HoverStyle = new Style();
				newGroup.HoverStyle.CopyFrom( this.HoverStyle );
			}
			
			return newGroup;
		}

		private TBarButton button = new TBarButton("temp");

		public TBButtonGroup() : base()
        {
			// The collection is handed this group so its buttons can be tied back to it.
			checkItems = new CheckItems(this);
		}                
		
		[LocalizedCategory("LC_Data")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CheckItems Buttons
		{
			get
			{
				return this.checkItems;
			}
		}
		
		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public TBarButton SelectedButton
		{
			// Scans in collection order and returns the first button whose Selected flag is set,
			// or null when none is.
			get
			{
				for ( int i = 0, cnt = this.Buttons.Count; i < cnt; i++ )
				{
					if (this.Buttons[i].Selected)
					{
						return this.Buttons[i];						
					}
				}
				return null;				
			}
			set
			{
				// Read before the loop, because the loop clears the very flags that identify the
				// old selection.
				TBarButton oldBut = this.SelectedButton;

				// make sure all buttons are unselected
				for ( int i = 0, cnt = this.Buttons.Count; i < cnt; i++ )
				{
					// The new value is skipped so that re-assigning the current selection keeps it
					// selected; assigning null clears every button.
					if ( this.Buttons[i] != value )
					{
						this.Buttons[i].Selected = false;
					}
				}

				// Only a new, non-null choice needs its flag set; if value equals the old
				// selection the loop left it selected already.
				if ( value != null
					&& value != oldBut )
				{
					value.Selected = true;
				}
	
				
			}
		}
		
		[LocalizedDescription("LD_UltraWebToolbar_P_DefaultStyle")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter)),Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]	
		public Style DefaultStyle
		{
			get
			{
				if (defaultStyle == null)
				{
					defaultStyle = new Style();
					// A style created after tracking has begun must track too, or later changes to
					// it would not be marked dirty and would be missing from the saved state.
					if (((IStateManager)this).IsTrackingViewState)
					{
						((IStateManager)defaultStyle).TrackViewState();
					}
				}

				return this.defaultStyle;
			}
			set
			{
				this.defaultStyle = value;
			}
		}
		
		[LocalizedDescription("LD_UltraWebToolbar_P_SelectedStyle")]
		[LocalizedCategory("LC_Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter)),Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public Style SelectedStyle
		{
			get
			{
				if ( selectedStyle == null )
				{
					selectedStyle = new Style();
					if ( ((IStateManager)this).IsTrackingViewState )
					{
						((IStateManager)selectedStyle).TrackViewState();
					}
				}
				return selectedStyle;
			}
			set
			{
				selectedStyle = value;
			}
		}
		
        [LocalizedDescription("LD_UltraWebToolbar_P_HoverStyle")]
		[LocalizedCategory("LC_Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter)),Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]	
		public Style HoverStyle
		{
			get
			{
				if (hoverStyle == null)
				{
					hoverStyle = new Style();
					if (((IStateManager)this).IsTrackingViewState)
					{
						((IStateManager)hoverStyle).TrackViewState();
					}
				}

				return this.hoverStyle;
			}
			set
			{
				this.hoverStyle = value;
			}
		}


		/// <summary>
		/// A style counts as present only if it exists and either has some property set or a
		/// non-empty CssClass; a style created but never changed counts as absent.
		/// </summary>
		protected internal override bool HasDefaultStyle { get { return this.defaultStyle != null && ( ! this.defaultStyle.IsEmpty() || 
			( this.defaultStyle.CssClass != null && this.defaultStyle.CssClass.Length > 0 ) ); } }
		protected internal override bool HasHoverStyle { get { return this.hoverStyle != null && ( ! this.hoverStyle.IsEmpty() ||
			( this.hoverStyle.CssClass != null && this.hoverStyle.CssClass.Length > 0 ) ); } }
		protected internal override bool HasSelectedStyle { get { return this.selectedStyle != null && ( ! this.selectedStyle.IsEmpty() ||
			( this.selectedStyle.CssClass != null && this.selectedStyle.CssClass.Length > 0 ) ); } }


		/// <summary>
		/// Returns inline style text for the default style, or an empty string when the style is
		/// absent or carries a CssClass.
		/// </summary>
		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline)
		{
			// The toolbar's resolved image directory is handed to the renderer together with the
			// style.
			string imagebase = Shared.Util.ClientScript.ResolveImageDirectory( this.ToolBar.rp.ImageDirectory, this.ToolBar );
			if ( this.HasDefaultStyle )
			{
				// With a CssClass the appearance comes from that class, so no inline text is
				// written.
				if ( this.DefaultStyle.CssClass == null
					|| this.DefaultStyle.CssClass.Length <= 0 )
				{
					return renderer.writeStyles( this.DefaultStyle, newline, imagebase );
				}
			}

			return string.Empty;
		}
		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline)
		{
			string imagebase = Shared.Util.ClientScript.ResolveImageDirectory( this.ToolBar.rp.ImageDirectory, this.ToolBar );
			if ( this.HasSelectedStyle )
			{
				if ( this.SelectedStyle.CssClass == null
					|| this.SelectedStyle.CssClass.Length <= 0 )
				{
					return renderer.writeStyles( this.SelectedStyle, newline, imagebase );
				}
			}

			return string.Empty;
		}
		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline)
		{
			string imagebase = Shared.Util.ClientScript.ResolveImageDirectory( this.ToolBar.rp.ImageDirectory, this.ToolBar );
			if ( this.HasHoverStyle )
			{
				if ( this.HoverStyle.CssClass == null
					|| this.HoverStyle.CssClass.Length <= 0 )
				{
					return renderer.writeStyles( this.HoverStyle, newline, imagebase );
				}
			}

			return string.Empty;
		}


		/// <summary>
		/// Prefixes a class name with the group's fixed class; a null input gives an empty string,
		/// and the inherited dontMergeDefaultClsName flag returns the input unchanged.
		/// </summary>
		internal string MergeWithDefaultClsName(string initialClassName)
		{
			if (initialClassName != null)
			{
				if (!this.dontMergeDefaultClsName)
				{
					// For example "Toolbar1def" becomes "igtb_ButtonGroup Toolbar1def".
					return string.Format("igtb_ButtonGroup {0}", initialClassName);
				}
				else
				{
					return initialClassName;
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// With its own default style the group gets a generated name such as ClientID "Toolbar1"
		/// plus index 2 plus "def", giving "Toolbar12def". Otherwise it reuses the toolbar's
		/// default class. Either way the name is then merged.
		/// </summary>
		protected internal override string GetDefStyleClsName()
		{
			UltraWebToolbar tb = (UltraWebToolbar)this.Parent;
			
			if ( this.HasDefaultStyle )
			{
				return MergeWithDefaultClsName(tb.ClientID + tb.Items.Index(this) + "def");
			}
			else
			{
				return this.MergeWithDefaultClsName(tb.GetDefStyleClsName());
			}
		}

		protected internal override string GetHovStyleClsName()
		{
			UltraWebToolbar tb = (UltraWebToolbar)this.Parent;

			if ( this.HasHoverStyle )
			{
				return MergeWithDefaultClsName(tb.ClientID + tb.Items.Index(this) + "hov");
			}
			else
			{
				return this.MergeWithDefaultClsName(tb.GetHovStyleClsName());
			}
		}

		protected internal override string GetSelStyleClsName()
		{
			UltraWebToolbar tb = (UltraWebToolbar)this.Parent;

			if ( this.HasSelectedStyle )
			{
				return MergeWithDefaultClsName(tb.ClientID + tb.Items.Index(this) + "sel");
			}
			else
			{
				return this.MergeWithDefaultClsName(tb.GetSelStyleClsName());
			}
		}

		public override string ToString()
		{
			return "TBButtonGroup";
		}

		#region IStateManager
		/// <summary>
		/// Records the stage through the base and passes it on to the buttons so they share the
		/// group's lifecycle stage.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override void InitializeLifetime(int stage)
		{
			base.InitializeLifetime (stage);
			this.Buttons.InitializeLifetime (stage);
		}


		/// <summary>
		/// Expects five slots in the order common state, default style, selected style, hover
		/// style, buttons, matching SaveViewState; a null savedState still loads null into the
		/// common state bag.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			object[] state = null;
			object commonState = null;

			if (savedState != null)
			{
				state = (object[])savedState;

				// Any other length means the data was not produced by this class's SaveViewState.
				if (state.Length != 5)
				{
					throw new ArgumentException(SR.GetString("LE_V2_Exception_3"));
				}

				commonState = state[0];
			}
    
			// Tracking is started before loading so values restored into the bag are recorded as
			// changed.
			if (!(stateObj.IsTracking))
			{
				stateObj.Track();
			}

			IStateManager bag = stateObj.GetStateBag();
			if (bag != null)
			{
				bag.LoadViewState(commonState);
			}

			// Null slots are skipped; a non-null slot makes the getter create the style before it
			// loads.
			if (state != null && state[1] != null)
			{
				((IStateManager)this.DefaultStyle).LoadViewState(state[1]);
			}
			if (state != null && state[2] != null)
			{
				((IStateManager)this.SelectedStyle).LoadViewState(state[2]);
			}
		
			if (state != null && state[3] != null)
			{
				((IStateManager)this.HoverStyle).LoadViewState(state[3]);
			}

			if (state != null && state[4] != null)
			{
				((IStateManager)this.Buttons).LoadViewState(state[4]);
			}
		}

		/// <summary>
		/// Packs the state into five slots in the fixed order LoadViewState reads; a slot stays
		/// null when that part has nothing to save.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			object commonState = null,
			defStyleState = null,
			selStyleState = null,
			hoverStyleState = null, 
			buttonsState = null;

			commonState = this.SaveViewState();


			// Styles without content are not saved, which avoids creating empty entries.
			if ( this.HasDefaultStyle )
				defStyleState = ((IStateManager)this.DefaultStyle).SaveViewState();

			if ( this.HasSelectedStyle )
				selStyleState = ((IStateManager)this.SelectedStyle).SaveViewState();

			if ( this.HasHoverStyle )
				hoverStyleState = ((IStateManager)this.HoverStyle).SaveViewState();

			buttonsState = ((IStateManager)this.Buttons).SaveViewState();

			// When every part is null the method returns null so nothing is stored for this group.
			if (commonState != null || 
				defStyleState != null ||
				selStyleState != null ||
				hoverStyleState != null ||
				buttonsState != null )
			{
				object[] state = new object[5];
				state[0] = commonState;
				state[1] = defStyleState;
				state[2] = selStyleState; 
				state[3] = hoverStyleState; 
				state[4] = buttonsState;

				return state;
			}
			return null;
		}

		/// <summary>
		/// Going through the style getters creates all three styles, so each one tracks from this
		/// point on.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			this.TrackViewState ();
			((IStateManager)this.DefaultStyle).TrackViewState ();
			((IStateManager)this.SelectedStyle).TrackViewState ();
			((IStateManager)this.HoverStyle).TrackViewState ();
			((IStateManager)this.Buttons).TrackViewState();
		}

		bool IStateManager.IsTrackingViewState { get { return this.IsTrackingViewState; } }
		#endregion

		
		internal void setReferences()
		{//this now inits the buttons' toolbar and groupbuttons reference.
			this.Buttons.setReferences(this);
		}
    }


	/// <summary>
	/// Returning false stops whitespace between tags in markup from becoming literal controls.
	/// </summary>
	public class MySubObjectBuilder : ControlBuilder
	{
		public override bool AllowWhitespaceLiterals()
		{
			return false ;
		}
	}

	/// <summary>
	/// Wraps arbitrary server controls as a toolbar item. Inner markup is parsed into Children (the
	/// Controls collection) through the builder above, and Key, Tag and Width live in view state.
	/// </summary>
	[
	ControlBuilder( typeof(MySubObjectBuilder) ),
	ParseChildren(true, "Children"),
	ToolboxItem(false),
	PersistChildren(false),
	Serializable
	]
  public class TBCustom : Control, IKeyedObject, ICloneable, IStateManager
    {
		
		/// <summary>
		/// Starts as TBObject.TXN_UNATTACHED and is read and written by collection code through
		/// ParentTxn.
		/// </summary>
		private int parentTxn;
		private Guid proofID;
		/// <summary>
		/// The first collection that adds this item becomes its primary collection, until that same
		/// collection removes it.
		/// </summary>
		private KeyedObjectCollectionBase primaryCollection = null;
		private InitLifecycle il;
		private bool _ilSetFlag;

		/// <summary>
		/// Starts with an unknown lifecycle stage, the unattached marker and an empty ProofID, so
		/// the first ProofID assignment is accepted.
		/// </summary>
		public TBCustom()
		{
			this.il = InitLifecycle.Unknown;
			this.parentTxn = TBObject.TXN_UNATTACHED;
			this.proofID = System.Guid.Empty;
		}

		/// <summary>
		/// Convenience constructor that places one control inside the wrapper.
		/// </summary>
		public TBCustom( Control custom ) : this()
		{
			this.Controls.Add( custom );
		}
		
		
		public object Clone()
		{
			return new object();
		}

		public virtual string Key
		{
			get
			{
				return (string)this.ViewState["Key"];
			}

			set
			{
				this.ViewState["Key"] = value;
			}
		}

		/// <summary>
		/// Removal by some other collection leaves the primary reference in place.
		/// </summary>
		protected virtual void OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection)
		{
			if (this.primaryCollection == primaryCollection)
			{
				this.primaryCollection = null;
			}
		}

		/// <summary>
		/// Later additions to further collections do not replace the first one.
		/// </summary>
		protected virtual void OnAddedToCollection(KeyedObjectCollectionBase primaryCollection)
		{
			if (this.primaryCollection == null)
			{
				this.primaryCollection = primaryCollection;
			}
		}

		void IKeyedObject.OnAddedToCollection(KeyedObjectCollectionBase primaryCollection)
		{
			this.OnAddedToCollection(primaryCollection);
		}

		void IKeyedObject.OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection)
		{
			this.OnRemovedFromCollection(primaryCollection);
		}

		[TypeConverter(typeof(TagConverter))]
		public object Tag
		{
			get
			{
				return this.ViewState["Tag"];
			}
			set
			{

				this.ViewState["Tag"] = value;
			}
		}

		public System.Web.UI.WebControls.Unit Width
		{
			get
			{
				// Returns Unit.Empty when no width was ever stored.
				object o = this.ViewState["Width"];
				if (o != null )
					return (Unit)o;

				return System.Web.UI.WebControls.Unit.Empty;
			}
			set
			{
				this.ViewState["Width"] = value;
			}
		}

		public override string ToString()
		{
			return "Custom Control";
		}

		/// <summary>
		/// Named in ParseChildren, so inner markup is parsed into this property, which is just the
		/// Controls collection.
		/// </summary>
		[PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty), Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ControlCollection Children
		{
			get
			{
				return Controls;
			}
		}

		/// <summary>
		/// Literal text such as whitespace between tags is discarded, so Controls holds only parsed
		/// controls.
		/// </summary>
		protected override void AddParsedSubObject(object o)
		{
			if (o is LiteralControl)
			{
				return;
			}
			base.AddParsedSubObject(o);
		}

    /// <summary>
    /// Marks every key present in view state as dirty so all current values are saved, including
    /// those assigned before tracking began.
    /// </summary>
    internal void SetDirty()
    {
      foreach(string s in ViewState.Keys)
        ViewState.SetItemDirty(s, true);
    }

		#region IStateManager

		/// <summary>
		/// The IStateManager members forward to Control's own view state handling.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			base.TrackViewState();
		}

		bool IStateManager.IsTrackingViewState { get { return this.IsTrackingViewState; } }


		void IStateManager.LoadViewState( object savedState )
		{
			base.LoadViewState (savedState);
		}

		object IStateManager.SaveViewState()
		{
			return base.SaveViewState();
		}

		#endregion // IStateManager




		/// <summary>
		/// Holds the last stage passed to InitializeLifetime, or Unknown before any call.
		/// </summary>
		internal InitLifecycle LifeStage    
		{
			get
			{
				return this.il;
			}
		}

		internal int ParentTxn 
        {
			get
			{
				return this.parentTxn;
			}
			set
			{
				this.parentTxn = value;
			}
        }

		/// <summary>
		/// ProofID can be set only once.
		/// </summary>
		internal System.Guid ProofID
		{
			get { return this.proofID; }
			set {
				// Any assignment while still Guid.Empty is accepted. After a non-empty value is
				// set, a second assignment throws, which stops the same instance from being added
				// to a collection twice.
				if (this.proofID == System.Guid.Empty)
                    this.proofID = value;
				else
					throw new System.InvalidOperationException( "Attempt to add a duplicate object reference to the collection was refused.  Object reference is already a member of this collection; clone the object instead if this was intended." );
            }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal virtual void InitializeLifetime(int stage)
		{
			// The integer stage is cast directly to InitLifecycle, so callers must pass a value
			// that enum defines.
			this.il = (InitLifecycle)stage;
		}
	}
	
    /// <summary>
    /// A text label with an optional image, tooltip and image alignment; it has only a default
    /// style, and its selected and hover class names are fixed.
    /// </summary>
    [
		Serializable
      ]
    public class TBLabel : TBFocusable, IStateManager
    {
		/// <summary>
		/// Lazily created by DefaultStyle and null until then.
		/// </summary>
		internal Style style;
		internal string DefaultClassName;
		
		public TBLabel():base()
		{
		}

	    public TBLabel(string text):base()
		{
		    this.Text=text ;
		}

		/// <summary>
		/// Writes inline style text only for a default style that has content and no CssClass,
		/// otherwise an empty string.
		/// </summary>
		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline)
		{
			string imagebase = Shared.Util.ClientScript.ResolveImageDirectory( this.ToolBar.rp.ImageDirectory, this.ToolBar );
			if ( this.HasDefaultStyle )
			{
				if ( this.DefaultStyle.CssClass == null
					|| this.DefaultStyle.CssClass.Length <= 0 )
				{
					return renderer.writeStyles( this.DefaultStyle, newline, imagebase );
				}
			}
			return "";
		}
		/// <summary>
		/// Labels have no selected or hover style, so nothing is written for either.
		/// </summary>
		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}
		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";						
		}
		
	    [LocalizedDescription("LD_UltraWebToolbar_P_Text")]
		[LocalizedCategory("LC_Appearance")]
		[Localizable(true)]
	    public string Text 
	    {
		    get 
		    {
			    object o = ViewState["Text"];
			    if (o != null)
				    return (string)o;
			    // An unset text reads as "Label", so the getter never returns null.
			    return "Label";
		    }
		    set 
		    {
				ViewState["Text"]= value;
		    }

	    }

		[LocalizedDescription("LD_UltraWebToolbar_P_Image2")]
		[LocalizedCategory("LC_Images")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]	
		public string Image
		{
			get
			{
				object o = ViewState["Image"];
				if (o != null)
					return (string)o;
				return null;
			}
			set
			{
				ViewState["Image"] = value;
			}
		}

		[LocalizedDescription("LD_UltraWebToolbar_P_DefaultStyle")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter)),Editor("Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]	
		public Style DefaultStyle
		{
			get
			{
				if (style == null)
				{
					style = new Style();
					// A style created after tracking starts must track as well, so its later
					// changes are saved.
					if (((IStateManager)this).IsTrackingViewState)
					{
						((IStateManager)style).TrackViewState();
					}
				}

				return this.style;
			}
			set
			{
				this.style = value;
			}
		}

		/// <summary>
		/// True only when the style exists and either has a property set or has a non-empty
		/// CssClass.
		/// </summary>
		protected internal override bool HasDefaultStyle { get { return this.style != null && ( ! this.style.IsEmpty() || 
			( this.style.CssClass != null && this.style.CssClass.Length > 0 ) ); } }

		/// <summary>
		/// For example, "Toolbar13def" becomes "igtb_Label Toolbar13def", or stays as it is when
		/// dontMergeDefaultClsName is set; a null input gives an empty string.
		/// </summary>
		private string MergeWithDefaultClsName(string initialClassName)
		{
			if (initialClassName != null)
			{
				if (!this.dontMergeDefaultClsName)
				{
					return string.Format("igtb_Label {0}", initialClassName);
				}
				else
				{
					return initialClassName;
				}
			}

			return string.Empty;
		}
		/// <summary>
		/// Unlike the button group, a CssClass on the label's own style is used directly. Otherwise
		/// the label gets a generated name from ClientID, index and "def", and without a style it
		/// falls back to the toolbar's default class.
		/// </summary>
		protected internal override string GetDefStyleClsName()
		{
			UltraWebToolbar tb = (UltraWebToolbar)this.Parent;

			if ( this.HasDefaultStyle )
			{
				if ( this.DefaultStyle.CssClass != null
					&& this.DefaultStyle.CssClass.Length > 0 )
				{
					return MergeWithDefaultClsName(this.DefaultStyle.CssClass);
				}
				else
				{
					return MergeWithDefaultClsName(tb.ClientID + tb.Items.Index(this) + "def");
				}
			}
			else
			{
				return MergeWithDefaultClsName(((UltraWebToolbar)this.Parent).GetDefStyleClsName());
			}
		}
		protected internal override string GetSelStyleClsName()
		{
			// this is the best we can do, since we don't have any knowledge of what style
			// is applied to the selected style.
			return "igtb_Label";
		}
		protected internal override string GetHovStyleClsName()
		{
			// this is the best we can do, since we don't have any knowledge of what style
			// is applied to the hover style.
			return "igtb_Label";
		}

		/// <summary>
		/// An image counts only when the path is non-null and non-empty, and that same path is
		/// returned as the default image.
		/// </summary>
		protected internal override bool HasDefaultImage	{ get { return this.Image != null && this.Image.Length > 0; } }
		protected internal override string GetDefaultImage() { return this.Image; }

		[LocalizedDescription("LD_UltraWebToolbar_P_ToolTip")]
		[LocalizedCategory("LC_Appearance")]
		[Localizable(true)]
		public string ToolTip 
		{
			get 
			{
				object o = ViewState["ToolTip"];
				if (o != null)
					return (string)o;
				return null;
			}
			set 
			{
				ViewState["ToolTip"] = value;
			}
		}
		
		[LocalizedDescription("LD_UltraWebToolbar_P_ImageAlign2")]
		[LocalizedCategory("LC_Images")]
		[DefaultValue(ImageAlign.Left)]
		[NotifyParentProperty(true)]
		public ImageAlign ImageAlign 
		{
			get 
			{
				object o = ViewState["ImageAlign"];
				if (o != null)
					return (ImageAlign) o;
				return ImageAlign.Left;
			}
			set 
			{
				ViewState["ImageAlign"] = value;
			}
		}

		public override string ToString() 
		{
			return "Label (\"" + this.Text + "\")";
		}
		
		/// <summary>
		/// Copies text, tooltip, alignment, tab index, access key, default style, Key and Tag into
		/// a new label.
		/// </summary>
		public object Clone()
		{
			TBLabel lbl = new TBLabel();
			// string.Copy gives the clone its own string instances, and a null ToolTip stays null.
			lbl.Text = this.Text != null ? string.Copy( this.Text ) : null;
			lbl.ToolTip = this.ToolTip != null ? string.Copy( this.ToolTip ) : null;
			lbl.ImageAlign = this.ImageAlign;
			lbl.TabIndex = this.TabIndex;
			lbl.AccessKey = this.AccessKey;
			
			if( this.DefaultStyle != null )
			{
				lbl.DefaultStyle = new Style();
				lbl.DefaultStyle.CopyFrom( this.DefaultStyle );
			}
			
			lbl.Key = this.Key;
			// A cloneable Tag is cloned, and any other Tag is shared by reference.
			if( this.Tag is System.ICloneable )
			{
				lbl.Tag = ((System.ICloneable)this.Tag).Clone();
			}
			else
			{
				lbl.Tag = this.Tag;
			}
			return lbl;
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState { get { return this.IsTrackingViewState; } }


		/// <summary>
		/// Starts tracking the label's own state, and the default style tracks only if it has
		/// content.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			this.TrackViewState();

			if (this.HasDefaultStyle)
				((IStateManager)this.DefaultStyle).TrackViewState();

			// The two assignments run after tracking has begun, so Text is marked dirty and saved
			// even if it was set before tracking. The default text "Label" is skipped because it
			// needs no saving.
			string _zText = this.Text;
			if( _zText != "Label" )
			{
				//wlap 572 .. force out
				this.Text = "Label" ;
				// Put it back to where it was to save some space
				this.Text = _zText ;
			}
		}

		/// <summary>
		/// Expects two slots, common state then default style, matching SaveViewState; any other
		/// length throws.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			object[] state = null;
			object commonState = null;

			if (savedState != null)
			{
				state = (object[])savedState;

				if (state.Length != 2)
				{
					throw new ArgumentException(SR.GetString("LE_V2_Exception_3"));
				}

				commonState = state[0];
			}
    
			this.LoadViewState(commonState);

			// The default style is created and loaded only when a non-null style state was saved.
			if (state != null && state[1] != null)
			{
				((IStateManager)this.DefaultStyle).LoadViewState(state[1]);
			}
		}

		/// <summary>
		/// Returns null when neither the label's own state nor its default style has anything to
		/// save.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			object commonState = null,
				defStyleState = null;

			commonState = this.SaveViewState();
            
			if (this.HasDefaultStyle)
				defStyleState = ((IStateManager)this.DefaultStyle).SaveViewState();

			if (commonState != null || defStyleState != null)
			{
				object[] state = new object[2];
				state[0] = commonState;
				state[1] = defStyleState;

				return state;
			}
			return null;
		}

		#endregion
    }

		/// <summary>
		/// Separator Control
		/// </summary>
	[
    Serializable
    ]	
    public class TBSeparator : TBObject, IStateManager
    {
		public TBSeparator():base()
		{
		}

		/// <summary>
		/// A separator has no styles of its own, so all three style writers return empty strings.
		/// </summary>
		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}
		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}
		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";						
		}


		/// <summary>
		/// Image path kept in view state, and null when unset.
		/// </summary>
		[LocalizedDescription("LD_UltraWebToolbar_P_Image2")]
		[LocalizedCategory("LC_Images")]
		[UrlProperty()]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]	
		public string Image
		{
			get
			{
				object o = ViewState["Image"];
				if (o != null)
					return (string)o;
				return null;
			}
			set
			{
				ViewState["Image"] = value;
			}
		}
        
		[LocalizedDescription("LD_UltraWebToolbar_P_SeparatorWidth")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "8px")]
		public Unit Width 
		{
			get 
			{
				object o = ViewState["Width"];
				if (o != null)
					return (Unit)o;
				// new Unit(8) is 8 pixels, which matches the declared default of "8px".
				return new Unit(8);
			}
			set 
			{
				ViewState["Width"] = value;
			}
		}
		
		/// <summary>
		/// An image counts only when the path is non-null and non-empty, and that path is returned
		/// as the default image.
		/// </summary>
		protected internal override bool HasDefaultImage	{ get { return this.Image != null && this.Image.Length > 0; } }
		protected internal override string GetDefaultImage() { return this.Image; }

		public override string ToString() 
		{
			return "Separator";
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState { get { return this.IsTrackingViewState; } }

		/// <summary>
		/// The IStateManager members forward directly to the inherited view state methods, because
		/// a separator has no styles or children to save.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		void IStateManager.LoadViewState( object savedState )
		{
			this.LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		#endregion
    }
}
