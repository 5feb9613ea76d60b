using System.Web.UI;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
namespace Infragistics.UltraGauge.Resources
{

    /// <summary>
    /// A brush element that is filled in by an image, which can be stretch to fill the element, centered in the brush element, or tiled in the element.
    /// </summary>
    public class ImageBrushElement : BrushElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of an ImageBrush
        /// </summary>
        public ImageBrushElement()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of an ImageBrushElement given a <see cref="IGaugeComponent"/> parent..
        /// </summary>
        /// <param name="gaugeComponent">An owning component implementing the <see cref="IGaugeComponent"/> interface..</param>
        protected internal ImageBrushElement(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
        }


        #endregion //Constructor

        #region Properties
        #region Public

        #region Image

        /// <summary>
        /// Gets/Sets the image
        /// </summary>
        /// <seealso cref="ImagePath"/>
        [LocalizedDescription("SR_ImageBrushElement_Image")]
        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Image Image
        {
            get { return _Image; }
            set
            {
                _Image = value;
                Invalidate();
            }
        }
        private System.Drawing.Image _Image;

        #endregion Image
        #region ImagePath
        /// <summary>
        /// Gets/sets a string representing the path of the source image.  This is an alternative to setting an actual image using the <see cref="Image"/> property.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor("System.Windows.Forms.Design.FileNameEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        public virtual string ImagePath
        {
            get { return _ImagePath; }
            set
            {
                _ImagePath = value;
                Image = null;
                // Clearing Image first makes GetImage skip its cached-image shortcut, so the new
                // path is loaded from disk instead of the previous image being kept.
                Image = this.GetImage();
                Invalidate();
            }
        }
        private string _ImagePath;

        private System.Drawing.Image GetImage()
        {
            // Returns the image already set, so ImagePath is only read from disk when Image is
            // null.
            if (this.Image != null)
                return this.Image;

            if (ImagePath != null && ImagePath.Length > 0)
            {
                try
                {
                    // Image.FromFile is handed the raw path as stored, so a relative path resolves
                    // against the process's current directory rather than the page's folder.
                    Image image = Image.FromFile(this._ImagePath);

                    return image;
                }
                catch (System.ArgumentException e)
                {
                    // Only errors thrown by Image itself are rewrapped as
                    // InvalidOperationException; an ArgumentException from any other call keeps
                    // propagating unchanged.
                    if (e.TargetSite != null && e.TargetSite.DeclaringType == typeof(Image))
                        throw new System.InvalidOperationException(SR.GetString("SR_372"), e);
                    throw;
                }
                catch (System.OutOfMemoryException e)
                {
                    // GDI+ reports an unreadable or unsupported image format as
                    // OutOfMemoryException, so that case gets the same wrapping as a bad argument.
                    if (e.TargetSite != null && e.TargetSite.DeclaringType == typeof(Image))
                        throw new System.InvalidOperationException(SR.GetString("SR_372"), e);
                    throw;
                }
                catch (System.IO.FileNotFoundException e)
                {
                    throw new System.InvalidOperationException(SR.GetString("SR_372"), e);
                }
            }
            else
                return null;
        }

        #endregion //ImagePath

        #region ImageFit
        /// <summary>
        /// Gets/sets how the image should be fit within the element. See <see cref="Infragistics.UltraGauge.Resources.ImageFit"/> for more information.
        /// </summary>
        [LocalizedDescription("SR_ImageBrushElement_ImageFit")]
        [DefaultValue(ImageFit.Stretch)]
        public virtual ImageFit ImageFit
        {
            get { return this._ImageFit; }
            set
            {
                this._ImageFit = value;
                Invalidate();
            }
        }
        private ImageFit _ImageFit = ImageFit.Stretch;

        #endregion ImageFit
        #endregion //Public

        #region Internal
        #endregion //Internal

        #region Private
        #endregion //Private
        #endregion //Properties

        #region Methods

        #region Public

        #region GetBrush() Method

