using System;
using System.Text;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// This class keeps record of additions to/removeals from  - called "Journal" in the rest of this document - <see cref="ObjectCollection"/> instances.
	/// <para class="body">
	/// The <b>Journal</b> is a special string notation used to efficiently preserve the state of the 
	/// <see cref="ObjectCollection"/> in the ViewState. If you have a control that requires more than a couple of items in the collection, the 
	/// performance should improve drastically. Basically, the <b>Journal</b> understands the parent/child relationship.
	/// The <b>Journal</b> makes sure that those items on the page that changed are forced to call the SetDirty method 
	/// while those that did not change will skip this step. 
	/// </para>
	/// <para class="body">
	/// Whenever the items are added to/removed from the collection, rather than overwriting the entire ViewState 
	/// using the <see cref="Control.SaveViewState"/> method, only the collection changes are stored. This decreases the amount 
	/// of data that needs to be written to the ViewState. The reduction is significant if the collection contains many items. 
	/// Removed and added items refer to items removed via code by calls to RemoveAt and Remove methods as well as the removed items via UI
	/// such a delete tab functionality in WebTab.
	/// </para>
	/// <para class="body"><b>Examples:</b> </para>
	/// <para class="body"><b>&lt;%= Tab[100].ID %&gt;_t.100_t.100(Inline)_t.100(Template)</b></para>
	/// <para class="code">The above indicates that items 0-99 were normally added but then the 100th item was added as "Inline" and then also
	/// contained additional templates after which additional items were added.
	/// </para>
	/// <para class="body"><b>&lt;%= Tabs.Count %&gt;_m.1.2</b></para>
	/// <para class="code">The above indicates that at some point the item at index 1 was moved to index 2.
	/// </para>
	/// <para class="body"><b>&lt;%= Tabs.Count %&gt;_r.50</b></para>
	/// <para class="code">The above indicates that at some point the item at index 50 was removed.
	/// </para>
	/// </summary>
	public class ViewStateJournal
	{
		/// <summary>
		/// Constant value for cleared tabs
		/// </summary>
		public const string Cleared = "c";
	
		/// <summary>
		/// Constant value for removed tabs
		/// </summary>
		public const string Removed = "r";
	
		/// <summary>
		/// Constant value for inserted tabs
		/// </summary>
		public const string Inserted = "t";

		/// <summary>
		/// Constant value for moved tabs
		/// </summary>
		public const string Moved = "m";
	
		/// <summary>
		/// Journal text uses the form "flag.index[.type]" for each record, with records joined by
		/// '_'; a move is "m.from.to".
		/// </summary>
		StringBuilder _actions;	
		bool _isLoading;
		
		/// <summary>
		/// Creates a new journal.
		/// </summary>
		public ViewStateJournal()
		{	
		}
	
		//--------------------------------------------------------------------
		//	Properties
		//--------------------------------------------------------------------
		
		/// <summary>
		/// Returns string builder used to hold state information for the current transaction.
		/// </summary>
		StringBuilder Actions 
		{
			get 
			{
				if( _actions == null ) _actions = new StringBuilder(20);
				return _actions;
			}
		}

		//--------------------------------------------------------------------
		//	Public Methods
		//--------------------------------------------------------------------
		
		/// <summary>
		/// Adds record to collection for specified item and index. 
		/// </summary>
		/// <param name="index"></param>
		/// <param name="Flag"></param>
		/// <param name="collectionObject"></param>
		public void AddRecord(int index, string Flag, 
            ICollectionObject collectionObject)
		{
			// Records are ignored during replay so that the replayed changes are not journaled a
			// second time.
			if( _isLoading ) return;

			// A clear wipes the earlier records, since nothing before the clear affects the
			// result.
			if (Flag == Cleared)
				Clear();
			
			if( Actions.Length > 0 ) 
				Actions.Append('_');
		
			this.Actions.Append( Flag.ToString() );			
			this.Actions.Append( '.' );
			this.Actions.Append( index );

			if (collectionObject != null)
			{
				this.Actions.Append( '.' );
				this.Actions.Append( collectionObject.GetObjectType() );
			}
		}

		/// <summary>
		/// Adds a record that an item was moved from one index to another.
		/// </summary>
		/// <param name="fromIndex"></param>
		/// <param name="toIndex"></param>
		public void AddMoveRecord(int fromIndex, int toIndex)
		{
			if( _isLoading ) return;

			if( Actions.Length > 0 ) 
				Actions.Append('_');
		
			this.Actions.Append(ViewStateJournal.Moved);			
			this.Actions.Append('.');
			this.Actions.Append(fromIndex);
			this.Actions.Append('.');
			this.Actions.Append(toIndex);
		}

		/// <summary>
		/// Returns the current transaction information as a string.
		/// </summary>
		/// <returns></returns>
		public object SaveJournalState()
		{
			if( this.IsEmpty() )
				return null;
			else
				return this.Actions.ToString();
		}

		/// <summary>
		/// Uses specified state object to initialize the current transaction.
		/// </summary>
		/// <param name="objectCollection"></param>
		/// <param name="actions"></param>
		public void LoadJournalState(ObjectCollection objectCollection, string actions)
		{
			if( actions == null ) return;

			_isLoading = true;
			// Resets the builder and then adds back the loaded text, so later changes are appended
			// after the history that was replayed.
			this.Clear();
			this.Actions.Append(actions);

			string[] transactionSet = actions.Split('_');
			
			for (int j = transactionSet.Length, i=0; i<j; i++)
			{
				string transaction = transactionSet[i];

				string[] transactionActions = transaction.Split('.');
				string flag = transactionActions[0];
			
				int index = -1;
				string type = "$";

				if (transactionActions.Length > 1)
				{
					try
					{
						// The index is parsed as Int16, so indexes above 32767 overflow; that
						// OverflowException is not caught here.
						index = Convert.ToInt16(transactionActions[1]);
					}
					catch(System.ArgumentException e)
					{
						System.Diagnostics.Debug.WriteLine(e);
					}
					catch(System.FormatException e)
					{
						System.Diagnostics.Debug.WriteLine(e);
					}
				}
		
				switch (flag)
				{
					case ViewStateJournal.Cleared:
						objectCollection.Clear();
						break;
					case ViewStateJournal.Removed:
						// Out-of-range remove records are skipped, as is an unparsed index of -1.
						if (index < 0 || index >= objectCollection.Count)
							continue;

						objectCollection.RemoveAt(index);
						break;

					case ViewStateJournal.Inserted:

						if (transactionActions.Length > 2)
							type = transactionActions[2];
					
						ICollectionObject collectionObject = objectCollection.CreateCollectionObject(type);
						// An index of -1, whether it came from an append or from a failed parse,
						// appends the item at the end.
						objectCollection.InternalInsert(index, collectionObject);
						((IStateManager)collectionObject).TrackViewState();
						break;
						
					case ViewStateJournal.Moved:
						{
							// A move record needs both indexes, so a malformed record throws here.
							int oldIndex = Convert.ToInt16(transactionActions[1]);
							int newIndex = Convert.ToInt16(transactionActions[2]);

							IList list = objectCollection;

							// oldIndex equal to Count passes this check and then fails on the list
							// read below.
							if (oldIndex < 0 || oldIndex > list.Count || newIndex < -1 || newIndex > list.Count || oldIndex == newIndex)
								continue;

							ICollectionObject item = (ICollectionObject)list[oldIndex];
							// This works on the raw IList, so no IDs are rebuilt and nothing is
							// journaled during replay.
							list.RemoveAt(oldIndex);

							if (newIndex > -1)
								list.Insert(newIndex, item);
							else
								list.Add(item);
						}
						break;

					default:
						// An unknown flag stops the load; _isLoading then stays true, and later
						// records are ignored.
						throw new InvalidOperationException("Invalid ViewStateFlag value");
				}// end switch
			}// end for
		
			this._isLoading = false;
		}

		/// <summary>
		/// Clears data from current transaction
		/// </summary>
		protected void Clear()
		{
			this.Actions.Length = 0;
		}

		/// <summary>
		/// Returns State of current transaction
		/// </summary>
		/// <returns></returns>
		public bool IsEmpty()
		{ 
			// A single character counts as empty, since the shortest record, such as "r.0", is
			// three characters long.
			return Actions.Length <= 1; 
		}

		/// <summary>
		/// Returns state of current transaction
		/// </summary>
		public bool IsLoading
		{
			get
			{
				return _isLoading;
			}
			set
			{
				_isLoading = value;
			}
		}
	}
}
