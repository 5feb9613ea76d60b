/*
 * Runs the server side of the image viewer. It saves and restores state for the viewer's items,
 * header, footer, scroll animations and navigation buttons, writes client-only properties and
 * script references, and turns client changes into server events. Saving and loading are paired
 * and positional: the order in which SaveClientObjects and SaveViewState add entries must match
 * the indexes that LoadClientObjects and LoadViewState read. Client item changes arrive through
 * ListBot, where FormatCollectionEvent records selection changes in EventList, and
 * RaisePostDataChangedEvent later replays that list as viewer events. Every member reads
 * _imageViewer, so the bot must be built for a WebImageViewer.
 */
#region Using directives
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;

using ExecFramework = Infragistics.Web.UI.Framework;
using ControlFramework = Infragistics.Web.UI.Framework;
using AppStyling = Infragistics.Web.UI.Framework.AppStyling;

#endregion
namespace Infragistics.Web.UI.ListControls
{
    public class ImageViewerBot : ListBot
    {

        #region Constructors

        public ImageViewerBot(IControlMain iControlMain)
            : base (iControlMain)
        {
            // The as cast yields null for any other control type, and later methods would then
            // fail on their first use of _imageViewer.
            this._imageViewer = iControlMain as WebImageViewer;
        }

        #endregion

        #region Overridden: Serialization Methods

        protected override void SaveClientCollections( ArrayList collectionList )
        {
            // Base collections go first, so the item list is appended after whatever the base
            // writes.
            base.SaveClientCollections(collectionList);

            // Items are copied into a plain ArrayList in collection order; the foreach cast
            // requires every entry to be an ImageItem.
            ArrayList items = new ArrayList();
            foreach (ImageItem item in this._imageViewer.Items)
            {
                items.Add( item );
            }
            collectionList.Add( items );
        }

        protected override void SaveClientObjects ( ArrayList propertyObjectList )
        {
            // The order here is header, footer, scroll animations, next button, previous button.
            // LoadClientObjects reads them back at indexes 0 through 4 in the same order, so
            // adding or moving an entry means changing both methods.
            propertyObjectList.Add( this._imageViewer.Header );
            propertyObjectList.Add( this._imageViewer.Footer );
            propertyObjectList.Add( this._imageViewer.ScrollAnimations );

            propertyObjectList.Add( this._imageViewer.NextButton );
            propertyObjectList.Add( this._imageViewer.PreviousButton );

            // Base objects follow the viewer's own five entries.
            base.SaveClientObjects( propertyObjectList );
        }

