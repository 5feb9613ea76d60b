namespace Infragistics.WebUI.UltraWebGrid
{
	using System;
	using System.Drawing.Design;
	using System.Collections;
	using Infragistics.WebUI.Shared;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.WebUI.WebControls;
    using Infragistics.WebUI.Shared.Util;

	/// <summary>
	/// A class which contains settings for the images for different elements 
	/// on the grid. This object is used to control the settings on <see cref="GridElementAppearance.ImageUrlsEx"/> which allows you
    /// to specify the images that are used in various aspects of the grid.
	/// </summary>
#pragma warning disable 1591
	public class ImageUrlsEx : IStateManager
	{
		/// <summary>
		/// The null default here matches the DefaultValue attribute on ImageDirectory, so any
		/// folder that has been set counts as non-default and is serialized.
		/// </summary>
		internal const string imageDirectoryDefault			= null; // No default...
		internal const string imageDirectoryDefaultPath		= "/ig_common/Images/";

		internal const string IMG_blankImage				= "ig_tblBlank.gif";
		internal const string IMG_fixedHeaderOffImage		= "ig_tblFixedOff.gif";
		internal const string IMG_fixedHeaderOnImage		= "ig_tblFixedOn.gif";
		internal const string IMG_groupByImage				= "ig_tblGroupBy.gif";
		internal const string IMG_collapseImage				= "ig_tblMinus.gif";
		internal const string IMG_newRowImage				= "ig_tblNewrow.gif";
		internal const string IMG_groupDownArrow			= "ig_tblPimgDn.gif";
		internal const string IMG_groupUpArrow				= "ig_tblPimgUp.gif";
		internal const string IMG_expandImage				= "ig_tblPlus.gif";
		internal const string IMG_sortAscending				= "ig_tblSortAsc.gif";
		internal const string IMG_sortDescending			= "ig_tblSortDesc.gif";
		internal const string IMG_currentRowImage			= "ig_tblTri.gif";
		internal const string IMG_currentEditRowImage		= "ig_tblTriEdit.gif";
		internal const string IMG_unGroupByImage			= "ig_tblUnGroupBy.gif";
		internal const string IMG_filterImage               = "ig_tblFilter.gif";
		internal const string IMG_filterAppliedImage        = "ig_tblFilterApplied.gif";
		internal const string IMG_filterEqualsImage         = "ig_tblFilterEqual.png";
		internal const string IMG_filterNotEqualsImage      = "ig_tblFilterNotEqual.png";
		internal const string IMG_filterLikeImage           = "ig_tblFilterLike.png";
		internal const string IMG_filterNotLikeImage        = "ig_tblFilterNotLike.png";
		internal const string IMG_filterGreaterThanImage    = "ig_tblFilterGreaterThan.png";
		internal const string IMG_filterGreaterThanEqualsImage  = "ig_tblFilterGreaterThanOrEqualTo.png";
		internal const string IMG_filterLessThanImage           = "ig_tblFilterLessThan.png";
		internal const string IMG_filterLessThanEqualsImage     = "ig_tblFilterLessThanOrEqualTo.png";
		internal const string IMG_filterContainsImage           = "ig_tblFilterContains.png";
		internal const string IMG_filterDoesNotContainImage     = "ig_tblFilterDoesNotContain.png";
		internal const string IMG_filterStartsWithImage         = "ig_tblFilterStartsWith.png";
		internal const string IMG_filterDoesNotStartWithImage   = "ig_tblFilterDoesNotStartWith.png";
		internal const string IMG_filterEndsWithImage           = "ig_tblFilterEndsWith.png";
		internal const string IMG_filterDoesNotEndWithImage     = "ig_tblFilterDoesNotEndWith.png";
	
		/// <summary>
		/// Every image starts with a null Url. The built-in file names in the IMG_ constants are
		/// applied only at resolution time in LocalImgPath, never stored in the image.
		/// </summary>
		internal const string blankImageDefault					= null; // No default...
		internal const string fixedHeaderOffImageDefault		= null; // No default...
		internal const string fixedHeaderOnImageDefault			= null; // No default...
		internal const string groupByImageDefault				= null; // No default...
		internal const string collapseImageDefault				= null; // No default...
		internal const string newRowImageDefault				= null; // No default...
		internal const string groupDownArrowDefault				= null; // No default...
		internal const string groupUpArrowDefault				= null; // No default...
		internal const string expandImageDefault				= null; // No default...
		internal const string sortAscendingDefault				= null; // No default...
		internal const string sortDescendingDefault				= null; // No default...
		internal const string currentRowImageDefault			= null; // No default...
		internal const string currentEditRowImageDefault		= null; // No default...
		internal const string unGroupByImageDefault				= null; // No default...
		/// <summary>
		/// This is the prefix of the embedded resource names. The default file name is appended to
		/// it when resolving from assembly resources.
		/// </summary>
		internal const string IMG_Path							= "Infragistics.WebUI.UltraWebGrid.img.";
		internal const string filterAppliedImageDefault         = null;
	    internal const string filterImageDefault                = null;
		internal const string filterEqualsImageDefault          = null;
		internal const string filterNotEqualsImageDefault       = null;
		internal const string filterLikeImageDefault            = null;
		internal const string filterNotLikeImageDefault         = null;
		internal const string filterGreaterThanImageDefault     = null;
		internal const string filterGreaterThanEqualsImageDefault = null;
		internal const string filterLessThanImageDefault        = null;
		internal const string filterLessThanEqualsImageDefault  = null;
		internal const string filterContainsImageDefault        = null;
		internal const string filterDoesNotContainImageDefault  = null;
		internal const string filterStartsWithImageDefault      = null;
		internal const string filterDoesNotStartWithImageDefault= null;
		internal const string filterEndsWithImageDefault        = null;
		internal const string filterDoesNotEndWithImageDefault  = null;

		/// <summary>
		/// Assigning a grid that has a DisplayLayout drains the queue of images whose alternate
		/// text could not be set earlier. Assigning the same grid again still drains it.
		/// </summary>
		internal UltraWebGrid grid
		{
			get 
			{
				return this._grid;
			}
            set
            {
                if (value != this._grid)
                {
                    this._grid = value;
                }

                if (value != null && value.DisplayLayout != null)
                {
                    // Each queued request is passed to Initialize again with the new grid. That
                    // call succeeds because DisplayLayout was just checked, so it does not
                    // re-queue and the loop ends.
                    while (deferredInitsQ.Count > 0)
                    {
                        RequestForInit requestForInit = deferredInitsQ.Dequeue() as RequestForInit;
                        Initialize(requestForInit.Image, requestForInit.ResourceKey, _grid);
                    }
                }
            }
		}
		private UltraWebGrid _grid = null;

		private Hashtable imageObjects = new Hashtable();

        private Queue deferredInitsQ = new Queue();

		bool _isTrackingViewState = false;
		StateBag _viewState = null;

        ResolvedImageCache resolvedImages = new ResolvedImageCache();
		#region Constructor

		/// <summary>
		/// Constructors
		/// </summary>
		public ImageUrlsEx( )
		{
			
		}
		#endregion
	
		#region Overridden Methods
        /// <summary>
        /// Retrieves an empty string
        /// </summary>
        /// <returns><c>String</c></returns>
		public override string ToString( )
		{
			// Always returns an empty string, whatever settings are held.
			return "";
		}
		#endregion

		/// <summary>
		/// Sets the localized alternate text, and makes it the default alternate text so that Reset
		/// on the image restores it. Without a grid layout, the work is queued and repeated when
		/// the grid setter runs.
		/// </summary>
		private void Initialize(SimpleImage image, string stringResourceKey, UltraWebGrid parentControl)
		{
			if (parentControl != null && parentControl.DisplayLayout != null)
			{
				// A null or empty resource key gives empty alternate text. BlankImage and
				// GridCornerImage rely on this.
				image.AlternateText = stringResourceKey != null && stringResourceKey.Length > 0 ? Shared.SR.GetString(stringResourceKey) : string.Empty;
				image.DefaultAlternateText = image.AlternateText;
			}
            else
            {
                // The image is queued but is already returned to the caller. Its alternate text
                // stays unset until a grid with a DisplayLayout is assigned.
                deferredInitsQ.Enqueue(new RequestForInit(image, stringResourceKey));
            }
			// Images created after tracking began must track as well. Otherwise changes made to
			// them later in the request would not be saved to view state.
			if (_isTrackingViewState)
				((IStateManager)image).TrackViewState();
		}


		#region Properties


		/// <summary>
		/// Gets or sets the directory which contains the image files.
		/// </summary>
		[UrlProperty]
		[NotifyParentProperty(true)]
		[DefaultValue(imageDirectoryDefault)]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor) )]
		[LocalizedDescription("LD_ImageUrls_P_ImageDirectory")]
		public string ImageDirectory
		{
			get
			{
				object s = ViewState["ImageDirectory"];
				if (s!=null)
					return (string)s;
				return imageDirectoryDefault;
			}
			// A null assignment is ignored and leaves the stored folder unchanged. This means
			// CopyFrom cannot clear a folder by copying an unset one; only Reset clears it.
			set
			{
				string imageDirectory = value;
				if (imageDirectory == null)
					return;

				// normalize
				imageDirectory = imageDirectory.Replace('\\', '/');
				if (imageDirectory != null &&
                    imageDirectory.Length > 0 &&
                    !imageDirectory.EndsWith("/"))
				{
                    imageDirectory = GridRendererBase.concat(new System.Text.StringBuilder(), imageDirectory, "/");
				}

				ViewState["ImageDirectory"] = imageDirectory;

				// The change is reported only at design time. RaiseComponentChanged dereferences
				// _grid, so the null check here is required.
				if ( grid != null && grid.IsDesign )
				{
					RaiseComponentChanged();
				}
			}
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the collapse state
		/// when an element or elements can be collapsed.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_CollapseImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage CollapseImage
		{
			get
			{
				// Images are created lazily, on first access, and kept in imageObjects under a
				// fixed key. View state, Reset, SetDirty and ShouldSerialize only ever see images
				// that have been accessed or loaded.
				SimpleImage image = imageObjects["Collapse"] as SimpleImage;

				if ( image == null )
				{
					// The current tracking state is passed in so that an image created mid-request
					// records its changes from the start.
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					// Url and DefaultUrl are both null, so the image reports no custom address
					// until one is set.
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_Collapse_AltText", this.grid);
					imageObjects["Collapse"] = image;
				}

				return image;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeCollapseImage()
		{
			SimpleImage image = imageObjects["Collapse"] as SimpleImage;
			// An image that was never created has nothing to serialize. Checking the table
			// directly avoids creating the image just to answer this.
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed 
		/// in the filter state of Excel-Style filtering when a column has an active filter applied. 
		/// If multiple columns have filters applied, this icon appears in the column from which filter 
		/// dialog was launched (i.e. the column whose dropdown button has the applied icon on it). 
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and 
		/// will never do a shallow copy. To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. 
		/// To reset the entire <see cref="ImageUrlsEx"/> object, call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterAppliedImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterAppliedImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterApplied"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterApplied_AltText", this.grid);
					imageObjects["FilterApplied"] = image;
				}

				return image;
			}
		}
		internal string FilterAppliedImageResolved
		{
			get
			{
				return LocalImgPath(FilterAppliedImage.Url, IMG_filterAppliedImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterAppliedImage()
		{
			SimpleImage image = imageObjects["FilterApplied"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}      

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "Like" operator
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterLikeImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterLikeImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterLikeImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterLike_AltText", this.grid);
					imageObjects["FilterLikeImage"] = image;
				}

				return image;
			}
		}
		internal string FilterLikeImageResolved
		{
			get
			{
				return LocalImgPath(FilterLikeImage.Url, IMG_filterLikeImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterLikeImage()
		{
			SimpleImage image = imageObjects["FilterLikeImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "NotEquals" operator. This is displayed only if <see cref="GridFilteringType.Default"/> is used.
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterNotEqualsImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterNotEqualsImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterNotEqualsImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterNotEquals_AltText", this.grid);
					imageObjects["FilterNotEqualsImage"] = image;
				}

				return image;
			}
		}
		internal string FilterNotEqualsImageResolved
		{
			get
			{
				return LocalImgPath(FilterNotEqualsImage.Url, IMG_filterNotEqualsImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterNotEqualsImage()
		{
			SimpleImage image = imageObjects["FilterNotEqualsImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}     

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "Equals" operator.
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterEqualsImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterEqualsImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterEqualsImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterEquals_AltText", this.grid);
					imageObjects["FilterEqualsImage"] = image;
				}

				return image;
			}
		}
		internal string FilterEqualsImageResolved
		{
			get
			{
				return LocalImgPath(FilterEqualsImage.Url, IMG_filterEqualsImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterEqualsImage()
		{
			SimpleImage image = imageObjects["FilterEqualsImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}        

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "NotLike" operator. This is displayed only if <see cref="GridFilteringType.Default"/> is used.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterNotLikeImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterNotLikeImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterNotLikeImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterNotLike_AltText", this.grid);
					imageObjects["FilterNotLikeImage"] = image;
				}

				return image;
			}
		}
		internal string FilterNotLikeImageResolved
		{
			get
			{
				return LocalImgPath(FilterNotLikeImage.Url, IMG_filterNotLikeImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterNotLikeImage()
		{
			SimpleImage image = imageObjects["FilterNotLikeImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}
		
        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "GreaterThan" operator.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterGreaterThanImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterGreaterThanImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterGreaterThanImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterGreaterThan_AltText", this.grid);
					imageObjects["FilterGreaterThanImage"] = image;
				}

				return image;
			}
		}
		internal string FilterGreaterThanImageResolved
		{
			get
			{
				return LocalImgPath(FilterGreaterThanImage.Url, IMG_filterGreaterThanImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterGreaterThanImage()
		{
			SimpleImage image = imageObjects["FilterGreaterThanImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}        

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "GreaterThanEquals" operator.
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterGreaterThanEqualsImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterGreaterThanEqualsImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterGreaterThanEqualsImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterGreaterThanEquals_AltText", this.grid);
					imageObjects["FilterGreaterThanEqualsImage"] = image;

				}

				return image;
			}
		}
		internal string FilterGreaterThanEqualsImageResolved
		{
			get
			{
				return LocalImgPath(FilterGreaterThanEqualsImage.Url, IMG_filterGreaterThanEqualsImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterGreaterThanEqualsImage()
		{
			SimpleImage image = imageObjects["FilterGreaterThanEqualsImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}        

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "LessThan" operator.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterLessThanImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterLessThanImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterLessThanImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterLessThan_AltText", this.grid);
					imageObjects["FilterLessThanImage"] = image;
				}

				return image;
			}
		}
		internal string FilterLessThanImageResolved
		{
			get
			{
				return LocalImgPath(FilterLessThanImage.Url, IMG_filterLessThanImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterLessThanImage()
		{
			SimpleImage image = imageObjects["FilterLessThanImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}       

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "LessThanEquals" operator.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterLessThanEqualsImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterLessThanEqualsImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterLessThanEqualsImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage(null,((IStateManager)this).IsTrackingViewState, true);
					image.Url =image.DefaultUrl  =null;
					Initialize(image, "LD_ImageUrls_P_FilterLessThanEquals_AltText", this.grid);
					imageObjects["FilterLessThanEqualsImage"] = image;
				}

				return image;
			}
		}
		internal string FilterLessThanEqualsImageResolved
		{
			get
			{
				return LocalImgPath(FilterLessThanEqualsImage.Url, IMG_filterLessThanEqualsImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterLessThanEqualsImage()
		{
			SimpleImage image = imageObjects["FilterLessThanEqualsImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}       

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "Contains" operator.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterContainsImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterContainsImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterContainsImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterContains_AltText", this.grid);
					imageObjects["FilterContainsImage"] = image;
				}

				return image;
			}
		}
		internal string FilterContainsImageResolved
		{
			get
			{
				return LocalImgPath(FilterContainsImage.Url, IMG_filterContainsImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterContainsImage()
		{
			SimpleImage image = imageObjects["FilterContainsImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}        

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "DoesNotContains" operator. This is displayed only if <see cref="GridFilteringType.Default"/> is used.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterDoesNotContainImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterDoesNotContainImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterDoesNotContainImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterDoesNotContain_AltText", this.grid);
					imageObjects["FilterDoesNotContainImage"] = image;
				}

				return image;
			}
		}
		internal string FilterDoesNotContainImageResolved
		{
			get
			{
				return LocalImgPath(FilterDoesNotContainImage.Url, IMG_filterDoesNotContainImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterDoesNotContainImage()
		{
			SimpleImage image = imageObjects["FilterDoesNotContainImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}        

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "StartsWith" operator.
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterStartsWithImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterStartsWithImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterStartsWithImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterStartsWith_AltText", this.grid);
					imageObjects["FilterStartsWithImage"] = image;
				}

				return image;
			}
		}
		internal string FilterStartsWithImageResolved
		{
			get
			{
				return LocalImgPath(FilterStartsWithImage.Url, IMG_filterStartsWithImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterStartsWithImage()
		{
			SimpleImage image = imageObjects["FilterStartsWithImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}  
      
        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "DoesNotStartWith" operator.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterDoesNotStartWithImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterDoesNotStartWithImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterDoesNotStartWithImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterDoesNotStartWith_AltText", this.grid);
					imageObjects["FilterDoesNotStartWithImage"] = image;
				}

				return image;
			}
		}
		internal string FilterDoesNotStartWithImageResolved
		{
			get
			{
				return LocalImgPath(FilterDoesNotStartWithImage.Url, IMG_filterDoesNotStartWithImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterDoesNotStartWithImage()
		{
			SimpleImage image = imageObjects["FilterDoesNotStartWithImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}       

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "EndsWith" operator.
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterEndsWithImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterEndsWithImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterEndsWithImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterEndsWith_AltText", this.grid);
					imageObjects["FilterEndsWithImage"] = image;
				}

				return image;
			}
		}
		internal string FilterEndsWithImageResolved
		{
			get
			{
				return LocalImgPath(FilterEndsWithImage.Url, IMG_filterEndsWithImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterEndsWithImage()
		{
			SimpleImage image = imageObjects["FilterEndsWithImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}        

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the drop down filter menu for the "DoesNotEndWith" operator.        
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterDoesNotEndWithImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterDoesNotEndWithImage
		{
			get
			{
				SimpleImage image = imageObjects["FilterDoesNotEndWithImage"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FilterDoesNotEndWith_AltText", this.grid);
					imageObjects["FilterDoesNotEndWithImage"] = image;
				}

				return image;
			}
		}
		internal string FilterDoesNotEndWithImageResolved
		{
			get
			{
				return LocalImgPath(FilterDoesNotEndWithImage.Url, IMG_filterDoesNotEndWithImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterDoesNotEndWithImage()
		{
			SimpleImage image = imageObjects["FilterDoesNotEndWithImage"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}       

        /// <summary>
        /// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the filter cells of a column when a filter row exists in row filtering.
        /// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
        /// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
        /// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
        /// call <see cref="ImageUrlsEx.Reset"/>.
        /// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterImage")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FilterImage
		{
			get
			{
				SimpleImage image = imageObjects["Filter"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_Filter_AltText", this.grid);
					imageObjects["Filter"] = image;
				}

				return image;
			}
		}
		internal string FilterImageResolved
		{
			get
			{
				return LocalImgPath(FilterImage.Url, IMG_filterImage);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFilterImage()
		{
			SimpleImage image = imageObjects["Filter"] as SimpleImage;
			return (image != null && image.ShouldSerialize());
		}        

		/// <summary>
		/// Works out the final address for one icon. A cached result is returned first. Otherwise,
		/// without app styling, the order is: a rooted or relative custom path, then the embedded
		/// resource when nothing at all is configured, then the image folder (or the built-in
		/// folder) plus the file name. With app styling, the file name goes to the grid's web agent
		/// instead. The result is always stored in the cache before it is returned.
		/// </summary>
		internal string LocalImgPath(string img, string defImg)
		{
            // The cache key is the custom Url when one is set, otherwise the default file name.
            // Two icons with no custom Url and the same default file therefore share one entry:
            // Blank, RowLabelBlank and GridCorner all use IMG_blankImage. Later changes to
            // ImageDirectory or the styling mode do not alter an entry that is already cached.
            if (this.resolvedImages.Contains(img, defImg))
            {
                return this.resolvedImages.GetImage(img, defImg);
            }
            
            // The key is computed before img is replaced by defImg further down, so the entry is
            // stored under the same name that Contains and GetImage look up.
            string unresolvedName = this.resolvedImages.GetUnresolvedName(img, defImg);

			// _grid is read here without a null check, so every *Resolved property expects the
			// grid to be set before it is read.
			if  ( !_grid.EnableAppStylingResolved)
			{
                // A Url beginning with "/", "./", "../" or "~" is resolved against the grid as it
                // stands. ImageDirectory is not prefixed to it. For example, "~/img/plus.gif" is
                // resolved by ClientScript.ResolveUrl and cached under "~/img/plus.gif".
                if (img != null && (img.StartsWith("/") || img.StartsWith("./") || img.StartsWith("../") || img.StartsWith("~")))
                {
					string resolvedImg = Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(img, this.grid);
					return this.resolvedImages.AddImage(unresolvedName, resolvedImg);
                }

				// The embedded resource is used only when all four hold: no image folder is set,
				// no custom Url is set, no script folder is defined in configuration, and the grid
				// sits on a page. If any one of these fails, the method falls through to
				// folder-based resolution.
				if (string.IsNullOrEmpty(this.ImageDirectory) && string.IsNullOrEmpty(img) && !Shared.Util.ClientScript.IsScriptDirectoryDefinedInConfig() && this.grid != null && this.grid.Page != null)
				{
					// The resource name is IMG_Path plus the default file, e.g.
					// "Infragistics.WebUI.UltraWebGrid.img." + "ig_tblPlus.gif". A null defImg
					// gives just the prefix, not a null reference.
					return this.resolvedImages.AddImage(unresolvedName, Shared.Util.ClientScript.GetWebResourceUrl(this.grid.Page, typeof(UltraWebGrid), IMG_Path + (defImg != null ? defImg : String.Empty)));
				}

				// A custom Url that is not rooted or relative is treated as a file name inside the
				// image folder. An empty Url falls back to the built-in file name.
				if ( img == null || img == "")
				{
					img = defImg;
				}

				string dir = this.ImageDirectory; 

				// An unset or empty ImageDirectory falls back to imageDirectoryDefaultPath, which
				// is "/ig_common/Images/".
				if (dir == null || dir.Length == 0)
					dir = imageDirectoryDefaultPath;

				// The folder already ends in "/" because of the ImageDirectory setter, so plain
				// concatenation is enough. For example, "/ig_common/Images/" + "ig_tblMinus.gif"
				// is passed through ResolveImageDirectory, and then the file name is appended.
				string resolved = Shared.Util.ClientScript.ResolveImageDirectory(dir, this.grid) + img;
                return this.resolvedImages.AddImage(unresolvedName, resolved);
			}
			else
			{
                //DO not fallback to null for a file which doesn't exist
                if ( img == null || img == "")
                {
                    img = defImg;
                }

				// Under app styling, rooted paths and ImageDirectory are ignored here. Only the
				// file name (custom or default) is handed to the web agent.
				string resolved = _grid.WebAgent.ResolveImageUrl(img);
                return this.resolvedImages.AddImage(unresolvedName, resolved);
			}
		}
		
		internal string CollapseImageResolved
		{
			get
			{
				return LocalImgPath(CollapseImage.Url, IMG_collapseImage);
			}
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the expanded state
		/// when an element or elements can be collapsed.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_ExpandImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage ExpandImage
		{
			get
			{
				SimpleImage image = imageObjects["Expand"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_Expand_AltText", this.grid);
					imageObjects["Expand"] = image;
				}

				return image;
			}
		}

		internal string ExpandImageResolved
		{
			get
			{
				return LocalImgPath(ExpandImage.Url, IMG_expandImage);
			}
		}
	
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeExpandImage( )
		{
			SimpleImage image = imageObjects["Expand"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the current row toggel 
		/// positon.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_CurrentRowImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage CurrentRowImage
		{
			get
			{
				SimpleImage image = imageObjects["CurrentRow"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_CurrentRow_AltText", this.grid);
					imageObjects["CurrentRow"] = image;
				}

				return image;
			}
		}
		internal string CurrentRowImageResolved
		{
			get
			{
				return LocalImgPath(CurrentRowImage.Url, IMG_currentRowImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeCurrentRowImage()
		{
			SimpleImage image = imageObjects["CurrentRow"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the current edit row toggel
		/// positon.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_CurrentEditRowImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage CurrentEditRowImage
		{
			get
			{
				SimpleImage image = imageObjects["CurrentEditRow"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_CurrentEditRow_AltText", this.grid);
					imageObjects["CurrentEditRow"] = image;
				}

				return image;
			}
		}
		internal string CurrentEditRowImageResolved
		{
			get
			{
				return LocalImgPath(CurrentEditRowImage.Url, IMG_currentEditRowImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeCurrentEditRowImage()
		{
			SimpleImage image = imageObjects["CurrentEditRow"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the indicator area of the new row.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_NewRowImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage NewRowImage
		{
			get
			{
				SimpleImage image = imageObjects["NewRow"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_NewRow_AltText", this.grid);
					imageObjects["NewRow"] = image;
				}

				return image;
			}
		}
		internal string NewRowImageResolved
		{
			get
			{
				return LocalImgPath(NewRowImage.Url, IMG_newRowImage);
			}
		}
	
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeNewRowImage()
		{
			SimpleImage image = imageObjects["NewRow"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed when group by drag-n-drop
		/// is enabled to indicated an area where a column header can be dragged and dropped.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GroupByImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage GroupByImage
		{
			get
			{
				SimpleImage image = imageObjects["GroupBy"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_GroupBy_AltText", this.grid);
					imageObjects["GroupBy"] = image;
				}

				return image;
			}
		}
		internal string GroupByImageResolved
		{
			get
			{
				return LocalImgPath(GroupByImage.Url, IMG_groupByImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeGroupByImage()
		{
			SimpleImage image = imageObjects["GroupBy"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. 
		/// Use this property to control the image that is displayed when group by drag-n-drop
		/// is enabled to indicated a column which can be ungrouped.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_UnGroupByImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage UnGroupByImage
		{
			get
			{
				SimpleImage image = imageObjects["UnGroupBy"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_UnGroupBy_AltText", this.grid);
					imageObjects["UnGroupBy"] = image;
				}

				return image;
			}
		}
		internal string UnGroupByImageResolved
		{
			get
			{
				return LocalImgPath(UnGroupByImage.Url, IMG_unGroupByImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeUnGroupByImage()
		{
			SimpleImage image = imageObjects["UnGroupBy"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}
    

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed when group by drag-n-drop
		/// is enabled to indicate the down position in which a column group toggle exists.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GroupDownArrow")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage GroupDownArrowImage
		{
			get
			{
				SimpleImage image = imageObjects["GroupDownArrow"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_GroupDownArrow_AltText", this.grid);
					imageObjects["GroupDownArrow"] = image;
				}

				return image;
			}
		}
		internal string GroupDownArrowImageResolved
		{
			get
			{
				return LocalImgPath(GroupDownArrowImage.Url, IMG_groupDownArrow);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeGroupDownArrowImage()
		{
			SimpleImage image = imageObjects["GroupDownArrow"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed when group by drag-n-drop
		/// is enabled to indicate the up position in which a column group toggle exists.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GroupUpArrow")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage GroupUpArrowImage
		{
			get
			{
				SimpleImage image = imageObjects["GroupUpArrow"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_GroupUpArrow_AltText", this.grid);
					imageObjects["GroupUpArrow"] = image;
				}

				return image;
			}
		}
		internal string GroupUpArrowImageResolved
		{
			get
			{
				return LocalImgPath(GroupUpArrowImage.Url, IMG_groupUpArrow);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeGroupUpArrowImage()
		{
			SimpleImage image = imageObjects["GroupUpArrow"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}
    

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed for the sorting indicator of 
		/// columns that are currently sorted in ascending order.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_SortAscending")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage SortAscendingImage
		{
			get
			{
				SimpleImage image = imageObjects["SortAscending"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_SortAscending_AltText", this.grid);
					imageObjects["SortAscending"] = image;
				}

				return image;
			}
		}
		internal string SortAscendingImageResolved
		{
			get
			{
				return LocalImgPath(SortAscendingImage.Url, IMG_sortAscending);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSortAscendingImage()
		{
			SimpleImage image = imageObjects["SortAscending"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed for the sorting indicator of 
		/// columns that are currently sorted in descending order.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_SortDescending")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage SortDescendingImage
		{
			get
			{
				SimpleImage image = imageObjects["SortDescending"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_SortDescending_AltText", this.grid);
					imageObjects["SortDescending"] = image;
				}

				return image;
			}
		}
		internal string SortDescendingImageResolved
		{
			get
			{
				return LocalImgPath(SortDescendingImage.Url, IMG_sortDescending);
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSortDescendingImage()
		{
			SimpleImage image = imageObjects["SortDescending"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is actually used as a blank image.
		/// Normally, all blanks will use this image unless a more specific blank image is specified for rows or columns.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_BlankImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage BlankImage
		{
			get
			{
				SimpleImage image = imageObjects["Blank"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					// The empty resource key leaves the blank image with empty alternate text.
					Initialize(image, string.Empty, this.grid);
					imageObjects["Blank"] = image;
				}

				return image;
			}
		}
		internal string BlankImageResolved
		{
			get
			{
				return LocalImgPath(BlankImage.Url, IMG_blankImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeBlankImage()
		{
			SimpleImage image = imageObjects["Blank"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in a row label cell
		/// which needs to display blank space.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_RowLabelBlankImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage RowLabelBlankImage
		{
			get
			{
				SimpleImage image = imageObjects["RowLabelBlank"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_RowLabelBlank_AltText", this.grid);
					imageObjects["RowLabelBlank"] = image;
				}
				
				return image;
			}
		}

		internal string RowLabelBlankImageResolved
		{
			get
			{
				// Shares the default blank file, and therefore its cache entry, with BlankImage
				// and GridCornerImage whenever no Url is set.
				return LocalImgPath(RowLabelBlankImage.Url, IMG_blankImage);
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeRowLabelBlankImage()
		{
			SimpleImage image = imageObjects["RowLabelBlank"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed in the upper-left corner of the
		/// grid.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GridCornerImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage GridCornerImage
		{
			get
			{
				SimpleImage image = imageObjects["GridCorner"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					// As with BlankImage, the empty key gives empty alternate text.
					Initialize(image, string.Empty, this.grid);
					imageObjects["GridCorner"] = image;
				}

				return image;
			}
		}
		internal string GridCornerImageResolved
		{
			get
			{
				// With no Url set, the corner resolves to the same blank image file.
				return LocalImgPath(GridCornerImage.Url, IMG_blankImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeGridCornerImage()
		{
			SimpleImage image = imageObjects["GridCorner"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed for the fixed header toggle
		/// button which toggles the fixed header state.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FixedHeaderOffImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FixedHeaderOffImage
		{
			get
			{
				SimpleImage image = imageObjects["FixedHeaderOff"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FixedHeaderOff_AltText", this.grid);
					imageObjects["FixedHeaderOff"] = image;
				}
				return image;
			}
		}
		internal string FixedHeaderOffImageResolved
		{
			get
			{
				return LocalImgPath(FixedHeaderOffImage.Url, IMG_fixedHeaderOffImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFixedHeaderOffImage()
		{
			SimpleImage image = imageObjects["FixedHeaderOff"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}

		/// <summary>
		/// Returns a <see cref="SimpleImage"/> object. Use this property to control the image that is displayed for the fixed header toggle
		/// button which toggles the fixed header state.
		/// <b>Note: </b>Setting the <see cref="SimpleImage.Url"/> and <see cref="SimpleImage.AlternateText"/> properties of the 
		/// <see cref="SimpleImage" /> object will do a deep copy of the corresponding string to this object and will never do a shallow copy. 
		/// To reset one of these to the default, call <see cref="SimpleImage.Reset"/>. To reset the entire <see cref="ImageUrlsEx"/> object, 
		/// call <see cref="ImageUrlsEx.Reset"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FixedHeaderOnImage")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SimpleImage FixedHeaderOnImage
		{
			get
			{
				SimpleImage image = imageObjects["FixedHeaderOn"] as SimpleImage;

				if ( image == null )
				{
					image = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true);
					image.Url = image.DefaultUrl = null;
					Initialize(image, "LD_ImageUrls_P_FixedHeaderOn_AltText", this.grid);
					imageObjects["FixedHeaderOn"] = image;
				}
				return image;
			}
		}
		internal string FixedHeaderOnImageResolved
		{
			get
			{
				return LocalImgPath(FixedHeaderOnImage.Url, IMG_fixedHeaderOnImage);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFixedHeaderOnImage()
		{
			SimpleImage image = imageObjects["FixedHeaderOn"] as SimpleImage;
			return ( image != null && image.ShouldSerialize() );
		}



		#endregion

		private void RaiseComponentChanged()
		{
			_grid.RaiseComponentChanged();
		}

		#region Public methods

		/// <summary>
		/// This method resets the ImageUrlsEx object for the corresponding object to its default values.
		/// </summary>
		public void Reset()
		{
			// Dropping the bag returns ImageDirectory to null. The bag is recreated on its next
			// read, tracking if tracking is on. Image objects are kept and each is reset
			// individually, not removed.
			_viewState = null;
			
			foreach ( string key in imageObjects.Keys )
			{
				SimpleImage image = imageObjects[key] as SimpleImage;
				if ( image != null )
					image.Reset();
			}
		}

		/// <summary>
		/// When the <see cref="GridElementAppearance"/> object, which this object is a part of, is added
		/// to a styles collection, this method returns whether properites that compose this object need to 
		/// be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual bool ShouldSerialize()
		{
			// A folder that is set, including an empty string, makes the whole object serializable
			// even when no image has been changed.
			bool retValue = ( ImageDirectory != imageDirectoryDefault );
			
			foreach ( string key in imageObjects.Keys )
			{
				SimpleImage image = imageObjects[key] as SimpleImage;
				// The loop stops at the first image that needs serializing, because one is enough
				// to make the result true.
				if ( image != null && image.ShouldSerialize() )
				{
					retValue = true;
					break;
				}
			}
		
			return retValue;
		}

		/// <summary>
		/// Returns a copy of this <see cref="ImageUrlsEx"/> object.
		/// </summary>
		/// <returns>A copy of this object</returns>
		public ImageUrlsEx Clone()
		{		
			// The clone has no grid. Alternate text set by Initialize on its images is therefore
			// deferred until a grid is assigned.
			ImageUrlsEx newAppearance					= new ImageUrlsEx();
			newAppearance.CopyFrom(this);

			return newAppearance;
		}

		/// <summary>
		/// Copies Url and AlternateText image by image, reading from the source through its
		/// accessors. This creates any missing images on both objects. Copying an object onto
		/// itself returns at once.
		/// </summary>
		public ImageUrlsEx CopyFrom(ImageUrlsEx passin)
		{
			if ( passin == this )
				return this;
		
			CollapseImage.Url = passin.CollapseImage.Url;
			CollapseImage.AlternateText = passin.CollapseImage.AlternateText;

			ExpandImage.Url = passin.ExpandImage.Url;
			ExpandImage.AlternateText = passin.ExpandImage.AlternateText;

			// A source with no folder leaves the target's folder as it is, because the setter
			// ignores null.
			ImageDirectory = passin.ImageDirectory; 

			NewRowImage.Url = passin.NewRowImage.Url;
			NewRowImage.AlternateText = passin.NewRowImage.AlternateText;

			CurrentRowImage.Url = passin.CurrentRowImage.Url;
			CurrentRowImage.AlternateText = passin.CurrentRowImage.AlternateText;

			GroupByImage.Url = passin.GroupByImage.Url;
			GroupByImage.AlternateText = passin.GroupByImage.AlternateText;

			UnGroupByImage.Url = passin.UnGroupByImage.Url;
			UnGroupByImage.AlternateText = passin.UnGroupByImage.AlternateText;

			GroupDownArrowImage.Url = passin.GroupDownArrowImage.Url;
			GroupDownArrowImage.AlternateText = passin.GroupDownArrowImage.AlternateText;

			GroupUpArrowImage.Url = passin.GroupUpArrowImage.Url;
			GroupUpArrowImage.AlternateText = passin.GroupUpArrowImage.AlternateText;

			SortAscendingImage.Url = passin.SortAscendingImage.Url;
			SortAscendingImage.AlternateText = passin.SortAscendingImage.AlternateText;

			SortDescendingImage.Url = passin.SortDescendingImage.Url;
			SortDescendingImage.AlternateText = passin.SortDescendingImage.AlternateText;

			BlankImage.Url = passin.BlankImage.Url;
			BlankImage.AlternateText = passin.BlankImage.AlternateText;

			RowLabelBlankImage.Url = passin.RowLabelBlankImage.Url;
			RowLabelBlankImage.AlternateText = passin.RowLabelBlankImage.AlternateText;

			GridCornerImage.Url = passin.GridCornerImage.Url;
			GridCornerImage.AlternateText = passin.GridCornerImage.AlternateText;

			CurrentEditRowImage.Url = passin.CurrentEditRowImage.Url;
			CurrentEditRowImage.AlternateText = passin.CurrentEditRowImage.AlternateText;

			FixedHeaderOffImage.Url = passin.FixedHeaderOffImage.Url;
			FixedHeaderOffImage.AlternateText = passin.FixedHeaderOffImage.AlternateText;

			FixedHeaderOnImage.Url = passin.FixedHeaderOnImage.Url;
			FixedHeaderOnImage.AlternateText = passin.FixedHeaderOnImage.AlternateText;

			FilterImage.Url = passin.FilterImage.Url;
			FilterImage.AlternateText = passin.FilterImage.AlternateText;

			FilterAppliedImage.Url = passin.FilterAppliedImage.Url;
			FilterAppliedImage.AlternateText = passin.FilterAppliedImage.AlternateText;

			FilterEqualsImage.Url = passin.FilterEqualsImage.Url;
			FilterEqualsImage.AlternateText = passin.FilterEqualsImage.AlternateText;

			FilterNotEqualsImage.Url = passin.FilterNotEqualsImage.Url;
			FilterNotEqualsImage.AlternateText = passin.FilterNotEqualsImage.AlternateText;

			FilterLikeImage.Url = passin.FilterLikeImage.Url;
			FilterLikeImage.AlternateText = passin.FilterLikeImage.AlternateText;

			FilterNotLikeImage.Url = passin.FilterNotLikeImage.Url;
			FilterNotLikeImage.AlternateText = passin.FilterNotLikeImage.AlternateText;

			FilterGreaterThanImage.Url = passin.FilterGreaterThanImage.Url;
			FilterGreaterThanImage.AlternateText = passin.FilterGreaterThanImage.AlternateText;

			FilterGreaterThanEqualsImage.Url = passin.FilterGreaterThanEqualsImage.Url;
			FilterGreaterThanEqualsImage.AlternateText = passin.FilterGreaterThanEqualsImage.AlternateText;

			FilterLessThanImage.Url = passin.FilterLessThanImage.Url;
			FilterLessThanImage.AlternateText = passin.FilterLessThanImage.AlternateText;

			FilterLessThanEqualsImage.Url = passin.FilterLessThanEqualsImage.Url;
			FilterLessThanEqualsImage.AlternateText = passin.FilterLessThanEqualsImage.AlternateText;

			FilterContainsImage.Url = passin.FilterContainsImage.Url;
			FilterContainsImage.AlternateText = passin.FilterContainsImage.AlternateText;

			FilterDoesNotContainImage.Url = passin.FilterDoesNotContainImage.Url;
			FilterDoesNotContainImage.AlternateText = passin.FilterDoesNotContainImage.AlternateText;

			FilterStartsWithImage.Url = passin.FilterStartsWithImage.Url;
			FilterStartsWithImage.AlternateText = passin.FilterStartsWithImage.AlternateText;

			FilterDoesNotStartWithImage.Url = passin.FilterDoesNotStartWithImage.Url;
			FilterDoesNotStartWithImage.AlternateText = passin.FilterDoesNotStartWithImage.AlternateText;

			FilterEndsWithImage.Url = passin.FilterEndsWithImage.Url;
			FilterEndsWithImage.AlternateText = passin.FilterEndsWithImage.AlternateText;

			FilterDoesNotEndWithImage.Url = passin.FilterDoesNotEndWithImage.Url;
			FilterDoesNotEndWithImage.AlternateText = passin.FilterDoesNotEndWithImage.AlternateText;

			return this;
		}
		#endregion

		#region Interface Implementation

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if ( _viewState == null)
				{
					// The bag is created with case-sensitive keys. It starts tracking straight
					// away if this object is already tracking, so values set afterwards are saved.
					_viewState = new StateBag(false);
					if ( _isTrackingViewState )
						((IStateManager)_viewState).TrackViewState();
				}
				return _viewState;
			}
		}

		/// <summary>
		/// Expects the layout written by SaveViewState: slot 0 holds the bag state, followed by key
		/// and image-state pairs. Null or empty state changes nothing.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			object[] state = savedState as object[];
			if ( state != null && state.Length > 0 )
			{
				if (state[0] != null )
					((IStateManager)ViewState).LoadViewState( state[0] );

				// The loop steps by two, so an odd number of trailing slots is never read past.
				// Pairs with a missing key or a missing state are skipped.
				for ( int i = 1, count = state.Length; i < count; i += 2 )
				{
					string key = state[i] as string;
					if ( key != null && state[i+1] != null )
					{
						// Loaded images replace any existing image under the same key. They are
						// not passed through Initialize, so their alternate text comes only from
						// the saved state.
						SimpleImage newImage = new SimpleImage( null, ((IStateManager)this).IsTrackingViewState, true );
						((IStateManager)newImage).LoadViewState( state[i+1] );
						
						if ( imageObjects.ContainsKey( key ) )
							imageObjects[key] = newImage;
						else
							imageObjects.Add( key, newImage );
					}
				}
			}
		}

		object IStateManager.SaveViewState( )
		{
			int index = 1;
			// One slot for the bag plus two per created image. For example, 3 images give 1 + 3 ×
			// 2 = 7 slots.
			int count = 1 + imageObjects.Count * 2;

			object[] retValue = new object[count];
			
			// Slot 0 stays null when the bag was never created. LoadViewState skips a null slot 0.
			if ( _viewState != null )
				retValue[0] = ((IStateManager)_viewState).SaveViewState();
			

			foreach ( string key in imageObjects.Keys )
			{
				retValue[index] = key;
				// Every entry in imageObjects is cast to IStateManager, so the table must only
				// ever hold SimpleImage objects.
				retValue[index+1] = ((IStateManager)imageObjects[key]).SaveViewState();
				index += 2;
			}

			return retValue;
		}

		/// <summary>
		/// Starts tracking on the bag and on every image already created. Images created later pick
		/// up tracking through Initialize or their constructor.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			_isTrackingViewState = true;
			if ( _viewState != null )
				((IStateManager)_viewState).TrackViewState();

			foreach ( string key in imageObjects.Keys )
			{
				((IStateManager)imageObjects[key]).TrackViewState();
			}
		}


		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return _isTrackingViewState;
			}
		}

		#endregion
#pragma warning restore 1591

        /// <summary>
        /// Marks every created image dirty so its full state is saved. Images not yet created are
        /// unaffected.
        /// </summary>
        internal void SetDirty()
        {
            foreach (string key in this.imageObjects.Keys)
            {
                SimpleImage image = this.imageObjects[key] as SimpleImage;
                if (image != null)
                {
                    image.SetDirty();
                }
            }
        }

        /// <summary>
        /// Holds an image and its resource key until the grid can supply localized text.
        /// </summary>
        private class RequestForInit
        {
            public SimpleImage Image;

            public string ResourceKey;

            public RequestForInit(SimpleImage itsImage, string itsResourceKey)
            {
                this.Image = itsImage;
                this.ResourceKey = itsResourceKey;
            }
        }
        
        /// <summary>
        /// Cache for storing resolved URLs for this ImageUrlsEx object.
        /// </summary>
        private class ResolvedImageCache
        {
            private Hashtable resolvedImages = new Hashtable();

            public ResolvedImageCache()
            {
            }

            /// <summary>
            /// Checks to see if the specified image (or default image is image is null)
            /// have already been resolved and are in the cache.
            /// </summary>
            public bool Contains(string image, string defaultImage)
            {
                // An empty Url is looked up under the default file name, matching
                // GetUnresolvedName.
                if (image != null && image.Length > 0)
                {
                    return this.resolvedImages.Contains(image);
                }

                return this.resolvedImages.Contains(defaultImage);
            }

            /// <summary>
            /// Returns resolved image url from cache for specified image/defaultImage
            /// </summary>
            public string GetImage(string image, string defaultImage)
            {
                if (image != null && image.Length > 0)
                {
                    return (string)this.resolvedImages[image];
                }

                return (string)this.resolvedImages[defaultImage];
            }

            /// <summary>
            /// Gets the unresolved url for the currently specified image. If image is null or empty string, the
            /// default image is returned.
            /// </summary>
            public string GetUnresolvedName(string image, string defaultImage)
            {
                // The same rule as Contains and GetImage. All three must stay in step, or lookups
                // will miss stored entries.
                if (image != null && image.Length > 0)
                {
                    return image;
                }

                return defaultImage;
            }

            /// <summary>
            /// Stores the resolved url in cache using the unresolved key and returns the
            /// resolved image.
            /// </summary>
            public string AddImage(string unresolvedName, string resolvedImage)
            {
                // An existing entry is overwritten rather than added again, because Hashtable.Add
                // throws on a duplicate key.
                if (this.resolvedImages.Contains(unresolvedName))
                {
                    this.resolvedImages[unresolvedName] = resolvedImage;
                }
                else
                {
                    this.resolvedImages.Add(unresolvedName, resolvedImage);
                }

                return resolvedImage;
            }
        }

    }
}
