using System;
using System.Drawing.Design;
using System.Web;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

namespace Infragistics.WebUI.UltraWebGrid 
{
	/// <summary>
	/// Encapsulates images and their relative paths to associate with an <see cref="UltraGridRow"/> object or columnheader in order to show the user that special functionality has been associated with the object.
	/// </summary>	
	public class ImageUrls : IStateManager 
	{
		#region Member Variables

		/// <summary>
		/// The directory default is null while the image defaults are empty strings. A designer
		/// compares against these values to decide what to persist.
		/// </summary>
		internal const string imageDirectoryDefault				= null;
		/// <summary>
		/// Built-in file names, passed to LocalImgPath as the fallback for each Resolved property.
		/// The public properties return only what the user set.
		/// </summary>
		internal const string	IMG_blankImage					= "ig_tblBlank.gif";
		internal const string	IMG_fixedHeaderOffImage			= "ig_tblFixedOff.gif";
		internal const string	IMG_fixedHeaderOnImage			= "ig_tblFixedOn.gif";
		internal const string	IMG_groupByImage				= "ig_tblGroupBy.gif";
		internal const string	IMG_collapseImage				= "ig_tblMinus.gif";
		internal const string	IMG_newRowImage					= "ig_tblNewrow.gif";
		internal const string	IMG_groupDownArrow				= "ig_tblPimgDn.gif";
		internal const string	IMG_groupUpArrow				= "ig_tblPimgUp.gif";
		internal const string	IMG_expandImage					= "ig_tblPlus.gif";
		internal const string	IMG_sortAscending				= "ig_tblSortAsc.gif";
		internal const string	IMG_sortDescending				= "ig_tblSortDesc.gif";
		internal const string	IMG_currentRowImage				= "ig_tblTri.gif";
		internal const string	IMG_currentEditRowImage			= "ig_tblTriEdit.gif";
		internal const string	IMG_unGroupByImage				= "ig_tblUnGroupBy.gif";
		internal const string	IMG_filterImage					= "ig_tblFilter.gif";
		internal const string	IMG_filterAppliedImage			= "ig_tblFilterApplied.gif";
		internal const string	IMG_filterEqualsImage			= "ig_tblFilterEquals.gif";

		/// <summary>
		/// Defaults used by the DefaultValue attributes below. A property whose value equals its
		/// default is not persisted by the designer.
		/// </summary>
		internal const string blankImageDefault					= "";
		internal const string fixedHeaderOffImageDefault		= "";
		internal const string fixedHeaderOnImageDefault			= "";
		internal const string groupByImageDefault				= "";
		internal const string collapseImageDefault				= "";
		internal const string newRowImageDefault				= "";
		internal const string groupDownArrowDefault				= "";
		internal const string groupUpArrowDefault				= "";
		internal const string expandImageDefault				= "";
		internal const string sortAscendingDefault				= "";
		internal const string sortDescendingDefault				= "";
		internal const string currentRowImageDefault			= "";
		internal const string currentEditRowImageDefault		= "";
		internal const string unGroupByImageDefault				= "";
		/// <summary>
		/// A dotted name prefix, separate from the file names above.
		/// </summary>
		internal const string IMG_Path							= @"Infragistics.WebUI.UltraWebGrid.img.";
		internal const string filterAppliedImageDefault			= "";
		internal const string filterImageDefault				= "";
		internal const string filterEqualsImageDefault			= "";
		
		/// <summary>
		/// Holds all state. Every public property here reads and writes through it, and the grid
		/// reference is kept on it too.
		/// </summary>
		internal ImageUrlsEx innerImpl;
		#endregion //Member Variables

		/* <Internal_AssociatedGridReference>
		 * Reference to the UltraWebGrid object that this property belongs to
		 * </Internal_AssociatedGridReference> */
		internal UltraWebGrid grid {get{return this.innerImpl.grid;}set{this.innerImpl.grid = value;}}
		
		#region Constructors

		/// <summary>
		/// Initializes a instance of the <see cref="ImageUrls"/> class.
		/// </summary>
		public ImageUrls () 
		{
			// Every instance owns a separate inner object, created before any property can be
			// used.
			this.innerImpl = new ImageUrlsEx();
		}

		#endregion //Constructors