        protected override void SaveClientProperties()
        {
            // Only the disabled case is written, since EnsureFlags defaults the Enabled flag to
            // True.
            if ( ! this._imageViewer.Enabled )
            {
                this.SetValue( ClientUIFlags.Enabled, DefaultableBoolean.False );
            }

            // Orientation picks the role set that supplies the four item state classes. Horizontal
            // uses the plain roles, and any other orientation uses the _Vert roles, under the same
            // four client keys.
            if ( Orientation.Horizontal == this._imageViewer.Orientation )
            {
                this.WriteClientOnlyProperty( "imgH", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.ImageHover ) );
                this.WriteClientOnlyProperty( "imgOH", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.OtherImageHover ) );
                this.WriteClientOnlyProperty( "imgS", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.ImageSelected ) );
                this.WriteClientOnlyProperty( "imgD", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.ImageDisabled ) );
            }
            else
            {
                this.WriteClientOnlyProperty( "imgH", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.ImageHover_Vert ) );
                this.WriteClientOnlyProperty( "imgOH", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.OtherImageHover_Vert ) );
                this.WriteClientOnlyProperty( "imgS", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.ImageSelected_Vert ) );
                this.WriteClientOnlyProperty( "imgD", this.StyleBot.GetStyleClassString( (int)ImageViewerRoles.ImageDisabled_Vert ) );
            }

            // ResolveClientUrl of "~" gives the application root as a URL relative to the current
            // page.
            this.WriteClientOnlyProperty( "res", this.Control.Page.ResolveClientUrl( "~" ) );
            this.WriteClientOnlyProperty( "ti", this._imageViewer.TabIndex.ToString() );
            // Both cursor URLs point at web resources embedded in the assembly of the
            // WebImageViewer type.
            this.WriteClientOnlyProperty( "ohc", this._imageViewer.Page.ClientScript.GetWebResourceUrl( typeof( WebImageViewer ), ImageViewerAssemblyRef.OpenHandCursor ) );
            this.WriteClientOnlyProperty( "chc", this._imageViewer.Page.ClientScript.GetWebResourceUrl( typeof( WebImageViewer ), ImageViewerAssemblyRef.CloseHandCursor ) );

            // Base properties are written after the viewer's own client-only values.
            base.SaveClientProperties();
        }

        #endregion
        
        #region Overridden: ViewState Methods

        /// <summary>
        /// Produces a three-slot array: next button state, previous button state, then base state.
        /// LoadViewState reads the same slots by position.
        /// </summary>
        protected override object SaveViewState()
        {
            return new object[]
            {
                ( (IStateManager)this._imageViewer.NextButton ).SaveViewState(),
                ( (IStateManager)this._imageViewer.PreviousButton ).SaveViewState(),
                base.SaveViewState()
            };
        }

        #endregion

        #region Overridden: Client State Methods

        protected override void LoadClientCollections( object[] data )
        {
            // Slot 0 is expected to be a dictionary that maps each item address to that item's
            // client properties.
            Dictionary<string, object> items = data[ 0 ] as Dictionary<string, object>;

            foreach ( KeyValuePair<string, object> entry in items )
            {
                // Items whose address no longer resolves are skipped; the cast requires resolved
                // items to be ImageItem instances.
                ImageItem item = (ImageItem)this.ResolveItem( entry.Key );

                if ( item != null )
                {
                    ( (IClientState)item ).LoadClientProperties( entry.Value as object[] );
                }
            }
        }

        /// <summary>
        /// Reads the client objects at the indexes SaveClientObjects gave them: 0 header, 1 footer,
        /// 2 scroll animations, 3 next button, 4 previous button.
        /// </summary>
        protected override int LoadClientObjects ( object[] objects )
        {
            ( (IClientState)this._imageViewer.Header ).LoadClientState( objects[ 0 ] as object[] );
            ( (IClientState)this._imageViewer.Footer ).LoadClientState( objects[ 1 ] as object[] );
            ( (IClientState)this._imageViewer.ScrollAnimations ).LoadClientState( objects[ 2 ] as object[] );

            ( (IClientState)this._imageViewer.NextButton ).LoadClientState( objects[ 3 ] as object[] );
            ( (IClientState)this._imageViewer.PreviousButton ).LoadClientState( objects[ 4 ] as object[] );

            return 4;
        }

        /// <summary>
        /// Loads the transaction lists of the same five objects in the same order, passing false to
        /// each.
        /// </summary>
        protected override void LoadClientObjectsTransactionList()
        {
            ( (IClientState)this._imageViewer.Header ).LoadTransationList( false );
            ( (IClientState)this._imageViewer.Footer ).LoadTransationList( false );
            ( (IClientState)this._imageViewer.ScrollAnimations ).LoadTransationList( false );

            ( (IClientState)this._imageViewer.NextButton ).LoadTransationList( false );
            ( (IClientState)this._imageViewer.PreviousButton ).LoadTransationList( false );
        }

        protected override void LoadViewState( object savedState )
        {
            // The cast requires the three-slot array built by SaveViewState.
            object[] processedState = (object[])savedState;

            ( (IStateManager)this._imageViewer.NextButton ).LoadViewState( processedState[ 0 ] );
            ( (IStateManager)this._imageViewer.PreviousButton ).LoadViewState( processedState[ 1 ] );            

            // Base state comes last, matching its position in the saved array.
            base.LoadViewState( processedState[ 2 ] );
        }

        #endregion
        
        #region Overridden: Scripting Methods

        protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
        {
            base.PopulateScriptDescriptor(descriptor);
            // The client component is named by the control's ID and created as the named client
            // type.
            descriptor.Name = this.Control.ID;
            descriptor.Type = "Infragistics.Web.UI.WebImageViewer";
        }

        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            // The animation script is added first, so it comes before the viewer script in the
            // reference list.
            ScriptReference igAnimation = new ScriptReference();
            // Both scripts are embedded resources of the assembly that defines this bot;
            // FrameworkAssemblyRef.IsDebug chooses between the two resource names for each.
            igAnimation.Assembly = this.GetType().Assembly.FullName;
            // use the appropriate JS file for debug or release
            igAnimation.Name = FrameworkAssemblyRef.IsDebug ?
                "Infragistics.Web.UI.SharedScripts.igAnimation.js" :
                "Infragistics.Web.UI.SharedScripts_obf.igAnimation.js";
            scriptReferences.Add( igAnimation );

            ScriptReference igImageViewer = new ScriptReference();
            igImageViewer.Assembly = igAnimation.Assembly;
            igImageViewer.Name = FrameworkAssemblyRef.IsDebug ?
                "Infragistics.Web.UI.ListControls.WebImageViewer.js.igImageViewer.js" :
                "Infragistics.Web.UI.ListControls.WebImageViewer.js_obf.igImageViewer.js";
            scriptReferences.Add( igImageViewer );
        }

        #endregion        

        #region Overridden: Properties/Public/Protected/Internal

        protected override int PropCount
        {
            get
            {
                // The property count comes from the Count member of the ImageViewerProps enum.
                return (int)ImageViewerProps.Count;
            }
        }

        protected override void EnsureFlags()
        {
            base.EnsureFlags();

            // These client flag defaults are set after the base's: enabled, hoverable and
            // selectable are on, while draggable and droppable are off.
            this.EnsureFlag( ClientUIFlags.Enabled, DefaultableBoolean.True );
            this.EnsureFlag( ClientUIFlags.Hoverable, DefaultableBoolean.True );
            this.EnsureFlag( ClientUIFlags.Draggable, DefaultableBoolean.False );
            this.EnsureFlag( ClientUIFlags.Droppable, DefaultableBoolean.False );
            this.EnsureFlag( ClientUIFlags.Selectable, DefaultableBoolean.True );
        }

        protected override bool DeferLoadPostDataProcessing
        {
            get
            {
                // Post data is deferred only when view state is off and the viewer has no items
                // yet, because client item addresses would then resolve against an empty
                // collection. In every other case it is processed now.
                if ( !this._imageViewer.EnableViewState && this._imageViewer.Items.Count == 0 )
                    return true;

                return false;
            }
        }

        #endregion

        #region Overridden: Methods

        protected override bool FormatCollectionEvent( ListItem item, int propIndex, object value )
        {
            // Only a change to property 0 whose value has the Selected flag set becomes an event.
            // The value is cast to int, so property 0 must carry an integer flag set.
            if (propIndex == 0 && ControlFramework.StateBot.CheckBoolFlag((int)value, ClientUIFlags.Selected))
            {
                ImageItemEventArgs e = new ImageItemEventArgs((ImageItem)item);
                // The pair holds the property index and the event arguments that
                // RaisePostDataChangedEvent replays.
                this.EventList.Add(new Pair(propIndex, e));
                // Returning true lets ListBot still load the new value into the item.
                return true;
            }

            return base.FormatCollectionEvent(item, propIndex, value);
        }

        protected override void RaisePostDataChangedEvent()
        {
            // Events fire in the order they were recorded. An int key of 0 raises
            // SelectedIndexChanged, a string key raises the added, removed or inserted event, and
            // any other key is ignored.
            foreach (Pair e in this.EventList)
            {
                if (e.First is int)
                {
                    const int SELECTED_INDEX = 0;

                    if ((int)e.First == SELECTED_INDEX)
                    {
                        // The as cast gives null when the second value is not ImageItemEventArgs.
                        this._imageViewer.OnSelectedIndexChanged(e.Second as ImageItemEventArgs);
                    }
                }
                else if (e.First is string)
                {
                    if ((string)e.First == "added")
                    {
                        this._imageViewer.OnItemAdded(e.Second as ImageItemEventArgs);
                    }
                    else if ((string)e.First == "removed")
                    {
                        this._imageViewer.OnItemRemoved(e.Second as ImageItemEventArgs);
                    }
                    else if ((string)e.First == "inserted")
                    {
                        this._imageViewer.OnItemInserted(e.Second as ImageItemEventArgs);
                    }
                }
            }
        }

        protected override AppStyling.AppStyleInfo AppStyleInfo()
        {
            // The table lists 32 horizontal roles, then the same 32 names with a _Vert suffix for
            // vertical orientation. Each group of header, footer, edge, corner, button and image
            // roles appears in the same order in both halves.
            AppStyling.RoleInfo[] roles =
                new AppStyling.RoleInfo[]
                    {
                        new AppStyling.RoleInfo("Control",                          0, null, 0),

                        new AppStyling.RoleInfo("HeaderPadding",                    -1, null, 0),
                        new AppStyling.RoleInfo("HeaderContentArea",                -1, null, 0),
                        new AppStyling.RoleInfo("HeaderContentLeft",                -1, null, 0),
                        new AppStyling.RoleInfo("HeaderContent",                    9, null, 0),
                        new AppStyling.RoleInfo("HeaderContentRight",               -1, null, 0),
                        new AppStyling.RoleInfo("HeaderArea",                       -1, null, 0),

                        new AppStyling.RoleInfo("FooterPadding",                    -1, null, 0),
                        new AppStyling.RoleInfo("FooterContentArea",                -1, null, 0),
                        new AppStyling.RoleInfo("FooterContentLeft",                -1, null, 0),
                        new AppStyling.RoleInfo("FooterContent",                    10, null, 0),
                        new AppStyling.RoleInfo("FooterContentRight",               -1, null, 0),
                        new AppStyling.RoleInfo("FooterArea",                       -1, null, 0),

                        new AppStyling.RoleInfo("EdgeTop",                          -1, null, 0),
                        new AppStyling.RoleInfo("EdgeLeft",                         -1, null, 0),
                        new AppStyling.RoleInfo("EdgeBottom",                       -1, null, 0),
                        new AppStyling.RoleInfo("EdgeRight",                        -1, null, 0),

                        new AppStyling.RoleInfo("CornerTopLeft",                    -1, null, 0),
                        new AppStyling.RoleInfo("CornerTopRight",                   -1, null, 0),
                        new AppStyling.RoleInfo("CornerBottomLeft",                 -1, null, 0),
                        new AppStyling.RoleInfo("CornerBottomRight",                -1, null, 0),

                        new AppStyling.RoleInfo("PrevButtonArea",                   -1, null, 0),
                        new AppStyling.RoleInfo("PrevButton",                       2, null, 0),

                        new AppStyling.RoleInfo("NextButtonArea",                   -1, null, 0),
                        new AppStyling.RoleInfo("NextButton",                       2, null, 0),
                        
                        new AppStyling.RoleInfo("ImageAreaContainer",               -1, null, 0),
                        new AppStyling.RoleInfo("ImageArea",                        -1, null, 0),
                        new AppStyling.RoleInfo("Image",                            -1, null, 0),
                        new AppStyling.RoleInfo("ImageSelected",                    -1, null, 0),
                        new AppStyling.RoleInfo("ImageHover",                       -1, null, 0),
                        new AppStyling.RoleInfo("OtherImageHover",                  -1, null, 0),
                        new AppStyling.RoleInfo("ImageDisabled",                    -1, null, 0),

                        new AppStyling.RoleInfo("Control_Vert",                     0, null, 0),

                        new AppStyling.RoleInfo("HeaderPadding_Vert",               -1, null, 0),
                        new AppStyling.RoleInfo("HeaderContentArea_Vert",           -1, null, 0),
                        new AppStyling.RoleInfo("HeaderContentLeft_Vert",           -1, null, 0),
                        new AppStyling.RoleInfo("HeaderContent_Vert",               9, null, 0),
                        new AppStyling.RoleInfo("HeaderContentRight_Vert",          -1, null, 0),
                        new AppStyling.RoleInfo("HeaderArea_Vert",                  -1, null, 0),

                        new AppStyling.RoleInfo("FooterPadding_Vert",               -1, null, 0),
                        new AppStyling.RoleInfo("FooterContentArea_Vert",           -1, null, 0),
                        new AppStyling.RoleInfo("FooterContentLeft_Vert",           -1, null, 0),
                        new AppStyling.RoleInfo("FooterContent_Vert",               10, null, 0),
                        new AppStyling.RoleInfo("FooterContentRight_Vert",          -1, null, 0),
                        new AppStyling.RoleInfo("FooterArea_Vert",                  -1, null, 0),

                        new AppStyling.RoleInfo("EdgeTop_Vert",                     -1, null, 0),
                        new AppStyling.RoleInfo("EdgeLeft_Vert",                    -1, null, 0),
                        new AppStyling.RoleInfo("EdgeBottom_Vert",                  -1, null, 0),
                        new AppStyling.RoleInfo("EdgeRight_Vert",                   -1, null, 0),

                        new AppStyling.RoleInfo("CornerTopLeft_Vert",               -1, null, 0),
                        new AppStyling.RoleInfo("CornerTopRight_Vert",              -1, null, 0),
                        new AppStyling.RoleInfo("CornerBottomLeft_Vert",            -1, null, 0),
                        new AppStyling.RoleInfo("CornerBottomRight_Vert",           -1, null, 0),

                        new AppStyling.RoleInfo("PrevButtonArea_Vert",              -1, null, 0),
                        new AppStyling.RoleInfo("PrevButton_Vert",                  2, null, 0),

                        new AppStyling.RoleInfo("NextButtonArea_Vert",              -1, null, 0),
                        new AppStyling.RoleInfo("NextButton_Vert",                  2, null, 0),

                        new AppStyling.RoleInfo("ImageAreaContainer_Vert",          -1, null, 0),
                        new AppStyling.RoleInfo("ImageArea_Vert",                   -1, null, 0),
                        new AppStyling.RoleInfo("Image_Vert",                       -1, null, 0),
                        new AppStyling.RoleInfo("ImageSelected_Vert",               -1, null, 0),
                        new AppStyling.RoleInfo("ImageHover_Vert",                  -1, null, 0),
                        new AppStyling.RoleInfo("OtherImageHover_Vert",             -1, null, 0),
                        new AppStyling.RoleInfo("ImageDisabled_Vert",               -1, null, 0)
                    };

            // Packages the roles with the control name, the style sheet file name and the class
            // name prefix.
            return new AppStyling.AppStyleInfo("WebImageViewer", "ig_imageViewer.css" , "igiv_", roles);
        }

        private string ResolveImageUrl(string imgUrl, string defaultVal)
        { 
            if (imgUrl == null || imgUrl.Length == 0)
                return defaultVal;

            return "";
        }
        #endregion

        #region Members

        private WebImageViewer _imageViewer;

        #endregion

    }

}
