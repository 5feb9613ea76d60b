using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.Design;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebDataInput{
    /// <summary>
    /// Object that defines rounded (and special) corners properties for the WebImageButton.
    /// Allows user to create custom shaped buttons for better look&amp;feel of the button.
    /// </summary>
    public class ButtonRoundedCorners
    {
        #region Protected and Private Constants
        /// <summary>
        /// Ids R0 to R14 must stay a continuous run. ImageAt and Reset build keys as "R" + index,
        /// and HasData reads the first images by index, so R0 to R4 must stay in the order normal,
        /// hover, focus, pressed, disabled.
        /// </summary>
        private const string ImageUrlID                     = "R0";
        private const string HoverImageUrlID                = "R1";
        private const string FocusImageUrlID                = "R2";
        private const string PressedImageUrlID               = "R3";
        private const string DisabledImageUrlID             = "R4";
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        protected const string CheckedImageUrlID               = "R5";
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        protected const string CheckedHoverImageUrlID          = "R6";
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected const string CheckedFocusImageUrlID          = "R7";
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        protected const string CheckedPressedImageUrlID         = "R8";
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected const string CheckedDisabledImageUrlID        = "R9";
        private const string RenderingTypeID                = "R10";
        private const string MaxWidthID                     = "R11";
        private const string MaxHeightID                    = "R12";
        private const string WidthOfRightEdgeID             = "R13";
        private const string HeightOfBottomEdgeID           = "R14";
        /// <summary>
        /// This must be one more than the highest id suffix (R14), or Reset will leave or miss
        /// keys.
        /// </summary>
        private const int    NumOfProps = 15;

        /// <summary>
        /// Constant representing default value for MaxWidth property of the RoundedCorners
        /// </summary>
        public const int DefMaxWidth  = 180;
        /// <summary>
        /// Constant representing default value for MaxHeight property of the RoundedCorners
        /// </summary>
        public const int DefMaxHeight = 30;

        private const int DefSizeOfEdges = 3;
        #endregion //Protected and Private Constants

        #region Protected and Private Members

        /// <summary>
        /// Number of state images checked when determining whether this object holds data.
        /// </summary>
        protected int numberOfImages = 5;
        /// <summary>
        /// Reference to the web image button to which this management object belongs.
        /// </summary>
        protected WebImageButton owner;
        #endregion // Protected and Private Members

        #region Private Constructors
        /// <summary>
        ///Constructor for  RoundedCorners. 
        /// </summary>		
        internal ButtonRoundedCorners(WebImageButton owner){
            this.owner = owner;
            numberOfImages = 5; 
        }

        /// <summary>
        /// Returns StateBag for storing properties.
        /// </summary>
        private StateBag ViewState{
            get{
                // Without an owner, each read returns a new empty bag. Values set then are lost,
                // and every getter returns its default.
                return (owner!=null) ? owner.GetBag() : new StateBag();
            }
        }
        #endregion Private Constructors

        #region Properties

        /// <summary>
        /// Determines how is the RoundedCorners functionality be rendered (by the way of obtaining WebImageButton design).
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_RenderingType")]		
        [NotifyParentProperty( true )]
        [DefaultValue( ButtonRoundedCornersType.Auto )]
        public ButtonRoundedCornersType RenderingType{
            get{
                object obj = ViewState[RenderingTypeID];		
                // A missing or wrongly typed entry falls back to Auto, not an exception.
                if ( !(obj is ButtonRoundedCornersType) )
                    return ButtonRoundedCornersType.Auto;
                return (ButtonRoundedCornersType) obj;
            }
            set{
                ViewState[RenderingTypeID] = value;
            }
        }

        /// <summary>
        /// Determines maximum width that is allowed for the button to grow (measured in pixels).
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_MaxWidth")]				
        [NotifyParentProperty( true )]
        [DefaultValue(DefMaxWidth)]
        public int MaxWidth{
            get{
                object obj = ViewState[MaxWidthID];		
                // Any stored value that is not a boxed int, including null, reads as the default.
                if( !(obj is int) )
                    return DefMaxWidth;
                return (int) obj;
            }
            set{
                // There is no range check, so zero or negative values are stored as given.
                ViewState[MaxWidthID] = value;
            }
        }

        /// <summary>
        /// Determines maximum height that is allowed for the button to grow (measured in pixels).
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_MaxHeight")]						
        [NotifyParentProperty( true )]
        [DefaultValue(DefMaxHeight)]
        public int MaxHeight{
            get{
                object obj = ViewState[MaxHeightID];		
                if( !(obj is int) )
                    return DefMaxHeight;
                return (int) obj;
            }
            set{
                ViewState[MaxHeightID] = value;
            }
        }

        /// <summary>
        /// Determines how wide the right edge is (measured in pixels).
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_WidthOfRightEdge")]								
        [NotifyParentProperty( true )]
        [DefaultValue(DefSizeOfEdges)]        
        public int WidthOfRightEdge{
            get{
                object obj = ViewState[WidthOfRightEdgeID];		
                if( !(obj is int) )
                    return DefSizeOfEdges;
                return (int) obj;
            }
            set{
                ViewState[WidthOfRightEdgeID] = value;
            }
        }

        /// <summary>
        /// Determines how high the bottom edge is (measured in pixels).
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_HeightOfBottomEdge")]	
        [NotifyParentProperty( true )]
        [DefaultValue(DefSizeOfEdges)]        
        public int HeightOfBottomEdge{
            get{
                object obj = ViewState[HeightOfBottomEdgeID];		
                if( !(obj is int) )
                    return DefSizeOfEdges;
                return (int) obj;
            }
            set{
                ViewState[HeightOfBottomEdgeID] = value;
            }
        }

        /// <summary>
        /// URL of the path to the image file displayed for normal state.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_ImageUrl")]								
        [NotifyParentProperty( true )]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string ImageUrl{
            get{
                // This never returns null; an unset value reads as an empty string.
                return GetProp( ImageUrlID );			
            }
            set{
                SetProp( ImageUrlID , value );
            }
        }

        /// <summary>
        /// URL of the path to the image file displayed for hover state.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_HoverImageUrl")]								
        [NotifyParentProperty( true )]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string HoverImageUrl{
            get{
                return GetProp(HoverImageUrlID );			
            }
            set{
                SetProp(HoverImageUrlID , value );
            }
        }

        /// <summary>
        /// URL of the path to the image file displayed for focused state.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_FocusImageUrl")]								
        [NotifyParentProperty( true )]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string FocusImageUrl{
            get{
                return GetProp( FocusImageUrlID );			
            }
            set{
                SetProp( FocusImageUrlID , value );
            }
        }

        /// <summary>
        /// URL of the path to the image file displayed for pressed state.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_PressedImageUrl")]								
        [NotifyParentProperty( true )]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string PressedImageUrl{
            get{
                return GetProp( PressedImageUrlID );			
            }
            set{
                SetProp( PressedImageUrlID , value );
            }
        }

        /// <summary>
        /// URL of the path to the image file displayed for disabled state.
        /// </summary>
        [LocalizedDescriptionAttribute("LD_RoundedCorners_DisabledImageUrl")]								
        [NotifyParentProperty( true )]
        [Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string DisabledImageUrl{
            get{
                return GetProp( DisabledImageUrlID);			
            }
            set{
                SetProp(DisabledImageUrlID , value );
            }
        }
        #endregion //Properties
        #region Methods
        internal string ImageAt(int i){
            // This reads the raw entry, so it returns null when nothing is set or the entry is not
            // a string, unlike GetProp.
            return ViewState[ "R" + i ] as string;
        }

        /// <summary>
        /// Gets the value of the property with the specified id. If no value is present, an empty string is returned.
        /// </summary>
        /// <param name="id">The id of the property.</param>
        protected string GetProp( string id ){
            object obj = ViewState[ id ];		
            if ( !(obj is string) )
                return String.Empty;
            return (string) obj;			
        }

        /// <summary>
        /// Sets the value of the property with the specified id.
        /// </summary>
        /// <param name="id">The id of the property.</param>
        /// <param name="val">The value of the property.</param>
        protected void SetProp(string id, string val){
            // Only image URL setters go through here, so only they notify the designer. The
            // numeric and RenderingType setters do not.
            ViewState[id] = val;
            if (owner!=null)
                owner.UpdateDesigner("RoundedCorners");
        }

        /// <summary>
        /// Method for converting management object to a string.
        /// </summary>
        /// <returns>String representation for this management object.</returns>
        public override string ToString() {
            // This is the text shown for the object, for example in a property grid. It shows only
            // the rendering type.
            return RenderingType.ToString();
        }

        #endregion // Methods
        #region Internal Methods
        internal bool HasData(){
            // A value set explicitly to its default counts as no data, the same as an unset one.
            if (this.MaxHeight != DefMaxHeight || this.MaxWidth != DefMaxWidth || 
                this.HeightOfBottomEdge != DefSizeOfEdges || this.WidthOfRightEdge != DefSizeOfEdges || 
                RenderingType != ButtonRoundedCornersType.Auto) 
                return true;
            // Only the first numberOfImages ids are checked. An empty string URL counts as unset.
            for(int i = 0; i < numberOfImages; i++){
                string img = ImageAt(i);
                if (img != null && img.Length > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Resets style properties for RoundedCorners management object to the default values.
		///</summary>
        public void Reset(){
            // This removes keys rather than writing defaults, so getters fall back to their
            // defaults and HasData becomes false. It sends no designer notification.
            for (int i = 0; i < NumOfProps; i++)
                ViewState.Remove("R" + i);
        }
        #endregion //Internal Methods
   }
}
