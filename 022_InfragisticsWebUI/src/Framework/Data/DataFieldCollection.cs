/*
 * Holds the DataField list of a schema along with the original schema object it came from. Name
 * lookups scan the list in order and return the first match or null. View state saves each field's
 * own state into an ArrayList, and loading rebuilds the list from fresh DataField instances.
 * OriginalSchema is not part of that state.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DataFieldCollection : Collection<DataField>, IStateManager
	{
		public DataFieldCollection()
		{
		}

		public DataFieldCollection(object originalSchema)
		{
			this.originalSchema = originalSchema;
		}

		#region Misc
		public object OriginalSchema
		{
			get { return this.originalSchema; }
			set { this.originalSchema = value; }
		}

		public DataField Find(string name, bool ignoreCase)
		{
			for (int i = 0; i < Count; i++)
			{
				if (String.Compare(this[i].Name, name, ignoreCase) == 0)
					return this[i];
			}

			return null;
		}

		public DataField this[string name]
		{
			get { return Find(name, false); }
		}

		public void Init(object originalSchema)
		{
			OriginalSchema = originalSchema;
		}

		#endregion

		#region IStateManager implementation
		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		void IStateManager.LoadViewState(object state)
		{
			// Loading replaces all current fields; a state that is not an ArrayList leaves the
			// collection empty.
			Clear();
			ArrayList list = state as ArrayList;
			if (list != null)
			{
				foreach (object item in list)
				{
					DataField dataField = new DataField();
					if (this._isTrackingViewState)
						((IStateManager)dataField).TrackViewState();

					((IStateManager)dataField).LoadViewState(item);
					Add(dataField);
				}
			}
		}

		object IStateManager.SaveViewState()
		{
			// Nothing is saved before TrackViewState has run, so an untracked collection loads
			// back empty.
			if (this._isTrackingViewState)
			{
				ArrayList list = new ArrayList(this.Count);
				foreach (DataField dataField in this)
					list.Add( ((IStateManager)dataField).SaveViewState() );

				return list;
			}
			return null;
		}

		void IStateManager.TrackViewState()
		{
			this._isTrackingViewState = true;
			foreach (DataField dataField in this)
				((IStateManager)dataField).TrackViewState();
		}
		#endregion

		private object originalSchema;
		private bool _isTrackingViewState;
	}
}
