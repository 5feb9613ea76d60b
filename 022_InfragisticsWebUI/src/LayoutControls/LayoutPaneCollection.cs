using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A collection of <see cref="LayoutPane"/> objects.
	/// </summary>
	public class LayoutPaneCollection : ObjectCollection
	{
		/// <summary>
		/// Gets the <see cref="LayoutControl"/> instance that owns the <see cref="LayoutPaneCollection"/>.
		/// </summary>
		protected internal virtual LayoutControl LayoutControl
		{
			get { return ControlMain as LayoutControl; }
		}
		/// <summary>
		/// Overrides the base implementation to create an instance of the appropriate derived ICollectionObject instance.
		/// </summary>
		/// <param name="objectType">An indication of the type of sub-object that should be created.</param>
		/// <returns>A new ICollectionObject instance of the specified type.</returns>
		protected internal override ICollectionObject CreateCollectionObject(String objectType)
		{
			// The objectType argument is ignored; every created object is a LayoutPane.
			return CreateLayoutPane();
		}
        /// <summary>
        /// Creates a new empty <see cref="LayoutPane"/> object.
        /// </summary>
		protected internal LayoutPane CreateLayoutPane()
		{
			// Pane creation is delegated to the owning LayoutControl, so this requires the
			// collection to be owned by one; otherwise LayoutControl is null.
			return LayoutControl.CreateLayoutPane();
		}
        /// <summary>
        /// Removes a specific <see cref="LayoutPane"/> object.
        /// </summary>
        /// <param name="item">The <see cref="LayoutPane"/> object to remove.</param>
        public void Remove( LayoutPane item )
        {
            // IndexOf gives -1 for an item that is not in the collection, so RemoveAt receives -1.
            this.RemoveAt( this.IndexOf( item ) );
        }

        /// <summary>
        /// Returns the object the collection at the specified index.
        /// </summary>
        public new LayoutPane this[ int index ]
        {
            get { return (LayoutPane)this.List[ index ]; }
            set { this.List[ index ] = value; }
        }

	}
}
