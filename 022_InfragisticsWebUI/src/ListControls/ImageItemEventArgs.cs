#region Using directives
using System;
#endregion //Using directives

namespace Infragistics.Web.UI.ListControls
{
    #region ImageItemEventArgs

	/// <summary>
	/// Event arguments that carry the <see cref="ImageItem"/> involved in an event.
	/// </summary>
	public class ImageItemEventArgs : EventArgs
	{
		#region Member Variables

		/// <summary>
		/// Set once in the constructor and never changed afterwards. It may be null if null was
		/// passed in.
		/// </summary>
		private ImageItem _item;

		#endregion //Member Variables

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageItemEventArgs"/> class for the specified item.
		/// </summary>
		/// <param name="item">The item involved in the event.</param>
		public ImageItemEventArgs(ImageItem item)
		{
			this._item = item;
		}
		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Returns the item involved in the event.
		/// </summary>
		public ImageItem Item
		{
			get { return this._item; }
		}

		#endregion //Properties
	}

	#endregion // ImageItemEventArgs
}
