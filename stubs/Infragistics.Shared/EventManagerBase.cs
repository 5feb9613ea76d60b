// Stand-in for the Infragistics.Shared library (outside code no registry serves): the event manager
// base class, written from its callers in the Infragistics.Win parts.
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Keeps, per event id, whether the event is enabled and how many times it is in progress
	/// (nested raising). Every event starts enabled.
	/// </summary>
	public abstract partial class EventManagerBase
	{
		private bool[] disabled;
		private int[] inProgress;

		/// <summary>
		/// Creates the manager for the given number of event ids (0 to count - 1).
		/// </summary>
		protected EventManagerBase( int count )
		{
			this.disabled = new bool[ count ];
			this.inProgress = new int[ count ];
		}

		/// <summary>
		/// True while the event is being raised.
		/// </summary>
		protected bool InProgress( int eventId )
		{
			return this.inProgress[ eventId ] > 0;
		}

		/// <summary>
		/// True when the event may be raised.
		/// </summary>
		protected bool IsEnabled( int eventId )
		{
			return !this.disabled[ eventId ];
		}

		/// <summary>
		/// Enables or disables the event.
		/// </summary>
		protected void SetEnabled( int eventId, bool enabled )
		{
			this.disabled[ eventId ] = !enabled;
		}

		/// <summary>
		/// Marks the start of raising the event.
		/// </summary>
		protected void IncrementInProgress( int eventId )
		{
			this.inProgress[ eventId ]++;
		}

		/// <summary>
		/// Marks the end of raising the event.
		/// </summary>
		protected void DecrementInProgress( int eventId )
		{
			if ( this.inProgress[ eventId ] > 0 )
				this.inProgress[ eventId ]--;
		}
	}
}