		#region Private Variables	
		private bool _isTrackingViewState = false;
		private System.Web.UI.StateBag _viewState;
		#endregion //Private Variables

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString()
		{
			// Returns an empty string whatever the settings hold, so this cannot be used to tell
			// two instances apart or to log their values.
			return "";
		}

		#region Images
		/// <summary>
		/// Returns the URL string that represents the folder location where images will load from.
		/// </summary>
		[	UrlProperty,
		LocalizedDescription("LD_ImageUrls_P_ImageDirectory"),
		NotifyParentProperty(true),
		DefaultValue(ImageUrls.imageDirectoryDefault),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string ImageDirectory 
		{
			// Not reset to a default here. A null value is the designer default and is returned as
			// it is.
			get { return this.innerImpl.ImageDirectory;}
			set { this.innerImpl.ImageDirectory = value;}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that row or column contents are currently collapsed..
		/// </summary>
		[	UrlProperty,
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		,NotifyParentProperty(true),LocalizedDescription("LD_ImageUrls_P_CollapseImage"), DefaultValue(ImageUrls.collapseImageDefault) ]
		public string CollapseImage		
		{ 
			get 
			{
				// Returns the raw stored URL, with no fallback applied. Use CollapseImageResolved
				// when rendering.
				return this.innerImpl.CollapseImage.Url;
			}
			set 
			{
				this.innerImpl.CollapseImage.Url = value;
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates that a filter has been applied to a column via drop-down filter UI.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterAppliedImage"), NotifyParentProperty(true),UrlProperty, DefaultValue(ImageUrls.filterAppliedImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string FilterAppliedImage 
		{
			get{return this.innerImpl.FilterAppliedImage.Url;}
			set{this.innerImpl.FilterAppliedImage.Url = value;}
		}
		/// <summary>
		/// Resolved properties are read-only. They pair a public URL with its built-in file name at
		/// each read, so a change to the public value shows up at once.
		/// </summary>
		internal string FilterAppliedImageResolved
		{
			get 
			{
				// Falls back to the built-in applied-filter file name.
				return this.LocalImgPath(this.FilterAppliedImage, IMG_filterAppliedImage);
			}
		}
		/// <summary>
		/// Returns the URL string that represents the drop-down filter UI button that is included for each column when <see cref="ColumnFiltersDefaultValue.FilterUI"/> has been set to <see cref="ColumnFilterUIType.SeparateUI"/>.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterImage"), NotifyParentProperty(true),UrlProperty, DefaultValue(ImageUrls.filterImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string FilterImage 
		{
			get{return this.innerImpl.FilterImage.Url;}
			set{this.innerImpl.FilterImage.Url = value;}
		}
		internal string FilterImageResolved
		{
			get 
			{
				// Falls back to the built-in filter button file name.
				return this.LocalImgPath(this.FilterImage, IMG_filterImage);
			}
		}

		/// <summary>
		/// Used by every Resolved property. It takes the user's value and the built-in file name to
		/// use in its place, and the choice between them is made in the inner object.
		/// </summary>
		internal string LocalImgPath(string img, string defImg)
		{
			return this.innerImpl.LocalImgPath(img, defImg);
		}
		internal string CollapseImageResolved 
		{
			get 
			{
				return this.LocalImgPath(this.CollapseImage, IMG_collapseImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that row or column contents are currently expanded.
		/// </summary>
		[UrlProperty,DefaultValue(ImageUrls.expandImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		,NotifyParentProperty(true),LocalizedDescription("LD_ImageUrls_P_ExpandImage")]
		public string ExpandImage 
		{
			get 
			{
				return this.innerImpl.ExpandImage.Url;
			}
			set 
			{
				this.innerImpl.ExpandImage.Url = value;
			}
		}
		internal string ExpandImageResolved 
		{
			get 
			{
				// Same pattern as the other Resolved properties, with the expand file as the
				// fallback.
				return this.LocalImgPath(this.ExpandImage,IMG_expandImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that the row is the currently active one.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_CurrentRowImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.currentRowImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string CurrentRowImage 
		{
			get 
			{
				return this.innerImpl.CurrentRowImage.Url;
			}
			set 
			{
				this.innerImpl.CurrentRowImage.Url = value;
			}
		}
		internal string CurrentRowImageResolved 
		{
			get 
			{
				// The fallback differs from the edit-mode image, so the active row and the editing
				// row stay apart unless both are set to the same URL.
				return this.LocalImgPath( this.CurrentRowImage, IMG_currentRowImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that the row is the currently active one and it is also in edit mode.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_CurrentEditRowImage"), NotifyParentProperty(true), DefaultValue(ImageUrls.currentEditRowImageDefault) 	,UrlProperty 
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string CurrentEditRowImage 
		{
			get 
			{
				return this.innerImpl.CurrentEditRowImage.Url;
			}
			set 
			{
				this.innerImpl.CurrentEditRowImage.Url = value;
			}
		}
		
		internal string CurrentEditRowImageResolved 
		{
			get 
			{
				// Used while the active row is in edit mode. It falls back to its own file name.
				return this.LocalImgPath(this.CurrentEditRowImage , IMG_currentEditRowImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that the row or table is new and has yet to be saved.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_NewRowImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.newRowImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string NewRowImage 
		{
			get 
			{
				return this.innerImpl.NewRowImage.Url;
			}
			set 
			{
				this.innerImpl.NewRowImage.Url = value;
			}
		}
		internal string NewRowImageResolved
		{
			get 
			{
				return this.LocalImgPath (this.NewRowImage, IMG_newRowImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents an image to indicate to users that a column can be grouped by
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GroupByImage"), NotifyParentProperty(true),UrlProperty, DefaultValue(ImageUrls.groupByImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string GroupByImage 
		{
			get 
			{
				return this.innerImpl.GroupByImage.Url;
			}
			set 
			{
				this.innerImpl.GroupByImage.Url = value;
			}
		}
		internal string GroupByImageResolved 
		{
			get 
			{
				return this.LocalImgPath(this.GroupByImage, IMG_groupByImage);
			}

		}

		/// <summary>
		/// Returns the URL string that represents an image that indicates to users that a column can no longer be grouped by.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_UnGroupByImage"), NotifyParentProperty(true),UrlProperty, DefaultValue(ImageUrls.unGroupByImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string UnGroupByImage 
		{
			get 
			{
				return this.innerImpl.UnGroupByImage.Url;
			}
			set 
			{
				this.innerImpl.UnGroupByImage.Url = value;
			}
		}
		internal string UnGroupByImageResolved
		{
			get 
			{
				// This is paired with GroupByImage. Each has its own fallback, so setting one
				// leaves the other on its default.
				return this.LocalImgPath(this.UnGroupByImage, IMG_unGroupByImage);
			}
		}
		
		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that a group within a grid has all of its child rows displayed in the grid.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GroupDownArrow"), NotifyParentProperty(true),UrlProperty, DefaultValue(ImageUrls.groupDownArrowDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string GroupDownArrow 
		{
			get 
			{
				return this.innerImpl.GroupDownArrowImage.Url;
			}
			set 
			{
				this.innerImpl.GroupDownArrowImage.Url = value;
			}
		}
		/// <summary>
		/// The getter reads GroupDownArrowImage on the inner object, which is named differently
		/// from this property.
		/// </summary>
		internal string GroupDownArrowResolved 
		{
			get 
			{
				return this.LocalImgPath (this.GroupDownArrow, IMG_groupDownArrow);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that a group within a grid contains rows that are hidden.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GroupUpArrow"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.groupUpArrowDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string GroupUpArrow 
		{
			get 
			{
				return this.innerImpl.GroupUpArrowImage.Url;
			}
			set 
			{
				this.innerImpl.GroupUpArrowImage.Url = value;
			}
		}
		internal string GroupUpArrowResolved 
		{
			get 
			{
				// This is paired with GroupDownArrowResolved, and each falls back to its own file.
				return this.LocalImgPath(this.GroupUpArrow, IMG_groupUpArrow);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that a column header is capable of equal filtering.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FilterEqualsImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.filterEqualsImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string FilterEquals 
		{
			// The public name is FilterEquals, but the getter reads FilterEqualsImage on the inner
			// object.
			get 
			{
				return this.innerImpl.FilterEqualsImage.Url;
			}
			set 
			{
				this.innerImpl.FilterEqualsImage.Url = value;
			}
		}
		internal string FilterEqualsResolved 
		{
			get 
			{
				return this.LocalImgPath(this.FilterEquals, IMG_filterEqualsImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image to indicate to users that a column header is capable of sorting in ascending order or to indicate that it is currently sorted on in ascending order.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_SortAscending"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.sortAscendingDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string SortAscending 
		{
			get 
			{
				return this.innerImpl.SortAscendingImage.Url;
			}
			set 
			{
				this.innerImpl.SortAscendingImage.Url = value;
			}
		}
		internal string SortAscendingResolved 
		{
			get 
			{
				// The ascending and descending images resolve on their own. Setting only one
				// leaves the other on its built-in file.
				return this.LocalImgPath(this.SortAscending, IMG_sortAscending);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image to indicate to users that a column header is capable of sorting in descending order or to indicate that it is currently sorted on in descending order.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_SortDescending"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.sortDescendingDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string SortDescending 
		{
			get 
			{
				return this.innerImpl.SortDescendingImage.Url;
			}
			set 
			{
				this.innerImpl.SortDescendingImage.Url = value;
			}
		}
		internal string SortDescendingResolved 
		{
			get 
			{
				return this.LocalImgPath(this.SortDescending, IMG_sortDescending);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image to be used as a place-holder.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_BlankImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.blankImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string BlankImage 
		{
			get 
			{
				return this.innerImpl.BlankImage.Url;
			}
			set 
			{
				this.innerImpl.BlankImage.Url = value;
			}
		}
		internal string BlankImageResolved 
		{
			get 
			{
				return this.LocalImgPath(this.BlankImage, IMG_blankImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the placeholder image used in the row labels to control indents. This image is also used when the row is the currently active one.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_RowLabelBlankImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.blankImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string RowLabelBlankImage 
		{
			get 
			{
				return this.innerImpl.RowLabelBlankImage.Url;
			}
			set 
			{
				this.innerImpl.RowLabelBlankImage.Url = value;
			}
		}
		/// <summary>
		/// Shares the general blank file name as its fallback, so it looks the same as BlankImage
		/// unless set on its own.
		/// </summary>
		internal string RowLabelBlankImageResolved 
		{
			get 
			{
				// The fallback is the shared blank file, not a row-label image of its own.
				return this.LocalImgPath(this.RowLabelBlankImage, IMG_blankImage);
			}
		}
		
		/// <summary>
		/// Returns the URL string that represents the image used in the upper-left corner of the UltraWebGrid.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GridCornerImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.blankImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string GridCornerImage 
		{
			get 
			{
				return this.innerImpl.GridCornerImage.Url;
			}
			set 
			{
				this.innerImpl.GridCornerImage.Url = value;
			}
		}
		/// <summary>
		/// Also falls back to the blank file name, like BlankImage and RowLabelBlankImage.
		/// </summary>
		internal string GridCornerImageResolved 
		{
			get 
			{
				return this.LocalImgPath(this.GridCornerImage, IMG_blankImage);
			}
		}
		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that the column header is fixed when the grid is scrolled.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FixedHeaderOffImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.fixedHeaderOffImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string FixedHeaderOffImage 
		{
			get 
			{
				return this.innerImpl.FixedHeaderOffImage.Url;
			}
			set 
			{
				this.innerImpl.FixedHeaderOffImage.Url = value;
			}
		}
		internal string FixedHeaderOffImageResolved 
		{
			get 
			{
				// The off and on fixed-header images fall back to separate files.
				return this.LocalImgPath(this.FixedHeaderOffImage, IMG_fixedHeaderOffImage);
			}
		}

		/// <summary>
		/// Returns the URL string that represents the image that indicates to users that the column header is not fixed when the grid is scrolled.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_FixedHeaderOnImage"), NotifyParentProperty(true), UrlProperty, DefaultValue(ImageUrls.fixedHeaderOnImageDefault)
		,Editor("Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor) )
		]
		public string FixedHeaderOnImage 
		{
			get 
			{
				return this.innerImpl.FixedHeaderOnImage.Url;
			}
			set 
			{
				this.innerImpl.FixedHeaderOnImage.Url = value;
			}
		}
		internal string FixedHeaderOnImageResolved 
		{
			get 
			{
				return this.LocalImgPath(this.FixedHeaderOnImage, IMG_fixedHeaderOnImage);
			}
		}
		#endregion //Images

		#region Private Methods

		private void RaiseComponentChanged()
		{
			// Needs the grid to be assigned first. Without it, this call throws.
			this.grid.RaiseComponentChanged();
		}

		#endregion //Private Methods

		#region Public Methods

		/// <summary>
		/// Resets the ImageUrls class object to its default state.
		/// </summary>
		public void Reset() 
		{
			// Dropping the bag means the next ViewState read builds a fresh one, started in
			// tracking mode only if tracking was already on.
			this._viewState = null;
			// The settings themselves live in the inner object, so this call is what clears them.
			this.innerImpl.Reset();
		}

		/// <summary>
		/// Clones the ImageUrls class instance.
		/// </summary>
		public ImageUrls Clone()
		{
			// A new instance builds its own inner object, so the copy never aliases this one's
			// settings.
			ImageUrls r = new ImageUrls();
			r.CopyFrom (this);
			return r;
		}

		/// <summary>
		/// Copies the values from the passed in ImageUrls class instance into the target class.
		/// </summary>
		/// <param name="passin">Class to copy from.</param>
		public ImageUrls CopyFrom(ImageUrls passin)
		{
			// Copying onto itself would be a no-op, so it returns at once. The argument must not
			// be null, or the first property read throws.
			if (passin == this) return this;

			// Copies only the public URL strings and the directory. The grid reference is not
			// copied, so a copy starts with no grid until one is assigned. Strings are immutable,
			// so source and target share no state after the copy.
			this.CollapseImage = passin.CollapseImage;
			this.ExpandImage = passin.ExpandImage;
			this.ImageDirectory = passin.ImageDirectory;
			this.NewRowImage = passin.NewRowImage;
			this.CurrentRowImage = passin.CurrentRowImage;
			this.GroupByImage = passin.GroupByImage;
			this.UnGroupByImage = passin.UnGroupByImage;
			this.GroupDownArrow = passin.GroupDownArrow;
			this.GroupUpArrow = passin.GroupUpArrow;
			this.SortAscending = passin.SortAscending;
			this.SortDescending = passin.SortDescending;
			this.BlankImage = passin.BlankImage;
			this.RowLabelBlankImage = passin.RowLabelBlankImage;
			this.GridCornerImage = passin.GridCornerImage;
			this.CurrentEditRowImage = passin.CurrentEditRowImage;
			this.FixedHeaderOffImage = passin.FixedHeaderOffImage;
			this.FixedHeaderOnImage = passin.FixedHeaderOnImage;

			// The three filter images are copied as well. Any new image property must also be
			// added here, or Clone will silently drop it.
			this.FilterImage = passin.FilterImage;
			this.FilterAppliedImage = passin.FilterAppliedImage;
			this.FilterEquals = passin.FilterEquals;

			return this;
		}
		
		#endregion //Public Methods

		#region IStateManager Members

		/// <summary>
		/// Returns the state bag that holds the view state of this object, creating it on first use.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get 
			{
				if (this._viewState == null)
				{
					// The false argument makes the bag's keys case-sensitive. A bag created lazily
					// after TrackViewState has run would otherwise miss that call, so it starts
					// tracking here and records later changes as dirty.
					this._viewState = new StateBag(false);
					if (this._isTrackingViewState) 
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}
				return this._viewState;
			}
		}
		/// <summary>
		/// Reports the inner object's tracking state, not the local flag.
		/// </summary>
		bool IStateManager.IsTrackingViewState
		{
			get 
			{
				return ((IStateManager)this.innerImpl).IsTrackingViewState;
			}
		}

		/// <summary>
		/// Saved state goes straight to the inner object, so it must come from this type's
		/// SaveViewState for the same set of images.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)this.innerImpl).LoadViewState(savedState);
		}

		/// <summary>
		/// Returns the inner object's state alone. The local ViewState bag is not included.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			return ((IStateManager)this.innerImpl).SaveViewState();
		}

		/// <summary>
		/// Starts tracking on the inner object, which holds all the image settings. Calling it
		/// again only repeats both steps.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			((IStateManager)this.innerImpl).TrackViewState();
			// This is set after the inner object starts tracking, so a ViewState bag created from
			// now on begins in tracking mode.
			this._isTrackingViewState = true;
		}

		#endregion
	}
}
