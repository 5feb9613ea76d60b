// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemAccessibleObjects that they use and the part's own
// files do not hold, and the types declared with it.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The accessible objects of one gallery item: one for each place the item is shown (gallery
	/// instance, group and area), kept so that clients get the same object each time.
	/// </summary>
	internal class GalleryToolItemAccessibleObjects
	{
		private GalleryToolItem item;
		private Hashtable accessibleObjects = new Hashtable();

		internal GalleryToolItemAccessibleObjects( GalleryToolItem item )
		{
			this.item = item;
		}

		/// <summary>
		/// The accessible object of the item where it is shown in the gallery instance's group and area.
		/// </summary>
		public AccessibleObject GetAccessibleObject( object galleryInstance, GalleryToolItemGroup group, GalleryArea itemLocation )
		{
			Tuple<object, GalleryToolItemGroup, GalleryArea> key = Tuple.Create( galleryInstance, group, itemLocation );

			AccessibleObject accessibleObject = (AccessibleObject)this.accessibleObjects[ key ];

			if ( accessibleObject == null )
			{
				accessibleObject = new ItemAccessibleObject( this.item, galleryInstance as PopupGalleryTool, group, itemLocation );
				this.accessibleObjects[ key ] = accessibleObject;
			}

			return accessibleObject;
		}

		/// <summary>
		/// A gallery item as a list item, named by the item and placed on its element.
		/// </summary>
		private class ItemAccessibleObject : AccessibleObject
		{
			private GalleryToolItem item;
			private PopupGalleryTool galleryInstance;
			private GalleryToolItemGroup group;
			private GalleryArea itemLocation;

			internal ItemAccessibleObject( GalleryToolItem item, PopupGalleryTool galleryInstance, GalleryToolItemGroup group, GalleryArea itemLocation )
			{
				this.item = item;
				this.galleryInstance = galleryInstance;
				this.group = group;
				this.itemLocation = itemLocation;
			}

			public override string Name
			{
				get { return this.item.AccessibleNameResolved; }
				set { }
			}

			public override AccessibleRole Role
			{
				get { return AccessibleRole.ListItem; }
			}

			public override Rectangle Bounds
			{
				get
				{
					UIElement element = this.item.GetUIElement( this.galleryInstance, this.group, this.itemLocation );

					if ( element == null || element.Control == null )
						return Rectangle.Empty;

					return element.Control.RectangleToScreen( element.Rect );
				}
			}
		}
	}
}
