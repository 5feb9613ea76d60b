#region Using directives
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;


#endregion //using directives

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Defines a control that will act as a simple image viewer, providing basic controls
    /// to navigate up or down between a set of images. 
    /// </summary>
    /// <remarks>
    /// <p class="body">
	/// The WebImageViewer control is an ASP.NET server control that has the following features:
    /// <ul>
	/// <li>Simple code for basic image viewing capabilities</li>
	/// <li>Easy integration and packaging (images from an image collection can be rendered in multiple formats)</li>
	/// <li>Built-in DataBinding</li>
    /// </ul>
    /// </p>
    /// </remarks>
	[Infragistics.Web.UI.Framework.UltraLicense( "WebImageViewer" )]
	[ToolboxData( "<{0}:WebImageViewer runat=\"server\" Width=\"500px\" Height=\"150px\" ></{0}:WebImageViewer>" )]
    [Designer( @"Infragistics.Web.UI.Design.ImageViewerDesigner,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" )]
    [PersistChildren(false)]
    [ParseChildren(true)]
	[LicenseProvider( typeof( UltraLicenseProvider ) )]
    public class WebImageViewer : ListControl
    {
        #region Members

        #region Constants

		internal const string NextButtonImageUrl_Horizontal = "igiv_H_NextButton.png";
		internal const string PreviousButtonImageUrl_Horizontal = "igiv_H_PrevButton.png";
		internal const string NextButtonHoverImageUrl_Horizontal = "igiv_H_NextButtonHover.png";
		internal const string PreviousButtonHoverImageUrl_Horizontal = "igiv_H_PrevButtonHover.png";
		internal const string NextButtonPressedImageUrl_Horizontal = "igiv_H_NextButtonPressed.png";
		internal const string PreviousButtonPressedImageUrl_Horizontal = "igiv_H_PrevButtonPressed.png";
		internal const string NextButtonDisabledImageUrl_Horizontal = "igiv_H_NextButtonDisabled.png";
		internal const string PreviousButtonDisabledImageUrl_Horizontal = "igiv_H_PrevButtonDisabled.png";

		internal const string NextButtonImageUrl_Vertical = "igiv_V_NextButton.png";
		internal const string PreviousButtonImageUrl_Vertical = "igiv_V_PrevButton.png";
		internal const string NextButtonHoverImageUrl_Vertical = "igiv_V_NextButtonHover.png";
		internal const string PreviousButtonHoverImageUrl_Vertical = "igiv_V_PrevButtonHover.png";
		internal const string NextButtonPressedImageUrl_Vertical = "igiv_V_NextButtonPressed.png";
		internal const string PreviousButtonPressedImageUrl_Vertical = "igiv_V_PrevButtonPressed.png";
		internal const string NextButtonDisabledImageUrl_Vertical = "igiv_V_NextButtonDisabled.png";
		internal const string PreviousButtonDisabledImageUrl_Vertical = "igiv_V_PrevButtonDisabled.png";


        #endregion //Constants

		private CaptionArea _header;
		private CaptionArea _footer;

		private Infragistics.Web.UI.Framework.DisabledImageButton _nextButton;
		private Infragistics.Web.UI.Framework.DisabledImageButton _prevButton;

        private ScrollAnimations _scrollAnimations;

        private const string SelectedIndexChangedID = "SelectedIndexChanged";
        private const string ItemAddedID = "ItemAdded";
        private const string ItemRemovedID = "ItemRemoved";
        private const string ItemInsertedID = "ItemInserted";

        #endregion //Members

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="WebImageViewer"/> object.
        /// </summary>
        public WebImageViewer()
            : base()
        {
        }

        #endregion //Constructor

        #region Properties

        #region Public Properties

        #region Orientation

        /// <summary>
		/// Gets/Sets whether the image previewer swaps the images horizontally or vertically. 
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This is set to the <see cref="Orientation.Horizontal"/> value by default.
        /// </p>
		/// <p class="note">
		/// <strong>Note:</strong>
		/// there are default images defined in the control for the previous and next buttons; those images are changed to 
		/// the corresponding horizontal/vertical image if not set manually.
		/// </p>
        /// </remarks>
        [LocalizedCategory( "LC_Layout" )]
        [DefaultValue( Orientation.Horizontal )]
        [LocalizedDescription( "LD_P_ImageOrientation" )]
        public Orientation Orientation
        {
            get
            {
                // Slot 1 of the RunBot state holds the orientation.
                return (Orientation)this.RunBot.GetValue( (int)ImageViewerProps.Orientation, Orientation.Horizontal );
            }
            set
            {
                // Switching orientation also swaps the default button images to match the new
                // direction.
                this.RunBot.SetValue( (int)ImageViewerProps.Orientation, value );

                if ( value == Orientation.Horizontal )
                {
                    this.NextButton.SetupDefaultImages( NextButtonImageUrl_Horizontal, NextButtonHoverImageUrl_Horizontal, NextButtonPressedImageUrl_Horizontal, NextButtonDisabledImageUrl_Horizontal );
                    this.PreviousButton.SetupDefaultImages( PreviousButtonImageUrl_Horizontal, PreviousButtonHoverImageUrl_Horizontal, PreviousButtonPressedImageUrl_Horizontal, PreviousButtonDisabledImageUrl_Horizontal );
                }
                else
                {
                    this.NextButton.SetupDefaultImages( NextButtonImageUrl_Vertical, NextButtonHoverImageUrl_Vertical, NextButtonPressedImageUrl_Vertical, NextButtonDisabledImageUrl_Vertical );
                    this.PreviousButton.SetupDefaultImages( PreviousButtonImageUrl_Vertical, PreviousButtonHoverImageUrl_Vertical, PreviousButtonPressedImageUrl_Vertical, PreviousButtonDisabledImageUrl_Vertical );
                }

            }
        }
        #endregion //Orientation

        #region EnableDragScrolling

        /// <summary>
		/// Gets/sets if the viewer supports dragging the images to change them.
        /// </summary>
        /// <remarks>
        /// <p class="body">
		/// When set to true, the user can drag the images around to change the selection. When set to false, scrolling is only
        /// possible using the scroll buttons.
        /// </p>
        /// </remarks>
        [DefaultValue( true )]
        [LocalizedDescription( "LD_P_EnableDragScrolling" )]
        [LocalizedCategory( "LC_Behavior" )]
        public bool EnableDragScrolling
        {
            get
            {
                // Slot 4 of the RunBot state holds the drag-scrolling flag.
                return this.RunBot.GetValue( (int)ImageViewerProps.DragScrollEnabled, true );
            }
            set
            {
                this.RunBot.SetValue( (int)ImageViewerProps.DragScrollEnabled, value );
            }
        }
        #endregion //EnableDragScrolling

        #region WrapAround

        /// <summary>
		/// Gets/Sets whether the viewer supports wrapping around to the first image when scrolling past the last image.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When set to true, scrolling down past the last image wraps around to the first image. Vice-versa in the other direction.
        /// When set to false, the scroll buttons disable themselves when scrolling to the end.
        /// </p>
        /// </remarks>
        [LocalizedDescription( "LD_P_WrapAround" )]
        [DefaultValue( true )]
        [LocalizedCategory( "LC_Behavior" )]
        public bool WrapAround
        {
            get
            {
                // Slot 5 of the RunBot state holds the wrap-around flag.
                return this.RunBot.GetValue( (int)ImageViewerProps.WrapAround, true );
            }
            set
            {
                this.RunBot.SetValue( (int)ImageViewerProps.WrapAround, value );
            }
        }
        #endregion //WrapAround

        #region SelectedIndex

        /// <summary>
		/// Gets/sets the index of the selected image.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Valid values are -1 (no image selected) and the range 0-(Images.Count-1).
        /// </p>
        /// </remarks>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public int SelectedIndex
        {
            // Returns the index of the first selected item, or -1 when none is selected or the
            // collection is empty.
            get
            {
                foreach ( ImageItem li in this.Items )
                {
                    if ( li.Selected )
                    {
                        return li.Index;
                    }
                }
                return -1;
            }
            set
            {
                this.SetSelectedItem( value, true );
            }
        }
        #endregion //SelectedIndex

        #region SelectedItem

        /// <summary>
		/// Gets/sets the selected image.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public ImageItem SelectedItem
        {
            get
            {
                foreach ( ImageItem li in this.Items )
                {
                    if ( li.Selected )
                    {
                        return li;
                    }
                }
                return null;
            }
            set
            {
                // Null clears every selection instead of throwing.
                if ( value == null )
                {
                    this.SetSelectedItem( -1, false );
                    return;
                }

                this.SetSelectedItem( value.Index, true );
            }
        }
        #endregion //SelectedItem

        #region Header
        /// <summary>
        /// Returns a <see cref="Infragistics.Web.UI.ListControls.CaptionArea"/> object that is used to Describe the Header
        /// </summary>
        [LocalizedDescription( "LD_P_Header" )]
        [PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        public CaptionArea Header
        {
            get
            {
                if ( _header == null )
                {
                    _header = new CaptionArea(  );
                }

                return _header;
            }
        }
        #endregion //Header

        #region Footer

        /// <summary>
        /// Returns a <see cref="Infragistics.Web.UI.ListControls.CaptionArea"/> object that is used to Describe the Footer
        /// </summary>
        [LocalizedDescription( "LD_P_Footer" )]
        [PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        public CaptionArea Footer
        {
            get
            {
                if ( _footer == null )
                {
                    _footer = new CaptionArea(  );
                }

                return _footer;
            }
        }
        #endregion //Footer

        #region ImageItemBinding

        /// <summary>
        /// Provides information that maps the fields of an underlying data source to properties of the UI element.
        /// </summary>
        [LocalizedDescription( "LD_P_ImageItemBinding" )]
        [LocalizedCategory( "LC_Data" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        public ImageItemBinding ImageItemBinding
        {
            get
            {
                return this.ItemBinding as ImageItemBinding;
            }
        }
        #endregion //ImageItemBinding

        #region NextButton

        /// <summary>
        /// Returns a <see cref="Infragistics.Web.UI.Framework.DisabledImageButton"/> object that is used to Describe the Button
        /// </summary>
        [LocalizedDescription( "LD_P_NextButton" )]
        [PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [LocalizedCategory( "LC_Data" )]
		public Infragistics.Web.UI.Framework.DisabledImageButton NextButton
        {
            get
            {
                if ( _nextButton == null )
                {
					_nextButton = new Infragistics.Web.UI.Framework.DisabledImageButton( RunBot, "next", SR.GetString( "LS_IV_NextButton_Alt" ) );
                    // Assigning Orientation to itself applies the direction's default images to
                    // the new button. The field is already set by then, so the getter that the
                    // setter calls does not recurse.
                    this.Orientation = this.Orientation;
                }

                return _nextButton;
            }
        }
        #endregion //NextButton

        #region PreviousButton

        /// <summary>
        /// Returns a <see cref="Infragistics.Web.UI.Framework.DisabledImageButton"/> object that is used to Describe the Previous Button.
        /// </summary>
        [LocalizedDescription( "LD_P_PreviousButton" )]
        [PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [LocalizedCategory( "LC_Data" )]
		public Infragistics.Web.UI.Framework.DisabledImageButton PreviousButton
        {
            get
            {
                if ( _prevButton == null )
                {
                    _prevButton = new Infragistics.Web.UI.Framework.DisabledImageButton( RunBot, "prev", SR.GetString( "LS_IV_PrevButton_Alt" ) );
                    // Re-applies orientation so the new previous button gets its default images,
                    // as in NextButton.
                    this.Orientation = this.Orientation;
                }

                return _prevButton;
            }
        }
        #endregion //PreviousButton

        #region Items (new)

        /// <summary>
        /// Returns an object that contains a collection of images ( <see cref="Infragistics.Web.UI.ListControls.ImageItem"/> objects).
        /// </summary>
        [Editor( "Infragistics.Web.UI.Design.ItemCollectionTypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        [LocalizedDescription( "LD_P_Items" )]
        [PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        public ImageItemCollection Items
        {
            get
            {
                return base.Items as ImageItemCollection;
            }
        }
        #endregion //Items

        #region ScrollAnimations

        /// <summary>
        /// A collection of scroll animation configurations available for this control.
        /// </summary>
        [LocalizedDescription( "LD_P_ScrollAnimations" )]
        [PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [NotifyParentProperty( true )]
        public ScrollAnimations ScrollAnimations
        {
            get
            {
                if ( _scrollAnimations == null )
                {
                    _scrollAnimations = new ScrollAnimations(  );
                }

                return _scrollAnimations;
            }
        }
        #endregion //ScrollAnimations

        #region ItemTemplate

        /// <summary>
        /// Template for the items
        /// </summary>
        /// <remarks>
		/// <p class="body">All items in the control use this template if specified.</p>
        /// </remarks>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override ITemplate ItemTemplate
        {
            get
            {
                return base.ItemTemplate;
            }
            set
            {
                base.ItemTemplate = value;
            }
        }

        #endregion //ItemTemplate

        #endregion //Public Properties

        #region Protected/Internal Properties

        #endregion // Protected/Internal Properties

        #endregion // Properties

        #region Methods

        #region Protected/Internal Methods

        #region CreateItemsCollection

        /// <summary>
        /// Creates an instance of the Items collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected internal override ObjectCollection CreateItemsCollection( CollectionUIObject item )
        {
            return new ImageItemCollection( );
        }

        #endregion //CreateItemsCollection

        #region CreateItem

        /// <summary>
        /// Creates an Item object for the control. Need it here, since CreateItemsCollection cannot reference the derived class.
        /// </summary>
        /// <returns></returns>
		protected internal override Infragistics.Web.UI.Framework.CollectionUIObject CreateItem()
        {
            return new ImageItem( );
        }


        #endregion //CreateItem

        #region CallCreateItem


        /// <summary>
        /// Lets other classes in this assembly reach the protected item factory.
        /// </summary>
        internal Infragistics.Web.UI.Framework.CollectionUIObject CallCreateItem()
        {
            return this.CreateItem( );
        }

        #endregion //CallCreateItem

        #region CreateDataBindingManager

		/// <summary>
		/// Creates the data binding manager.
		/// </summary>
		/// <returns></returns>
		protected override Infragistics.Web.UI.Framework.Data.DataBindingManager CreateDataBindingManager( System.Web.UI.WebControls.WebControl control )
        {
			return new ImageViewerDataBindingManager( control );
        }

        #endregion //CreateDataBindingManager

        #region CreateDataBinding

        /// <summary>
        /// Creates an ImageItemBinding object
        /// </summary>
        /// <returns></returns>
        protected override Infragistics.Web.UI.Framework.Data.DataBinding CreateDataBinding()
        {
            return new ImageItemBinding();
        }

        #endregion //CreateDataBinding

        #region CreateRenderer

        /// <summary>
        /// Overridden. Creates the <see cref="ImageViewerRenderer"/> object.
        /// </summary>
        protected override Infragistics.Web.UI.Framework.RendererBase CreateRenderer( )
        {
            return new ImageViewerRenderer( );
        }

        #endregion //CreateRenderer

        #region CreateRunBot

        /// <summary>
        /// Overridden. Creates the <see cref="ImageViewerBot"/> runbot
        /// </summary>
        protected override RunBot CreateRunBot( )
        {
            return new ImageViewerBot( this );
        }
        #endregion //CreateRunBot

        #region CallOnItemBound

        internal void CallOnItemBound( ImageItemEventArgs args )
        {
            this.OnItemBound( args );
        }

        #endregion //CallOnItemBound

        #region ClientEvents

        [LocalizedDescription( "LD_P_ClientEvents" )]
        [PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [LocalizedCategory( "LC_Behavior" )]
        public ImageViewerClientEvents ClientEvents
        {
            get
            {
                return (ImageViewerClientEvents)GetClientEventsObject( );
            }
        }


        protected override ClientEventsBase CreateClientEvents( )
        {
            return new ImageViewerClientEvents( this, this.IsTrackingViewState );
        }

        #endregion

        #region EnsureTemplates
        /// <summary>
		/// Ensures that the ImageViewer header and footer templates have been properly instantiated
        /// </summary>
        public override void EnsureTemplates()
        {
            // Header and footer templates are instantiated only once; HasTemplate guards against
            // duplicates when this runs again. Items are not instantiated here.
            if ( this.Header.Template != null )
            {
                if ( !this.Header.HasTemplate )
                {
                    this.RunBot.InstantiateTemplate( this.Header, this.Header.Template );
                }
            }
            if ( this.Footer.Template != null )
            {
                if ( !this.Footer.HasTemplate )
                {
                    this.RunBot.InstantiateTemplate( this.Footer, this.Footer.Template );
                }
            }
        }

        #endregion 


        #region SetSelectedItem

		/// <summary>
		/// Sets the selected image of the control based on a specified index.
		/// </summary>
		/// <param name="index">The index of the image item to be selected.</param>
		/// <param name="val">Whether the state of the image item will be set to selected.</param>
        protected internal void SetSelectedItem( int index, bool val )
        {
            // An index past the end is ignored silently; any negative index clears all selection.
            if ( index >= this.Items.Count )
                return;

            if ( index <= -1 )
            {
                foreach ( ImageItem li in this.Items )
                {
                    li.UpdateSelectedState( false );
                }

                
            }
            else
            {
                ImageItem li = this.Items[index];

                // Selecting first clears every item, so at most one item is selected afterwards.
                if ( val )
                {
                    foreach ( ImageItem tli in this.Items )
                    {
                        tli.UpdateSelectedState( false );
                    }

                    li.UpdateSelectedState( true );
                }
                else
                {
                    // With val false, only the given item is deselected and others keep their
                    // state.
                    li.UpdateSelectedState ( false );

                }
            }


        }

        #endregion //SetSelectedItem

        #endregion //Protected/Internal Methods

        #region Events

        #region SelectedIndexChanged

        /// <summary>
        /// Occurs after the selected image has been changed.
        /// </summary>
        [LocalizedDescription( "LD_E_SelectedIndexChanged" )]
        public event ImageItemEventHandler SelectedIndexChanged
        {
            add
            {
                this.Events.AddHandler( SelectedIndexChangedID, value );
                // Adding a server handler also creates the client events object.
                GetClientEventsObject();
            }
            remove
            {
                this.Events.RemoveHandler( SelectedIndexChangedID, value );
            }
        }

        /// <summary>
        /// Raises the 'SelectedIndexChanged' event of a control. This is the default override.
        /// </summary>
        /// <param name="e"></param>
        protected internal virtual void OnSelectedIndexChanged( ImageItemEventArgs e )
        {
            ImageItemEventHandler SelectedIndexChanged = this.Events[SelectedIndexChangedID] as ImageItemEventHandler;
            if ( SelectedIndexChanged != null ) SelectedIndexChanged( this, e );
        }

        protected internal bool HasSelectedIndexChanged
        {
            get
            {
                return ( this.Events[SelectedIndexChangedID] != null );
            }
        }

        #endregion //SelectedIndexChanged

        #region ItemAdded

        /// <summary>
        /// Occurs after an item has been added.
        /// </summary>
        [LocalizedDescription( "LD_E_ItemAdded" )]
        public event ImageItemEventHandler ItemAdded
        {
            add
            {
                this.Events.AddHandler( ItemAddedID, value );
            }
            remove
            {
                this.Events.RemoveHandler( ItemAddedID, value );
            }
        }

        /// <summary>
        /// Raises the 'ItemAdded' event of a control. This is the default override.
        /// </summary>
        /// <param name="e"></param>
        protected internal virtual void OnItemAdded( ImageItemEventArgs e )
        {
            ImageItemEventHandler onItemAdded = this.Events[ItemAddedID] as ImageItemEventHandler;
            if ( onItemAdded != null ) onItemAdded( this, e );
        }

        #endregion //ItemAdded

        #region ItemRemoved

        /// <summary>
        /// Occurs after an item has been removed.
        /// </summary>
        [LocalizedDescription( "LD_E_ItemRemoved" )]
        public event ImageItemEventHandler ItemRemoved
        {
            add
            {
                this.Events.AddHandler( ItemRemovedID, value );
            }
            remove
            {
                this.Events.RemoveHandler( ItemRemovedID, value );
            }
        }

        /// <summary>
        /// Raises the 'ItemRemoved' event of a control. This is the default override.
        /// </summary>
        /// <param name="e"></param>
        protected internal virtual void OnItemRemoved( ImageItemEventArgs e )
        {
            ImageItemEventHandler onItemRemoved = this.Events[ItemRemovedID] as ImageItemEventHandler;
            if ( onItemRemoved != null ) onItemRemoved( this, e );
        }

        #endregion //ItemRemoved

        #region ItemInserted

        /// <summary>
        /// Occurs after an item has been inserted.
        /// </summary>
        [LocalizedDescription( "LD_E_ItemInserted" )]
        public event ImageItemEventHandler ItemInserted
        {
            add
            {
                this.Events.AddHandler( ItemInsertedID, value );
            }
            remove
            {
                this.Events.RemoveHandler( ItemInsertedID, value );
            }
        }

        /// <summary>
        /// Raises the 'ItemInserted' event of a control. This is the default override.
        /// </summary>
        /// <param name="e"></param>
        protected internal virtual void OnItemInserted( ImageItemEventArgs e )
        {
            ImageItemEventHandler onItemInserted = this.Events[ItemInsertedID] as ImageItemEventHandler;
            if ( onItemInserted != null ) onItemInserted( this, e );
        }

        #endregion //ItemInserted

        #region ItemBound

        /// <summary>
        /// Event is fired after an item has been bound in the control.
        /// </summary>
        [LocalizedDescription( "LD_E_ItemBound" )]
        public event ImageItemEventHandler ItemBound
        {
            add
            {
                this.Events.AddHandler( ITEMBOUND, value );
            }
            remove
            {
                this.Events.RemoveHandler( ITEMBOUND, value );
            }
        }

        /// <summary>
        /// Raises the 'ItemBound' event of a control. This is the default override.
        /// </summary>
        /// <param name="e"></param>
        protected internal override void OnItemBound( EventArgs e )
        {
            // Handlers are typed as ImageItemEventHandler; args that are not ImageItemEventArgs
            // reach handlers as null.
            ImageItemEventHandler itemBound = this.Events[ITEMBOUND] as ImageItemEventHandler;
            if ( itemBound != null ) itemBound( this, e as ImageItemEventArgs );
        }
        #endregion //OnItemBound

        #endregion //Events

        #region Overrides

        #region CallbackCreated

        /// <summary>
        /// Applies one client-requested change, named by context "type", to the item collection.
        /// Events are queued on the RunBot event list, not raised here. Items created here are
        /// passed to CallbackRender through the context.
        /// </summary>
        protected override void CallbackCreated( Infragistics.Web.UI.Framework.CallbackObject callbackObject )
        {
            string type = (string)callbackObject.Context["type"];

            // Track new items added.
            List<ImageItem> newItems = new List<ImageItem>();

            if ( type == "add" )
            {
                ImageItem li = new ImageItem( );
                string props = ( string )callbackObject.Context["props"];
                Dictionary<string, object> callbackProps = new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject( props ) as Dictionary<string, object>;
                // An empty or unparsable property object adds nothing and queues no event.
                if ( callbackProps != null && callbackProps.Count > 0 )
                {
                    li.LoadCallbackProps( callbackProps );
                    this.Items.Add( li );
                    newItems.Add( li );

                    // Fire the ItemAdded event.
                    ImageItemEventArgs arg = new ImageItemEventArgs( li );
                    this.RunBot.EventList.Add( new System.Web.UI.Pair( "added", arg ) );
                }
            }
            else if ( type == "addRange" )
            {
                string props = ( string )callbackObject.Context["props"];
                object[] propArray = new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject( props ) as object[];
                if ( propArray != null )
                {
                    for ( int i = 0; i < propArray.Length; i++ )
                    {
                        Dictionary<string, object> callbackProps = propArray[i] as Dictionary<string, object>;
                        ImageItem li = new ImageItem( );
                        // Entries that are empty or not objects are skipped; the rest keep their
                        // order.
                        if ( callbackProps != null && callbackProps.Count > 0 )
                        {
                            li.LoadCallbackProps( callbackProps );
                            this.Items.Add( li );
                            newItems.Add( li );

                            // Fire the ItemAdded event.
                            ImageItemEventArgs arg = new ImageItemEventArgs( li );
                            this.RunBot.EventList.Add( new System.Web.UI.Pair( "added", arg ) );
                        }
                    }
                }	
            }
            else if ( type == "remove" )
            {
                int index = ( int )callbackObject.Context["index"];
                // An out-of-range index is ignored.
                if ( index >= 0 && index < this.Items.Count )
                {
                    ImageItem li = this.Items[index];
                    this.Items.RemoveAt( index );

                    // Fire the ItemRemoved event.
                    ImageItemEventArgs arg = new ImageItemEventArgs( li );
                    this.RunBot.EventList.Add( new System.Web.UI.Pair( "removed", arg ) );
                }
            }
            else if ( type == "removeRange" )
            {
                string props = ( string )callbackObject.Context["props"];
                object[] propArray = new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject( props ) as object[];
                if ( propArray != null )
                {
                    List<ImageItem> removedItems = new List<ImageItem>();
                    for ( int i = 0; i < propArray.Length; i++ )
                    {
                        // Each entry must be an integer; any other value throws on the cast.
                        int index = ( int )propArray[i];
                        // Indexes are checked against the unchanged collection, and invalid ones
                        // are skipped.
                        if ( index < 0 || index >= this.Items.Count )
                            continue;
                        ImageItem li = this.Items[index];
                        removedItems.Add( li );

                        // Fire the ItemRemoved event.
                        ImageItemEventArgs arg = new ImageItemEventArgs( li );
                        this.RunBot.EventList.Add( new System.Web.UI.Pair( "removed", arg ) );
                    }

                    // Items are gathered first and removed afterwards by reference. Removing by
                    // index in the loop would shift later indexes, e.g. removing 1 then 2 from
                    // five items would remove what were items 1 and 3.
                    foreach ( ImageItem li in removedItems )
                    {
                        this.Items.Remove( li );
                    }
                }
            }
            else if ( type == "insert" )
            {
                ImageItem li = new ImageItem( );
                int index = ( int )callbackObject.Context["index"];
                string props = ( string )callbackObject.Context["props"];
                Dictionary<string, object> callbackProps = new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject( props ) as Dictionary<string, object>;
                // Index may equal Count, which appends at the end; anything outside 0..Count is
                // ignored.
                if ( callbackProps != null && callbackProps.Count > 0 && index >= 0 && index <= this.Items.Count )
                {
                    li.LoadCallbackProps( callbackProps );
                    this.Items.Insert( index, li );
                    newItems.Add( li );

                    // Fire the ItemInserted event.
                    ImageItemEventArgs arg = new ImageItemEventArgs( li );
                    this.RunBot.EventList.Add( new System.Web.UI.Pair( "inserted", arg ) );
                }
            }
            else if ( type == "orientation" )
            {
                // The client sends the orientation as an integer cast straight to the enum; the
                // setter also resets the default button images.
                int orientation = ( int )callbackObject.Context["value"];
                this.Orientation = ( Orientation ) orientation;
            }

            // Only added or inserted items are recorded, so CallbackRender can send back their
            // addresses.
            if ( newItems.Count > 0 )
                callbackObject.Context.Add( "newItems", newItems );
        }

        #endregion //CallbackCreated

        #region CallbackRender

        /// <summary>
        /// The return list holds client state, then rendered contents, then, when items were added,
        /// their addresses in creation order; the client reads them by position.
        /// </summary>
        protected override void CallbackRender( Infragistics.Web.UI.Framework.CallbackObject callbackObject )
        {
            string type = (string)callbackObject.Context[ "type" ];

            List<ImageItem> newItems = null;
            if ( callbackObject.Context.ContainsKey( "newItems" ) )
                newItems = callbackObject.Context[ "newItems" ] as List<ImageItem>;
            

            // Render the state of the control on the client.
            StringBuilder stateSB = new StringBuilder();
            ((IClientState)this.RunBot).WriteClientState( stateSB );
            callbackObject.ReturnList.Add( stateSB.ToString() );

            // Render the contents.
            StringWriter stringWriter = new StringWriter();
            HtmlTextWriter htmlWriter = new HtmlTextWriter ( stringWriter );
            
            this.RenderContents( htmlWriter );
            
            string contents = stringWriter.ToString();
            callbackObject.ReturnList.Add( contents );

            // Render the ids of the newly added items.
            if ( newItems != null )
            {
                string[] ids = new string[newItems.Count];
                for ( int i = 0; i < newItems.Count; i++ )
                {
                    ids[i] = newItems[i].FullAddress;
                }

                callbackObject.ReturnList.Add ( ids );
            }
        }

        #endregion //CallbackRender
        #endregion //Overrides
        #endregion //Methods
    }
}
