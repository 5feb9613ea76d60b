using System.Web.UI;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Generic class that implements a behavior that can own behaviors
	/// </summary>
	[ChildObjectsProperty("Behaviors")]
	public abstract class GridBehaviorContainer : GridBehavior, IGridBehaviorContainer
	{
		#region Private Members

		private Infragistics.Web.UI.GridControls.GridBehaviorCollection _behaviors = null;

		#endregion

		#region Public Members

		#region Behaviors

		/// <summary>
		/// Instantiates the Behaviors collection
		/// </summary>
		/// <returns></returns>
		protected abstract GridBehaviorCollection CreateBehaviors();

		#endregion

		#region OnLoad

		/// <summary>
		/// Loads the child behaviors
		/// </summary>
		protected override void OnLoad()
		{
			// Child behaviors need ControlMain set before they load.
			IGridBehaviorContainer me = (IGridBehaviorContainer)this;
			me.Behaviors.ControlMain = Grid;
			me.Behaviors.LoadBehaviors();
		}

		#endregion


		#region OnUnload
		/// <summary>
		/// Unloads the enabled child behaviors
		/// </summary>
		protected override void OnUnload()
		{
			IGridBehaviorContainer me = (IGridBehaviorContainer)this;
			// Only enabled children are unloaded, and column-setting handlers are detached before
			// each child unloads.
			for (int iBehavior = 0; iBehavior < me.Behaviors.Count; iBehavior++)
			{
				if (me.Behaviors[iBehavior].Enabled)
				{
					IColumnSettings columnSet = me.Behaviors[iBehavior] as IColumnSettings;
					if (columnSet != null)
						columnSet.ColumnSettings.DetachEventHandlers();

					((IGridBehavior)me.Behaviors[iBehavior]).OnUnload();
				}
			}
		}

		#endregion

		#endregion

		#region Internal Members

		#region Behavior Manipulation Members

		#region GetBehaviors Method

		/// <summary>
		/// This method should always be used to access this.Behaviors, 
		/// rather than directly accessing the field, since the Behaviors will not be instantiated in the constructor under some conditions.
		/// </summary>
		/// <returns></returns>
		protected virtual GridBehaviorCollection GetBehaviors()
		{
			if (_behaviors == null)
			{
				_behaviors = CreateBehaviors();
				_behaviors.Owner = this;
			}

			this.EnsureReferences();

			return _behaviors;
		}

		#endregion

		#region EnsureReferences method

		/// <summary>
		/// Assigns reference for the ControlMain to all of the child behaviors.
		/// Must be called whenever accessing child behaviors (prior to OnLoad), since
		/// on design, the child behaviors will persist references in their viewstate that
		/// they MUST overlay (even if null) 
		/// </summary>
		protected virtual void EnsureReferences()
		{
			// Sets ControlMain only while it is still null, so a reference that is already set is
			// kept.
			if (_behaviors != null && _behaviors.ControlMain == null)
				_behaviors.ControlMain = this.Grid;
		}

		#endregion

		#region IGridBehaviorContainer.Behaviors

		GridBehaviorCollection IGridBehaviorContainer.Behaviors
		{
			get
			{
				return GetBehaviors();
			}
		}

		#endregion

		#endregion

		#region IStateManager Memebers (overrides)

		#region LoadViewState

		/// <summary>
		/// LoadViewState gets called twice right after the Properties
		/// collections have been loaded. We need to load the Behaviors
		/// only the first time.
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadViewState(object savedState)
		{
			IGridBehaviorContainer me = this;
			System.Collections.ArrayList list = savedState as System.Collections.ArrayList;

			// State must be a two-item list of base state then child state; any other shape is
			// ignored.
			if (list != null && list.Count == 2)
			{
				base.LoadViewState(list[0]);

				if (list[1] != null)
					((IStateManager)me.Behaviors).LoadViewState(list[1]);
			}
		}

		#endregion

		#region SaveViewState

		/// <summary>
		/// Save the base object state and then that of the owned collections
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			IGridBehaviorContainer me = this;
			// Item order must match what LoadViewState expects: index 0 is the base state and
			// index 1 is the behaviors' state.
			return new System.Collections.ArrayList()
					{
						base.SaveViewState(),
						me.Behaviors == null ? null : ((IStateManager)me.Behaviors).SaveViewState(),
					};
		}

		#endregion

		#region TrackViewState

		/// <summary>
		/// Start tracking changes on the collection.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();

			IGridBehaviorContainer me = this;
			if (me.Behaviors != null)
				((IStateManager)me.Behaviors).TrackViewState();
		}

		#endregion

		#endregion

		#region Client-State related (overridden)

		#region SaveClientObjects

		/// <summary>
		/// Saves the container setting of the grid.
		/// </summary>
		/// <param name="propertyObjectList"></param>
		protected override void SaveClientObjects(System.Collections.ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);

			IGridBehaviorContainer me = this;
			if (me.Behaviors == null) return;

			// Only enabled children are saved, so the order and count here must match
			// LoadClientObjects.
			for (int iBehavior = 0; iBehavior < me.Behaviors.Count; iBehavior++)
			{
				if (me.Behaviors[iBehavior].Enabled)
					propertyObjectList.Add(me.Behaviors[iBehavior]);
			}
		}

		#endregion

		#region LoadClientObjects
		/// <summary>
		/// Called when <see cref="ClientStateReason.SaveState"/> reason is specified from client-side.
		/// Loads the subordinate client objects into the appropriate objects.
		/// </summary>
		/// <param name="objects">Client state objects to inspect.</param>
		/// <returns>Number of client state objects consumed.</returns>
		protected override int LoadClientObjects(object[] objects)
		{
			// offset counts the base objects, so the child reads start after them; the index
			// and the returned count must agree with the save order.
			int offset = base.LoadClientObjects(objects);

			IGridBehaviorContainer me = this;
			int cnt = 0; // counter for client objects

			if (me.Behaviors != null)
			{
				for (int iBehavior = 0; iBehavior < me.Behaviors.Count; iBehavior++)
				{
					if (me.Behaviors[iBehavior].Enabled)
					{
                        ((IClientState)me.Behaviors[iBehavior]).LoadClientState(objects[cnt + offset] as object[]);
						cnt++;
					}
				}
			}

			// Total objects consumed: base plus one for each enabled child.
			return offset + cnt;
		}
		#endregion //LoadClientObjects

		#region LoadClientObjectsTransactionList
		/// <summary>
		/// Loads the subordinante object 
		/// </summary>
		protected override void LoadClientObjectsTransactionList()
		{
			IGridBehaviorContainer me = this;
			
			if(me.Behaviors != null)
			{
				for (int iBehavior = 0; iBehavior < me.Behaviors.Count; iBehavior++)
				{
					if (me.Behaviors[iBehavior].Enabled)
						((IClientState)me.Behaviors[iBehavior]).LoadTransationList(false);
				}
			}
		}
		#endregion //LoadClientObjectsTransactionList

		#endregion

		#endregion
	}
}
