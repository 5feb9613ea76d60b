using System.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// Represents a standard restore button within a pane in a <see cref="UltraWebLayout"/>.
    /// </summary>
    public class RestoreDialogButton: DialogButton
    {        
        #region Protected members

        #region Client-ID constants for DialogButton properties

        /// <summary>
        /// Short client-side keys for the restore state; they must match the keys the client script
        /// reads.
        /// </summary>
        protected const string RestoreImageUrlID = "r";
        protected const string RestoreImageHoverUrlID = "rh";
        protected const string RestoreImagePressedUrlID = "rp";
        protected const string RestoreAltTextID = "ra";

        #endregion

        #endregion

        #region Private members

        private string _defaultImageName;
        private string _defaultHoverName;
        private string _defaultPressedName;
        private string _defaultRestoreAltText;
        /// <summary>
        /// Set by each Render call and read afterwards by GetCurrentState, GetRenderAltText and
        /// GetRenderImageUrl, so those only reflect the state of the last render.
        /// </summary>
        private bool isRestore;

        #endregion

        #region Constructors

        /// <summary>
        /// defaultRestoreAltText is what RestoreAltText falls back to while it still holds
        /// DEFAULTALTTEXT.
        /// </summary>
        public RestoreDialogButton(RunBot runbot, string mkrName, string defaultAltText, string defaultRestoreAltText) : base(runbot, mkrName, defaultAltText) 
        {
            _defaultRestoreAltText = defaultRestoreAltText;
            isRestore = false;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Determines the ALT tag of the image renderd. The ALT attribute provides an alternate text string for the image.
        /// This text can either be displayed instead of the image or as a tool tip for the image.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DialogButton_P_RestoreAltText")]
        [DefaultValue("[Default]")]
        public virtual string RestoreAltText
        {
            get
            {
                // Until set, this returns the DEFAULTALTTEXT marker rather than real text;
                // GetRenderAltText(true) swaps the marker for the restore default.
                return GetValue<string>(RestoreAltTextID, DEFAULTALTTEXT);
            }
            set
            {
                SetValue(RestoreAltTextID, value);
            }
        }

        /// <summary>
        /// Used to set the path for the image that's visible when the dialog window button is in a restored state.
        /// </summary>
        [LocalizedDescription("LD_DialogButton_P_RestoreImageUrl")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string RestoreImageUrl
        {
            get
            {
                return GetValue<string>(RestoreImageUrlID, string.Empty);
            }
            set
            {
                SetValue(RestoreImageUrlID, value);
            }
        }

        /// <summary>
        /// Used to set the path for the image displayed when the restored button is hovered over.
        /// </summary>
        [LocalizedDescription("LD_DialogButton_P_RestoreImageHoverUrl")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string RestoreImageHoverUrl
        {
            get
            {
                return GetValue<string>(RestoreImageHoverUrlID, string.Empty);
            }
            set
            {
                SetValue(RestoreImageHoverUrlID, value);
            }
        }

        /// <summary>
        /// Used to set the path for the image displayed when the restored button is in a pressed state.
        /// </summary>
        [LocalizedDescription("LD_DialogButton_P_RestoreImageMouseDownUrl")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string RestoreImagePressedUrl
        {
            get
            {
                return GetValue<string>(RestoreImagePressedUrlID, string.Empty);
            }
            set
            {
                SetValue(RestoreImagePressedUrlID, value);
            }
        }

        /// <summary>
        /// Use this property to show or hide the <see cref="RestoreDialogButton"/>.
        /// </summary>
        [LocalizedDescription("LD_DialogButton_P_Visible")]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        public override bool Visible
        {
            get
            {
                // Stored under "v" with a false default, so the restore button stays hidden until
                // Visible is set.
                return GetValue<bool>("v", false);
            }
            set
            {
                SetValue("v", value);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Indicates where or not the given no visual setting are set for this dialog button type.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // Counts as empty only if the base button and all four restore settings are empty.
                return
                    base.IsEmpty 
                    && RestoreAltText.Length == 0
                    && RestoreImageUrl.Length == 0
                    && RestoreImageHoverUrl.Length == 0
                    && RestoreImagePressedUrl.Length == 0;
            }
        }

        #endregion

        #region Protected Overrides

        protected override void SaveClientOnlyProperties()
        {
            // Both alt texts go to the client whatever the current state, so the client can switch
            // between them without a postback.
            base.SaveClientOnlyProperties();

            // Always save the Alt Text of the restore state as well.
            WriteClientOnlyProperty(RestoreAltTextID, GetRenderAltText(true));

            // Each restore image falls back to the default name given in
            // SetupRestoreDefaultImages; those names stay null until that method is called.
            WriteClientOnlyProperty(RestoreImageUrlID,  ResolveImageUrl(RestoreImageUrl, _defaultImageName));
            WriteClientOnlyProperty(RestoreImagePressedUrlID, ResolveImageUrl(RestoreImagePressedUrl, _defaultPressedName));
            WriteClientOnlyProperty(RestoreImageHoverUrlID, ResolveImageUrl(RestoreImageHoverUrl, _defaultHoverName));
        }

        /// <summary>
        /// Keeps the hidden-by-default rule in line with the Visible getter.
        /// </summary>
        protected override bool ResolveVisibleDefault()
        {
            return false;
        }

        /// <summary>
        /// "r" marks the restore state; any other state comes from the base button.
        /// </summary>
        protected override string GetCurrentState()
        {
            if (isRestore)
            {
                return "r";
            }
            return base.GetCurrentState();
        }

        protected override string GetRenderAltText()
        {
            return GetRenderAltText(isRestore);
        }

        public string GetRenderAltText(bool restore)
        {
            if (restore)
            {
                // Compared against the marker and not against empty, so an explicitly empty
                // RestoreAltText is rendered as empty.
                if (RestoreAltText == DEFAULTALTTEXT)
                {
                    return _defaultRestoreAltText;
                }
                return RestoreAltText;
            }
            return base.GetRenderAltText();
        }

        protected override string  GetRenderImageUrl()
        {
            if (isRestore)
            {
                return ResolveImageUrl(RestoreImageUrl, _defaultImageName);
            }
            return base.GetRenderImageUrl();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Call before rendering so the restore image URLs have fallback names.
        /// </summary>
        public void SetupRestoreDefaultImages(string imageName, string hoverName, string pressedName)
        {
            _defaultHoverName = hoverName;
            _defaultImageName = imageName;
            _defaultPressedName = pressedName;
        }

        #endregion

        #region Render control

        /// <summary>
        /// Note, this method return the default state, which is maximize/minimize.  Call the overloaded method to 
        /// specify the buttonToRender.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void Render(HtmlTextWriter writer)
        {
            // Always renders the non-restore state and resets isRestore to false.
            Render(writer, false);
        }

        /// <param name="isRestore">true to render the restore button, false to render the regular button</param>
        public virtual void Render(HtmlTextWriter writer, bool isRestore)
        {
            // Must be set before base.Render, since the base render calls back into the state, alt
            // text and image overrides.
            this.isRestore = isRestore;

            base.Render(writer);
        }
        #endregion
    }
}
