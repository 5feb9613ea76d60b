using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.ComponentModel;
using System.Text;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebToolbar
{
	/// <summary>
	///  TBObject is an abstract base class for all toolbar items(TBItem, TBSeparator,
	/// TBButtonGroup, TBLabel, TBTextBox, TBHtml). Contains abstract methods Write-
	/// Styles & WriteStatements, since concrete classes have to provide their impl-
	/// ementation.
	/// </summary>
	[Serializable]
	public abstract class TBObject : Infragistics.WebUI.Shared.KeyedObjectBase, ICloneable
	{
		
		#region In-Code Documentation

		///<summary>TBObject is an abstract base class. Contains only fields which are common for all derived classes
		///</summary>
		///<remarks>All classes, derived from TBObject(TBItem, TBSeparator, TBButtonGroup, TBLabel) have to provide
		///implementation of abstract methods WriteStyles and WriteStatements, that writes all necessary properties and values to
		///the output. The order of the properties is not mandatory, but all those pairs propertyname: value; must be contained
		///within a common block, associated with the CSS class name &apos;class&apos; property value. Example:
		///
		///class=&quote;class_name_selected&quote;
		///{
		///Property=1;
		///}
		/// </remarks>
		
		#endregion //In-Code Documentation
		internal object parent;
		object tag;

		#region Constants Internal

		internal const string TabIndexID =  "A";
		internal const string AccessKeyID = "B";
		internal const string SelectedID =  "C";
        internal const int TXN_UNATTACHED = 0;
		#endregion //Constants

		#region Private Data

		private int parentTxn;
		private Guid proofID;
		// The stateful dictionary tracks and persists the serialized state.
		protected IStatefulDictionary stateObj;

		#endregion //Private Data

		#region Internal Data

		internal PostChange postChangeState = PostChange.Noop;
		/// <summary>
		/// Set to true when default colors and highlight colors are inherited from the toolbar
		// and are not part of the 'class' to index mapping, for instance.
		/// </summary>
		internal bool dontMergeDefaultClsName = false;
		#endregion //Internal Data

		#region Constructor
		public TBObject()
		{	
			// TXN_UNATTACHED (0) marks an object that belongs to no transaction yet.
			this.parentTxn = TXN_UNATTACHED;
			// An empty ProofID lets the first collection that adds this object claim it.
			this.proofID = Guid.Empty;

			this.stateObj = StatefulDictionary.Create();
		} 
		#endregion //Constructor

		/// <summary>
		/// Returns the definition (property: value;) of the default style class.
		/// </summary>
		protected internal abstract string WriteDefaultStyle(ToolBarRendererBase renderer, string newline);

		/// <summary>
		/// Returns the definition (property: value;) of the selected style class.
		/// </summary>
		protected internal abstract string WriteSelectedStyle(ToolBarRendererBase renderer, string newline);

		/// <summary>
		/// Returns the definition (property: value;) of the hover style class.
		/// </summary>
		protected internal abstract string WriteHoverStyle(ToolBarRendererBase renderer, string newline);

		/// <summary>
		/// All items have a key unique for a particular type.
		/// </summary>
		[DefaultValue(null), NotifyParentProperty(true)]
        [LocalizedDescription("LD_UltraWebToolbar_P_Key")]
		[LocalizedCategory("LC_Data")]
		public override string Key
		{
			get
			{
				object val = this.ViewState["Key"];
				if ( val != null )
					return (string)val;
				return null;
			}
			set
			{
				this.ViewState["Key"] = value;
			}
		}

		/// <summary>
		/// This property is used internally to write T_B_DEFSTYLE class selector for any
		/// particular button. Item/Button should override it if it performs some transformation
		/// on class name and may write something else than Set.DefStyle..  Group should override
		/// it if it performs some transformation on class name(of the button associated) or if
		/// it writes something else than Set.DefStyle..  
		/// </summary>
		/// <returns></returns>
		protected internal virtual string GetDefStyleClsName()
		{
			return string.Empty;
		}

		/// <summary>
		/// This property is used internally to write T_B_SELSTYLE class selector for any
		/// particular button. Item/Button should override it if it performs some transformation
		/// on class name and may write something else than Set.SelStyle..  Group should override
		/// it if it performs some transformation on class name(of the button associated) or if
		/// it writes something else than Set.SelStyle..  
		/// </summary>
		/// <returns></returns>
		protected internal virtual string GetSelStyleClsName()
		{
			return string.Empty;
		}

		/// <summary>
		/// This property is used internally to write T_B_HOVSTYLE class selector for any
		/// particular button. Item/Button should override it if it performs some transformation
		/// on class name and may write something else than Set.HovStyle..  Group should override
		/// it if it performs some transformation on class name(of the button associated) or if
		/// it writes something else than Set.HovStyle..  
		/// </summary>
		/// <returns></returns>
		protected internal virtual string GetHovStyleClsName()
		{
			return string.Empty;
		}

		/// <summary>
		/// removes the default CSS classes applied by the .net components
		/// </summary>
		/// <param name="unfilteredCls"></param>
		/// <returns></returns>
		private string FilterAppStylingCssClasses( string unfilteredCls )
		{
			// Each class name is removed only when followed by a space, so a name standing last in
			// the string, or written alone, is left in place. Example: "igtb_Button myCls" becomes
			// "myCls", but "myCls igtb_Button" is unchanged.
			return unfilteredCls.Replace("igtb_Button ","").Replace("igtb_Separator ","").Replace("igtb_TextBox ","").Replace("igtb_Label ","").Replace("igtb_ButtonGroup ","");
		}

		/// <summary>
		/// This method forms class selectors for button/group, forms textual presentation
		/// of all class selectors and returns it on the output.
		/// </summary>
		/// <param name="renderer"></param>
		/// <param name="newline"></param>
		/// <returns></returns>
		protected internal virtual string WriteStyles(ToolBarRendererBase renderer, string newline )
		{
			StringBuilder sb = new StringBuilder();

			// Any Group should call WriteStyles of its buttons in order to collect all CSS.
			if ( this is TBButtonGroup )
			{
				for ( int i = 0 ;i< ((TBButtonGroup)this).Buttons.Count  ;i++)
				{
					sb.Append ( ((TBButtonGroup)this).Buttons[i].WriteStyles(renderer, newline)) ;
				}
			}

			// Write Default style.
			if ( HasDefaultStyle )
			{	
				string defClsDef = WriteDefaultStyle(renderer, newline) ;
				// A null or empty definition writes no block at all. This avoids an empty selector
				// with braces.
				if ( defClsDef != null &&  defClsDef.Length != 0)
				{
					string defStyle = this.GetDefStyleClsName();
					defStyle = this.FilterAppStylingCssClasses( defStyle );
					// The class name comes from GetDefStyleClsName, which returns "" in this base
					// class. A subclass that sets HasDefaultStyle without overriding it would
					// output a bare "." selector.
					sb.Append ( "." + defStyle + "\n");
					sb.Append ( "{\n");
					sb.Append ( defClsDef ) ;
					sb.Append ( "}\n");

				}
			}

			// Write Hover style.
			if ( HasHoverStyle )
			{
				string hovClsDef = WriteHoverStyle(renderer, newline) ;
				if ( hovClsDef != null &&  hovClsDef.Length != 0)
				{
					string hovStyle = this.GetHovStyleClsName();
					hovStyle = this.FilterAppStylingCssClasses( hovStyle );
					sb.Append ( "." + hovStyle + "\n");
					sb.Append ( "{\n");
					sb.Append ( hovClsDef ) ;
					sb.Append ( "}\n");
				}
			}


			// Write Selected style.
			if ( HasSelectedStyle )
			{
				string selClsDef = WriteSelectedStyle(renderer, newline) ;
				if ( selClsDef != null && selClsDef.Length != 0)
				{
					string selStyle = this.GetSelStyleClsName();
					selStyle = this.FilterAppStylingCssClasses( selStyle );
					sb.Append ( "." + selStyle + "\n");
					sb.Append ( "{\n" );	
					// Get Definition of the selected class(property: value;).
					sb.Append ( selClsDef ) ;
					sb.Append ( "}\n");
				}
			}	
			return sb.ToString();
		}

		/// <summary>
		/// This property is used internally to write .igtbb_selected css class.
		/// True if this button has selected style (&lt;C colors ...) or it&apos;s group(any parent in the
		/// chain to which belongs the button associated with the wrote collback).
		/// </summary>
		protected internal virtual bool HasSelectedStyle { get { return false;} }

		/// <summary>
		/// This property is used internally to write .igtbb_hover css class.
		/// True if this button has hover style (&lt;F colors ...) or it&apos;s group(any parent in the
		/// chain to which belongs the button associated with the wrote collback).
		/// </summary>
		protected internal virtual bool HasHoverStyle { get { return false;} }
		
		/// <summary>
		/// This property is used internally to write .igtbb_def css class.
		/// True if this button has default style (&lt;D&gt; colors ...) or it&apos;s group(any parent in the
		/// chain to which belongs the button associated with the wrote collback).
		/// </summary>
		protected internal virtual bool HasDefaultStyle { get { return false;} }

		/// <summary>
		/// True if it&apos;s the Button and  it&apos;s(it is always Button!) image should be output on the client or 
		///  Item(inherited from TBObject) if it contains images for it&apos;s buttons.  
		/// </summary>
		protected internal virtual bool HasDefaultImage { get { return false; } }

		/// <summary>
		///True if it&apos;s the Button and  it&apos;s(it is always Button!) image should be output on the client or 
		///  Item(inherited from TBObject) if it contains images for it&apos;s buttons.  
		/// </summary>
		protected internal virtual bool HasSelectedImage { get { return false; } }

		/// <summary>
		/// True if it&apos;s the Button and  it&apos;s(it is always Button!) image should be output on the client or 
		///  Item(inherited from TBObject) if it contains images for it&apos;s buttons.  
		/// </summary>
		protected internal virtual bool HasHoverImage { get { return false; } }

		/// <summary>
		/// Returns the url of the image for the buttons. If it is the Button and
		/// if Button contains an image or Item(inherited from TBObject) if it&apos;s children
		/// contain images.
		/// </summary>
		/// <returns></returns>
		protected internal virtual string GetHoverImage()
		{
			return "";
		}

		/// <summary>
		/// Returns the url of the image for the buttons. If it is the Button and
		/// if Button contains an image or Item(inherited from TBObject) if it&apos;s children
		/// contain images.
		/// </summary>
		/// <returns></returns>
		protected internal virtual string GetDefaultImage()
		{
			return "";
		}

		/// <summary>
		/// Returns the url of the image for the buttons. If it is the Button and
		/// if Button contains an image or Item(inherited from TBObject) if it&apos;s children
		/// contain images.
		/// </summary>
		/// <returns></returns>
		protected internal virtual string GetSelectedImage()
		{
			return "";
		}

		/// <summary>
		/// Clone object.
		/// </summary>
		/// <returns>A exact copy of the object on success, null if unexpected problems occured</returns>
		public object Clone( )
		{
			TBObject clone=null;
			// Buttons are created through the toolbar's factory, so the clone has the toolbar's
			// button type. Other kinds are built with new and get only Key and Tag copied.
			if( this is ITBarButton)
				{
				TBarButton clone1=null;
				try
				{
					clone1=((IButtonFactory)ToolBar).Create().Button; 
				}
				catch(NullReferenceException)	
				{
					// The Button property could be null while its being deserialized.
					clone1 = new TBarButton();
				}
				clone			=	clone1;
			}
			else if( this is TBButtonGroup)
				clone			=	new TBButtonGroup();
			
			else if( this is TBLabel)
				clone			=	new TBLabel();
			
			else if( this is TBSeparator)
				clone			=	new TBSeparator();
			
			else if( this is TBTextBox)
				clone			=	new TBTextBox();

			clone.Key = this.Key;
		
			// A cloneable tag is deep-copied. Any other tag is shared between the original and the
			// clone.
			if( this.Tag is System.ICloneable )
				clone.Tag		=	((ICloneable)this.Tag).Clone();
			else
				clone.Tag		=	this.Tag;
		
			return clone;
		}


		/// <summary>
		/// Used interally for clonning.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public string ID
		{
			get
			{
				if ( this.Parent is TBButtonGroup )
				{
					TBButtonGroup grp	=	(TBButtonGroup)this.Parent;
					UltraWebToolbar bar	=	(UltraWebToolbar)grp.Parent;
					// Example: the third button of the second toolbar item gives "Group_1_2". Both
					// indexes come from the current collections, so the id changes whenever items
					// are reordered.
					return "Group_" + bar.Items.Index ( grp ) + "_" + grp.Buttons.Index( (TBarButton)this);
				}
				else
				{
					UltraWebToolbar bar	=	(UltraWebToolbar)this.Parent;
					return "Item_" + bar.Items.Index ( this );
				}			
			}
		}

		/// <summary>
		/// Gets the parent TBObject for this object.
		/// </summary>
		[Browsable( false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public object Parent
		{
			get	{ return this.parent; }
		}

		/// <summary>
		/// Gets the toolbar that owns this object.
		/// </summary>
		[Browsable( false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public UltraWebToolbar ToolBar
		{
			get
			{
				// A button inside a group reaches the toolbar through the group's parent. Every
				// other item's parent is taken to be the toolbar itself.
				if ( this.Parent is TBButtonGroup )
				{
					TBButtonGroup grp	=	(TBButtonGroup)this.Parent;
					return (UltraWebToolbar)grp.Parent;
				}
				else
				{
					return (UltraWebToolbar)this.Parent;
				}
			}
	
		}

		

		

		/// <summary>
		/// Gets or sets an object of any type that contains data about the Button or Group.
		/// </summary>
		[LocalizedDescription("LD_UltraWebToolbar_P_Tag"), LocalizedCategory("LC_Data"),TypeConverter(typeof(TagConverter))]
		public object  Tag
		{
			get
			{
				// The field takes priority. Once a non-string, non-int tag is set, a later string
				// or int tag stored in view state stays hidden behind it.
				if( tag != null)
					return this.tag;
				return this.ViewState["Tag"];
			}
			set
			{
				// Only strings and ints go into view state and survive a postback. Any other
				// object is held in a field and is lost on the next request.
				if ( value is string || value is int )
					this.ViewState["Tag"] = value;
				else
					tag = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the view state is being tracked.
		/// </summary>
		protected bool IsTrackingViewState
		{
			get
			{
				return this.stateObj.IsTracking;
			}
			set
			{
				InitLifecycle stage = this.LifeStage;

				if ( value )
				{
					// Tracking is never started at PreInit. InitializeLifetime handles that stage
					// itself. A false value is ignored, so tracking is never stopped here.
					if ( stage == InitLifecycle.PreInit )
						return;

					// Start tracking.
					//
					this.stateObj.Track();
				}
			}
		}

		internal InitLifecycle LifeStage
		{
			get { return this.il; }
		}
		
		/// <summary>
		/// This property is used internally for clonning.
		/// </summary>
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
		/// This property is used internally when the whole Toolbar is cloned. Allows checking
		/// whether the TBObject is the same (not cloned!) object during the deserialization.
		/// </summary>
		internal Guid ProofID
		{
			get
			{
				return this.proofID;
			}
			set
			{
				// The object takes the id if one wasn't assigned to it yet.
				// It shouldn't be assigned a different id if one already exists.
				//
				if (this.proofID == Guid.Empty)
					this.proofID = value;
				else
				{
					// A second, different id is refused at run time. It is accepted only when the
					// owning toolbar is sited in design mode, and there it overwrites the old id.
					if (this.ToolBar == null || this.ToolBar.Site == null || !this.ToolBar.Site.DesignMode)
						throw new InvalidOperationException("Attempt to add a duplicate object reference to the collection was refused.  Object reference is already a member of this collection; clone the object instead if this was intended.");
					this.proofID = value;
				}
			}
		}

		#region Private Vars.

		private InitLifecycle il;
		private bool _ilSetFlag = false;

		#endregion Private Vars.

		/// <summary>
		/// Called when the containing collection&apos;s ContainerInit method is called
		/// </summary>
		/// <param name="stage">the ContainerInitStage indicting when the ContainerInit method was called</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal virtual void InitializeLifetime(int stage)
		{
			this.il = (InitLifecycle)stage;

			// Start tracking.
			//
			this.stateObj.Track();

			if (this.il == InitLifecycle.PreInit)
			{
				// We need to let new items be initialized to its own values still...
				//
				this.stateObj.Flush();
			}
		}

		#region ViewState

		/// <summary>
		/// Gets the view state. for internal use only.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		protected IDictionary ViewState
		{
			get
			{
				return this.stateObj;
			}
		} 
		
		#endregion ViewState

		internal void SetDirty()
		{
			// The key collection is read once, and each key is then marked through the dictionary.
			System.Collections.ICollection keys = this.stateObj.Keys;

			// Every stored key is marked dirty, so the full state is saved again, not just the
			// values changed since tracking began.
			foreach( string key in keys )
				this.stateObj.SetItemDirty( key, true );
		}

		/// <summary>
		/// Start tracking.
		/// </summary>
		public void TrackViewState()
		{
			this.IsTrackingViewState = true;
		}

		/// <summary>
		/// Saves the view state.
		/// </summary>
		protected object SaveViewState()
		{
			// We need to catch this exception that can occur when saving state if 
			// its empty.
			//
			try
			{
				// An empty dictionary saves as null, so an item with no state adds nothing to the
				// page's view state. LoadViewState treats that null as "nothing to restore".
				return this.stateObj.Count == 0 ? null : ((IStateManager)this.stateObj.GetStateBag()).SaveViewState();
			}
			catch(StateNotTrackingException)
			{
				return null;
			}
		}

		/// <summary>
		/// Loads the view state
		/// </summary>
		/// <param name="savedState">The previously saved view state</param>
		protected void LoadViewState( object savedState )
		{
			if ( savedState == null )
				return;

			// Keep track of the old value of selected so we can compare with the new value after
			// the load.
			//
			object selectedBefore = this.ViewState[ TBObject.SelectedID ];

			// Just in case the tracking was stopped prior to LoadViewState we should 
			// ensure that it is tracking so it can load state properly.
			//
			if ( !this.stateObj.IsTracking )
				this.stateObj.Track();

			// Have the underlying statebag load the state.
			//
			((IStateManager)this.stateObj.GetStateBag()).LoadViewState(savedState);

			// We need to sync the button's selected status with its parent's 
			// selected button. This only applies if we are loading state and
			// the button has been loaded.
			//
			if ( this is TBarButton && this.Parent is TBButtonGroup )
			{
				object val = this.ViewState[ TBObject.SelectedID ];

				// Only a real change of the loaded Selected value updates the group. If the value
				// is the same as before the load, the group's SelectedButton is left alone. A
				// false value clears SelectedButton only when this button was selected before the
				// load, so a button of the group restored as selected before it stays selected.
				if (val is bool && !val.Equals(selectedBefore) && ((bool)val || true.Equals(selectedBefore)))
					((TBButtonGroup)this.Parent).SelectedButton = ((bool)val) ? (TBarButton)this : null;
			}
		}
	}

	/// <summary>
	/// TBFocusable is an abstract base class for all toolbar items which can get a focus
	/// (TBItem and la-la). TBFocusable adds two properties: TabIndex, AccessKey.
	/// </summary>
	[Serializable]
	public abstract class TBFocusable : TBObject
	{
		/// <summary>
		/// Default tab index for toolbar items.
		/// Will be valid after Page.DataBind() only. Default value is -2. If tab index on level higher than item,
		/// returns it.
		/// </summary>
		[DefaultValue(-2), NotifyParentProperty(true), LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_UltraWebToolbar_P_TabIndex")]
		public int TabIndex
		{
			get
			{
				object val = this.ViewState[TabIndexID];
				// Anything that is not an int, including a missing entry, reads as -2.
				if ( !(val is Int32 ) )
					return -2;
				return (int)val;
			}
			set
			{
				this.ViewState[TabIndexID] = value;
			}
		}

		/// <summary>
		/// Used to apply access key to a button.
		/// </summary>
		[DefaultValue(""), LocalizedDescription("LD_TBFocusable_AccessKey"), Localizable(true), NotifyParentProperty(true), LocalizedCategory("LC_Behavior")]
		public string AccessKey
		{
			get
			{
				object val = this.ViewState[AccessKeyID];
				if ( !(val is string) )
					return string.Empty;
				return (string)val;
			}
			set
			{
				// Null and "" are accepted. Any string longer than one character is rejected
				// before it is stored.
				if ( value != null && value.Length > 1 )
					throw new ArgumentException("Value should contain no more than 1 letter.");
				this.ViewState[AccessKeyID] = value;
			}
		}

		/// <summary>
		/// Used internally to count tabIndex. Returns TabIndex property of the levels up.
		/// </summary>
		internal int TabIndex0
		{
			get
			{
				int ti = this.TabIndex;
				// -2 means "not set", so the toolbar's TabIndex is used. Example: an item with -2
				// on a toolbar with TabIndex 5 gives 5.
				if ( ti	==	-2 && this.ToolBar != null )
					return this.ToolBar.TabIndex;
				return ti;
			}
		}
	}


}