        /// <summary>
        /// Gets the brush for the specified bounds based on the image.
        /// </summary>
        /// <param name="bounds">The specified rectangle for the brush</param>
        /// <returns>See summary</returns>
        public override System.Drawing.Brush GetBrush(System.Drawing.RectangleF bounds)
        {
            // With neither Image nor ImagePath set this returns null, and callers must treat a
            // null brush as nothing to paint.
            Image image = GetImage();
            if (image == null)
                return null;

            TextureBrush textureBrush;

            switch (this.ImageFit)
            {
                case ImageFit.Stretch:
                    textureBrush = new TextureBrush(image);
                    // For example a 50x20 image in a 200x100 rectangle gives scales of 4 and 5, so
                    // exactly one copy of the image covers the bounds.
                    float xScale = bounds.Width / (float)image.Width;
                    float yScale = bounds.Height / (float)image.Height;
                    textureBrush.ScaleTransform(xScale, yScale);
                    break;

                case ImageFit.Center:
                    // The bitmap is sized to the truncated bounds, so a 99.7-wide rectangle yields
                    // a 99-pixel bitmap; a width or height under 1 makes the Bitmap constructor
                    // throw.
                    Bitmap centeredBitmap = new Bitmap((int)bounds.Width, (int)bounds.Height);
                    Graphics centeredGraphics = Graphics.FromImage(centeredBitmap);
                    // An image larger than the bounds gives a negative offset and is cropped
                    // evenly on both sides; for example a 120-wide image in 100-wide bounds starts
                    // at x = -10.
                    PointF center = new PointF(bounds.Width / 2f - image.Width / 2f, bounds.Height / 2f - image.Height / 2f);
                    centeredGraphics.DrawImage(image, center);
                    textureBrush = new TextureBrush(centeredBitmap);
                    break;

                case ImageFit.Tile:
                default:
                    textureBrush = new TextureBrush(image);
                    break;
            }
            // The texture origin is moved to the rectangle's corner so the image lines up with the
            // bounds rather than with the page origin.
            textureBrush.TranslateTransform(bounds.X, bounds.Y, MatrixOrder.Append);

            return textureBrush;
        }

        #endregion //GetBrush() Method

        #region Clone() Method

        /// <summary>
        /// Creates a new instance of <see cref="ImageBrushElement"/> that is a copy of the current instance,
        /// </summary>
        /// <returns>A copy of the current <see cref="ImageBrushElement"/>.</returns>
        public virtual ImageBrushElement Clone()
        {
            ImageBrushElement imageBrushElement = new ImageBrushElement();

            // ImagePath is copied first because its setter loads a fresh image, which the Image
            // copy below then replaces.
            imageBrushElement.ImagePath = this.ImagePath;
            if (this.Image != null)
                imageBrushElement.Image = this.Image.Clone() as Image;
            imageBrushElement.RelativeBounds = this.RelativeBounds;
            imageBrushElement.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
            imageBrushElement.RelativeClipBounds = this.RelativeClipBounds;
            imageBrushElement.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
            imageBrushElement.Rotation = this.Rotation;
            imageBrushElement.ImageFit = this.ImageFit;
            imageBrushElement.SetComponent(this.GaugeComponent);

            return imageBrushElement;
        }

        /// <summary>
        /// Creates a copy of the current instance
        /// </summary>
        /// <returns>See summary</returns>
        protected internal override GaugeCollectionObject OnClone()
        {
            return this.Clone();
        }
        #endregion //Clone() Method

        #region ShouldSerialize () Method
        internal override bool ShouldSerialize()
        {
            // ImagePath is not tested here, so an element that has only a path set counts as
            // default unless the base reports otherwise.
            return base.ShouldSerialize() ||
                this._Image != null ||
                this._ImageFit != Infragistics.UltraGauge.Resources.ImageFit.Stretch;
        }
        #endregion //ShouldSerialize () Method
        #endregion //Public

        #region Internal
        #endregion //Internal

        #region Private
        #endregion //Private
        #endregion //Methods
    }
}
