using System.ComponentModel;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Encapsulates the various Client Side Events supported by <see cref="ImageViewerClientEvents"/>
	/// </summary>
	/// <remarks>
	/// 	<para class="body">Every mouse or selection related client event will have two arguments that are 
	/// autmatically passed to your function. The first parameter is the image item object and the second parameter the dom event or item... </para>
	/// The image item object will have the following properties:
	///
	/// <ul>
	/// 	<li>
	/// 		<code>
	/// 			<b>src</b>
	/// 		</code>
	/// 	: src for the image.</li>
	/// 	<li>
	/// 		<code>
	/// 			<b>alt</b>
	/// 		</code>
	/// 	: The item's alt text.</li>
	/// 	<li>
	/// 		<code>
	/// 			<b>text</b>
	/// 		</code>
	/// 	: The item's text.</li>
	/// 	<li>
	/// 		<code>
	/// 			<b>tooltip</b>
	/// 		</code>
	/// 	: the image items tooltip attribute.</li>
	/// </ul>
	/// 
	/// <p class="note">The item passed to your event will be the image item in the collection.
	/// That means any changes you make to it will be reflected.</p>
	/// 
	/// <p class="body">The dom event object noted above is defined based on the type of event being raised</p>
	/// 
	/// <ul>
	/// 	<li>
	/// 		<code>
	/// 			<b>ItemMouseOver</b>
	/// 		</code>
	/// 	: A JavaScript object as the arguments the <code>type</code> property of will be <i>mouseover</i>.</li>
	/// 	<li>
	/// 		<code>
	/// 			<b>ItemMouseOut</b>
	/// 		</code>
	/// 	: A JavaScript object as the arguments the <code>type</code> property of will be <i>mouseout</i>.</li>
	/// 	<li>
	/// 		<code>
	/// 			<b>ItemClick</b>
	/// 		</code>
	/// 	: A JavaScript object as the arguments the <code>type</code> property of will be <i>click</i>.</li>
	/// 	<li>
	/// 		<code>
	/// 			<b>ItemSelected</b>
	/// 		</code>
	/// 	: A JavaScript Event object raised by the JavaScript select control.</li>
	/// </ul>
	/// </remarks>
	public class ImageViewerClientEvents : ClientEventsBase
	{
		#region Members

		/// <summary>
		/// The order of these names must match the IDs below: AddNames registers them in this
		/// order, and each name's position lines up with its ID constant, so reordering or
		/// inserting a name shifts every event onto the wrong handler property.
		/// </summary>
		private static string[] _namesLocal = new string[] { "ImageMouseOver", "ImageMouseOut", "ImageClick", "NextButtonClicked", "PrevButtonClicked", "ImageSelected", "ImageItemAdded", "ImageItemRemoved", "ImageItemInserted" };

		/// <summary>
		/// IDs start at 1 rather than 0; each one is the slot passed to GetProperty and SetProperty
		/// and also the index that PostBackAction compares against, so all of these uses must
		/// agree.
		/// </summary>
		private const int ImageMouseOverID = 1;
		private const int ImageMouseOutID = 2;
		private const int ImageClickID = 3;
		private const int NextButtonClickedID = 4;
		private const int PrevButtonClickedID = 5;
		private const int ImageSelectedId = 6;
		private const int ImageItemAddedID = 7;
		private const int ImageItemRemovedID = 8;
		private const int ImageItemInsertedID = 9;
		// the number of client events declared by this class
		private const int NumberOfPropertiesLocal = 9;
        /// <summary>
        /// This is one more than the nine local events, so it leaves room beyond the IDs declared
        /// here; a derived class adding events would start numbering from it.
        /// </summary>
        protected const int NumberOfProperties = 10;

		#endregion Members

		#region Constructor

        /// <summary>
		/// Protected constructor
		/// </summary>
		protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState) : base( owner, trackViewState )
		{
			// This appends this class's event names to whatever names the base class already
			// registered, which is why the IDs above are not zero based.
			this.AddNames( _namesLocal );
		}

		#endregion Constructor

		#region Public Events

		/// <summary>
		/// Event. Raised when the mouse is over an item image.
		/// </summary>
		[ LocalizedDescription("LD_CV_ImageMouseOver")]
		[ System.ComponentModel.DefaultValue( "" ), System.ComponentModel.NotifyParentProperty( true ) ]
		public string ImageMouseOver
		{
			// An unset handler reads back as the declared default of an empty string, so the
			// property is not persisted in markup.
			get
			{
				return this.GetProperty( ImageMouseOverID );
			}

			set
			{
				this.SetProperty( ImageMouseOverID, value );
			}
		}

		/// <summary>
		/// Event. Raised when the mouse leaves an item image.
		/// </summary>
		[ LocalizedDescription("LD_CV_ImageMouseOut")]
		[ System.ComponentModel.DefaultValue( "" ), System.ComponentModel.NotifyParentProperty( true ) ]
		public string ImageMouseOut
		{
			get
			{
				return this.GetProperty( ImageMouseOutID );
			}

			set
			{
				this.SetProperty( ImageMouseOutID, value );
			}
		}

		/// <summary>
		/// Event. Raised when the mouse clicks an image.
		/// </summary>
		/// <remarks>
		///<p>Note that this event will not fire repeatedly if the mouse is held down
		///over an image. The event only fires when the mouse button is released over
		///the element that received the original mouse down event.
		/// </p>
		/// </remarks>
		[ LocalizedDescription("LD_CV_ImageClick")]
		[ System.ComponentModel.DefaultValue( "" ), System.ComponentModel.NotifyParentProperty( true ) ]
		public string ImageClick
		{
			// The value is the name of a client script function, not C# code; it is sent to the
			// browser unchanged.
			get
			{
				return this.GetProperty( ImageClickID );
			}

			set
			{
				this.SetProperty( ImageClickID, value );
			}
		}

		/// <summary>
		/// Event. Raised when the next button is clicked.
		/// </summary>
		[ LocalizedDescription("LD_CV_NextButtonClicked")]
		[ System.ComponentModel.DefaultValue( "" ), System.ComponentModel.NotifyParentProperty( true ) ]
		public string NextButtonClicked
		{
			get
			{
				return this.GetProperty( NextButtonClickedID );
			}

			set
			{
				this.SetProperty( NextButtonClickedID, value );
			}
		}

		/// <summary>
		/// Event. Raised when the previous button is clicked.
		/// </summary>
		[ LocalizedDescription("LD_CV_PrevButtonClicked")]
		[ System.ComponentModel.DefaultValue( "" ), System.ComponentModel.NotifyParentProperty( true ) ]
		public string PrevButtonClicked
		{
			get
			{
				return this.GetProperty( PrevButtonClickedID );
			}

			set
			{
				this.SetProperty( PrevButtonClickedID, value );
			}
		}

		/// <summary>
		/// Event. Raised when an item is selected.
		/// </summary>
		[ LocalizedDescription("LD_CV_ImageSelected")]
		[ System.ComponentModel.DefaultValue( "" ), System.ComponentModel.NotifyParentProperty( true ) ]
		public string ImageSelected
		{
			get
			{
				// This slot is the one PostBackAction checks, so a handler set here may be
				// followed by a postback.
				return this.GetProperty( ImageSelectedId );
			}

			set
			{
				this.SetProperty( ImageSelectedId, value );
			}
		}

		/// <summary>
		/// Client-side event handler that is called after an item is added to the item collection.
		/// </summary>
		[LocalizedDescription("LD_CV_ImageItemAdded")]
		[DefaultValue(""), NotifyParentProperty(true)]
		public string ImageItemAdded
		{
			get
			{
				return this.GetProperty(ImageItemAddedID);
			}

			set
			{
				this.SetProperty(ImageItemAddedID, value);
			}
		}

		/// <summary>
		/// Client-side event handler that is called after an item is removed from the item collection.
		/// </summary>
		[LocalizedDescription("LD_CV_ImageItemRemoved")]
		[DefaultValue(""), NotifyParentProperty(true)]
		public string ImageItemRemoved
		{
			get
			{
				return this.GetProperty(ImageItemRemovedID);
			}

			set
			{
				this.SetProperty(ImageItemRemovedID, value);
			}
		}

		/// <summary>
		/// Client-side event handler that is called after an item is inserted into the item collection.
		/// </summary>
		[LocalizedDescription("LD_CV_ImageItemInserted")]
		[DefaultValue(""), NotifyParentProperty(true)]
		public string ImageItemInserted
		{
			get
			{
				return this.GetProperty(ImageItemInsertedID);
			}

			set
			{
				this.SetProperty(ImageItemInsertedID, value);
			}
		}

		#endregion Public Events

		#region Base class overrides
		/// <summary>
		/// Returns the <see cref="AutoPostBackFlag">AutoPostBack action</see> for the client event at the specified index.  The client event's index is ordered based on the 
		/// order that the event names are returned by the ClientEventsBase.Names property.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of a client event name.</param>
		/// <returns>An AutoPostBackFlag enumeration member.</returns>
		/// <seealso cref="ClientEventsBase.Names"/>
		/// <seealso cref="AutoPostBackFlag"/>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// A selection posts back only when the owning viewer reports a server-side selection
			// handler; every other event, and a selection with no such handler, falls through to
			// the base class decision. The cast assumes the owner is always a WebImageViewer,
			// which the constructor guarantees.
			if (indexOfClientEventName == ImageViewerClientEvents.ImageSelectedId &&
				((WebImageViewer)this.Owner).HasSelectedIndexChanged)
			{
				return AutoPostBackFlag.On;
			}

			return base.PostBackAction( indexOfClientEventName );
		}
		#endregion Base class overrides
	}//end of ImageViewerClientEvents
}
