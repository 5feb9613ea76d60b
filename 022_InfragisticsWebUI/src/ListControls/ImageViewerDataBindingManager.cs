using System.Collections;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Provides a way to initiate the data binding with specific members from the given data source.
	/// </summary>
	public class ImageViewerDataBindingManager : DataBindingManager
	{
		WebImageViewer _imageViewer;
		/// <summary>
		/// Creates a binding manager for the specified image viewer.
		/// </summary>
		/// <param name="control"></param>
		public ImageViewerDataBindingManager( System.Web.UI.WebControls.WebControl control) : base ( control )
		{
			_imageViewer = control as WebImageViewer;
		}

		/// <summary>
		/// Creates a collection of <see cref="ImageItem"/>.
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		protected internal override IList CreateCollection( IDataObject parent )
		{
			// Every level shares the viewer's single flat item list, so the parent is ignored and
			// hierarchical sources flatten into it.
			return _imageViewer.Items;
		}
		/// <summary>
		/// Creates an image item.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		protected internal override IDataObject CreateWebObject( IList collection )
		{
			// NOTE : call the item factory here and add the item to the collection.
			ImageItemCollection imgCollection = collection as ImageItemCollection;
			// Items are built through the viewer's factory so that any custom item creation is
			// applied, and each item is added to the collection before it is returned, so the bot
			// then fills in an item already in the list.
			CollectionUIObject collObject = _imageViewer.CallCreateItem();
			imgCollection.Add( collObject as ImageItem );
			return collObject;
		}
		/// <summary>
		/// Called when the control has bound an item.
		/// </summary>
		/// <param name="dataObject"></param>
		protected internal override void OnItemBound( IDataObject dataObject )
		{
			// The viewer's item-bound event is raised after the bot has filled in the item's
			// values, so handlers see the finished item.
			_imageViewer.CallOnItemBound( new ImageItemEventArgs( dataObject as ImageItem ) );
		}

		/// <summary>
		/// Returns the default image item binding.
		/// </summary>
		public override DataBinding GetDefaultBinding()
		{
			return _imageViewer.ImageItemBinding;
		}
	}
}
