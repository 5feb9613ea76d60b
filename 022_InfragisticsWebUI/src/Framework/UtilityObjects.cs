/*
 * Models the image settings of a control part and writes them out in two ways: as an HTML img tag
 * through Render, and as short-keyed client properties through SaveClientProperties. ImageObject
 * stores the image URL, hover URL, alt text and visibility through GetValue and SetValue under
 * one-letter keys. ImageButton adds a pressed image and DisabledImageButton adds a disabled image;
 * each extends SaveClientOnlyProperties, IsEmpty and SetupDefaultImages by calling the base first.
 * Empty URLs fall back to the defaults given to SetupDefaultImages, and the StyleBot taken from
 * the RunBot, when there is one, resolves the final URL.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Infragistics.Web.UI.Framework
{
    public class ImageObject : ObjectBase
    {
        /// <summary>
        /// While AltText equals this marker, rendering uses the defaultAltText given to the
        /// constructor instead.
        /// </summary>
        internal const string DEFAULTALTTEXT = "[Default]";

        /// <summary>
        /// These keys serve both as stored-value keys and as client property names; the value
        /// written under CurrentStateID is itself one of these keys, ImageUrlID by default.
        /// </summary>
        protected const string ImageUrlID = "i";
        protected const string HoverImageUrlID = "h";
        protected const string AltTextID = "a";
        protected const string VisibleID = "v";
        protected const string CurrentStateID = "s";

        string _defaultImageName;
        string _defaultHoverImageName;
        string _defaultAltText;
        string _markerName;
		Infragistics.Web.UI.Framework.AppStyling.StyleBot _styleBot;
        RunBot _runBot;
        #region constructors
        /// <summary>
        /// The StyleBot is read from the runbot once, here. A null runbot leaves both fields null,
        /// so URLs are passed through unresolved and no marker attribute is written. Default image
        /// names stay empty until SetupDefaultImages is called.
        /// </summary>
        public ImageObject(RunBot runbot, string markerName, string defaultAltText) : base(true)
        {
            _defaultImageName = "";
            _defaultHoverImageName = "";
            _defaultAltText = defaultAltText;
            _runBot = runbot;
            if (runbot != null)
                _styleBot = _runBot.StyleBot;
            _markerName = markerName;
        }
        /// <summary>
        /// Leaves runbot, marker and default names null; ResolveImageUrl treats a null default like
        /// an empty one.
        /// </summary>
        protected ImageObject(bool trackViewState) : base(trackViewState) { }
        #endregion

        #region PublicProps

        [LocalizedDescription("LD_P_ImageButtonUrl")]
		[DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string ImageUrl
        {
            get { return GetValue(ImageUrlID, ""); }
            set { SetValue(ImageUrlID, value); }
        }

        [NotifyParentProperty(true)]
		[DefaultValue("")]
        [LocalizedDescription("LD_P_ImageButtonHoverUrl")]
        public virtual string HoverImageUrl
        {
            get { return GetValue(HoverImageUrlID, ""); }
            set { SetValue(HoverImageUrlID, value); }
        }
        [LocalizedDescription("LD_P_ImageButtonAltText")]
		[DefaultValue(DEFAULTALTTEXT)]
		[Localizable(true)]
        [NotifyParentProperty(true)]
        public virtual string AltText
        {
            get { return GetValue(AltTextID, DEFAULTALTTEXT); }
            set { SetValue(AltTextID, value); }
        }
        [LocalizedDescription("LD_P_ImageButtonVisible")]
        [NotifyParentProperty(true)]
		[DefaultValue(true)]
        public virtual bool Visible
        {
            get { return GetValue(VisibleID, true); }
            set { SetValue(VisibleID, value); }
        }
        #endregion

        #region ProtectedProps
        protected Infragistics.Web.UI.Framework.AppStyling.StyleBot StyleBot
        {
            get { return _styleBot; }
        }
        protected RunBot RunBot
        {
            get { return _runBot; }
        }
        #endregion

        /// <summary>
        /// Empty when no data is possible, or when every property still holds its default: both
        /// URLs blank, the alt-text marker, and Visible equal to ResolveVisibleDefault, so a
        /// subclass that overrides that default is judged against its own value.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                if (!IsDataPossible)
                    return true;
                return this.ImageUrl.Length == 0 &&
                    this.HoverImageUrl.Length == 0 && DEFAULTALTTEXT.Equals(this.AltText) &&
                    this.Visible == ResolveVisibleDefault();
            }
        }
        public override string ToString()
        {
            if (IsEmpty)
                return string.Empty;
			// Falls back to a fixed text when the resource lookup returns null or empty.
			string d = SR.GetString("LD_HasData");
			if (string.IsNullOrEmpty(d))
				d = "(Has Data)";
			return d;
		}

        /// <summary>
        /// For example, an empty url with defaultUrl "btn.gif" gives "btn.gif", passed through
        /// StyleBot.ResolveImageUrl when a StyleBot exists; when both are empty the result is an
        /// empty string and the StyleBot is never called.
        /// </summary>
        protected string ResolveImageUrl(string url, string defaultUrl)
        {
            if (string.IsNullOrEmpty(url))
                url = defaultUrl;
            if (!string.IsNullOrEmpty(url))
            {
                if (_styleBot != null)
                    return StyleBot.ResolveImageUrl(url);
                return url;
            }
            return "";
        }

        protected virtual bool ResolveVisibleDefault()
        {
            return true;
        }

        /// <summary>
        /// Writes resolved URLs rather than the raw properties, so the client still gets the
        /// default image when none was set.
        /// </summary>
        protected virtual void SaveClientOnlyProperties()
        {
            WriteClientOnlyProperty(ImageUrlID, this.ResolveImageUrl(ImageUrl, _defaultImageName));
            WriteClientOnlyProperty(HoverImageUrlID, ResolveImageUrl(HoverImageUrl, _defaultHoverImageName));
            WriteClientOnlyProperty(CurrentStateID, GetCurrentState());
        }
        protected virtual string GetCurrentState()
        {
            return ImageUrlID;
        }

        protected virtual string GetRenderImageUrl()
        {
            return ResolveImageUrl(this.ImageUrl, _defaultImageName);
        }

        protected virtual string GetRenderAltText()
        {
            if (AltText == DEFAULTALTTEXT)
                return _defaultAltText;
            return AltText;
        }

        /// <summary>
        /// A hidden image sends only the base properties, with none of the URLs or the current
        /// state.
        /// </summary>
        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();
            if (this.Visible)
                this.SaveClientOnlyProperties();

        }
        /// <summary>
        /// Drops null or empty values so blank URLs are not sent; because of the cast, every value
        /// passed here must be a string or null.
        /// </summary>
        protected override void WriteClientOnlyProperty(string name, object prop)
        {
            if (!string.IsNullOrEmpty((string)prop))
                base.WriteClientOnlyProperty(name, prop);
        }
        /// <summary>
        /// Attributes are added before RenderBeginTag because HtmlTextWriter attaches pending
        /// attributes to the next tag it opens. Alt is omitted when empty, but src is always
        /// written, even as an empty string.
        /// </summary>
        public virtual void Render(HtmlTextWriter writer)
        {
            string altText = GetRenderAltText();
            if (!string.IsNullOrEmpty(altText))
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, altText);
            if (_runBot != null)
                this.RunBot.AddXAttribute(writer, "mkr", _markerName);
            writer.AddAttribute(HtmlTextWriterAttribute.Src, GetRenderImageUrl());
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
        }

        /// <summary>
        /// The names are used as fallbacks whenever the matching URL property is empty.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetupDefaultImages(string  defaultImageName, string defaultHoverImageName)
        {
            _defaultHoverImageName = defaultHoverImageName;
            _defaultImageName = defaultImageName;
        }
    }

    public class ImageButton : ImageObject
    {
        protected const string PressedImageUrlID = "p";

        string _defaultPressedImageName;
        #region constructors
        public ImageButton(RunBot runbot, string markerName, string defaultAltText) : base(runbot, markerName, defaultAltText)
        {
            _defaultPressedImageName = "";
        }
        protected ImageButton(bool trackViewState) : base(trackViewState) { }
        #endregion

        #region PublicProps

        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_ImageButtonPressedUrl")]
		[DefaultValue("")]
        public virtual string PressedImageUrl
        {
            get { return GetValue(PressedImageUrlID, ""); }
            set { SetValue(PressedImageUrlID, value); }
        }
        #endregion

        /// <summary>
        /// The base call runs first, so the image, hover and state entries are written before the
        /// pressed URL.
        /// </summary>
        protected override void SaveClientOnlyProperties()
        {
            base.SaveClientOnlyProperties();
            WriteClientOnlyProperty(PressedImageUrlID, ResolveImageUrl(PressedImageUrl, _defaultPressedImageName));
        }
        #region overrides

        public override bool IsEmpty
        {
            get
            {
                // A button is empty only if the pressed URL is blank as well.
                return base.IsEmpty && this.PressedImageUrl.Length == 0;
            }
        }
        #endregion

        /// <summary>
        /// Chains to the two-image version, so a single call sets all three defaults.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetupDefaultImages(string defaultImageName,
            string defaultHoverImageName, string defaultPressedImageName)
        {
            SetupDefaultImages(defaultImageName, defaultHoverImageName);
            _defaultPressedImageName = defaultPressedImageName;
        }
    }

    public class DisabledImageButton : ImageButton
    {
        protected const string DisabledImageUrlID = "d";

        string _defaultDisabledImageName;
        #region constructors
        public DisabledImageButton(RunBot runbot, string markerName, string defaultAltText) : base(runbot, markerName, defaultAltText)
        {
            _defaultDisabledImageName = "";
        }
        protected DisabledImageButton(bool trackViewState) : base(trackViewState) { }
        #endregion

        #region PublicProps
        [LocalizedDescription("LD_P_ImageButtonDisabledImageUrl")]
        [NotifyParentProperty(true)]
		[DefaultValue("")]
        public virtual string DisabledImageUrl
        {
            get { return GetValue(DisabledImageUrlID, ""); }
            set { SetValue(DisabledImageUrlID, value); }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Adds the disabled URL after everything ImageButton writes.
        /// </summary>
        protected override void SaveClientOnlyProperties()
        {
            base.SaveClientOnlyProperties();
            WriteClientOnlyProperty(DisabledImageUrlID, ResolveImageUrl(DisabledImageUrl, _defaultDisabledImageName));
        }
        #endregion

        public override bool IsEmpty
        {
            get
            {
                return base.IsEmpty && this.DisabledImageUrl.Length == 0;
            }
        }
        /// <summary>
        /// Chains through the three-image version, so a single call sets all four defaults.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetupDefaultImages(string defaultImageName, 
            string defaultHoverImageName, string defaultPressedImageName, string defaultDisabledImageName)
        {
            SetupDefaultImages(defaultImageName, defaultHoverImageName, defaultPressedImageName);
            _defaultDisabledImageName = defaultDisabledImageName;
        }
    }
}
