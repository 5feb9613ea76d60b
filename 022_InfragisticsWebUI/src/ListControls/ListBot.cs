/*
 * Base server-side bot for list controls that applies item changes sent from the client.
 * LoadClientCollectionsTransactionList walks a dictionary of item transactions and resolves each
 * item through the owning ListControl. Each change passes through a FormatCollectionEvent hook
 * before it is loaded into the item. Subclasses override those hooks to record events or to veto a
 * change.
 */
#region Using directives
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;

using ExecFramework = Infragistics.Web.UI.Framework;
using ControlFramework = Infragistics.Web.UI.Framework;

#endregion
namespace Infragistics.Web.UI.ListControls
{
    public class ListBot : ControlFramework.RunBot
    {

        #region Constructors

        public ListBot(IControlMain iControlMain)
            : base (iControlMain)
        {
            // This is null if the control is not a ListControl; the transaction loader and
            // ResolveItem both dereference it.
            this._listControl = iControlMain as ListControl;
        }

        #endregion

        
        #region Overridden: Public/Protected

        protected override void LoadClientCollectionsTransactionList( object[] collections )
        {
            // Only slot 0 is read; a missing, null or empty dictionary makes this method do
            // nothing.
            Dictionary<string, object> items = collections[ 0 ] as Dictionary<string, object>;

            if ( items != null && items.Count > 0 )
            {
                foreach ( KeyValuePair<string, object> entry in items )
                {
                    // Each transaction is an array: [0] the item address, [1] a property index
                    // (int) or property name (string), and [2] the new value. For example,
                    // {"addr", 0, 5} loads positional property 0 of the item at "addr" with 5.
                    object[] itemTrx = (object[])entry.Value;
                    ListItem item = this._listControl.ResolveItem( (string)itemTrx[ 0 ] );

                    // Changes for items that no longer resolve are dropped.
                    if ( item != null )
                    {
                        object newValue = itemTrx[ 2 ];

                        // An int key loads a positional property and a string key loads an
                        // occasional property; a key of any other type is ignored.
                        if ( itemTrx[ 1 ] is int )
                        {
                            int propIndex = (int)itemTrx[ 1 ];

                            // A false return skips loading the value into the item; both default
                            // overloads return true.
                            if ( this.FormatCollectionEvent( item, propIndex, newValue ) )
                            {
                                ( (IClientState)item ).LoadPositionalProperty( propIndex, newValue );
                            }
                        }
                        else if ( itemTrx[ 1 ] is string )
                        {
                            string propName = (string)itemTrx[ 1 ];

                            if ( this.FormatCollectionEvent( item, propName, newValue ) )
                            {
                                ( (IClientState)item ).LoadOccasionalProperty( propName, newValue );
                            }
                        }
                    }
                }
            }
        }

        protected virtual bool FormatCollectionEvent( ListItem item, int propIndex, object value )
        {
            return true;
        }

        protected virtual bool FormatCollectionEvent( ListItem item, string propName, object value )
        {
            return true;
        }

        #endregion

        #region Methods: Public/Protected

        /// <summary>
        /// Resolves a ListItem from its full control tree address.
        /// </summary>
        /// <param name="fullAddress">The control tree address of the ListItem.</param>
        /// <returns>The resolved ListItem or null if the ListItem was not found.</returns>
        protected internal ListItem ResolveItem( string fullAddress )
        {
            return this._listControl.ResolveItem( fullAddress );
        }

        #endregion

        #region Members

        private ListControl _listControl;

        #endregion
    }
}
