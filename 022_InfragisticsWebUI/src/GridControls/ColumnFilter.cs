/*
 * Holds the filter for one grid column, together with its place in a ColumnFilters collection and
 * its view state. Setting ColumnKey does several things: it rejects a key that another filter in
 * the owning collection already uses, stores the key, resolves the column's client type from the
 * grid's fields, and creates a default rule node for that type when no condition exists. The
 * condition is stored as the first element of ConditionWrapper. View state records the condition's
 * type name, so loading can rebuild an empty node of that type. The node's values are restored
 * through the client-object methods.
 */
using Infragistics.Web.UI.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Caching;
using Infragistics.Web.UI;
using System.Security.Permissions;

namespace Infragistics.Web.UI.GridControls
{
	public class ColumnFilter : ObjectBase, ICollectionObject
	{
		const string TYPE = "P0";

		/// <summary>
		/// Null when the parameterless constructor is used. The ColumnKey setter then skips type
		/// resolution.
		/// </summary>
		private WebDataGrid _grid;
		private ColumnFilters _ownerCollection;

		#region ICollectionObject implementation
		/// <summary>
		/// Backing list for Condition, which reads its first element.
		/// </summary>
		private List<FilteringNode> _nodes = new List<FilteringNode>(1);

		public ColumnFilter()
		{
		}

		public ColumnFilter(WebDataGrid grid)
		{
			this._grid = grid;
		}

		public ColumnFilter(WebDataGrid grid, string columnKey)
		{
			this._grid = grid;
			this.ColumnKey = columnKey;
		}

		string ICollectionObject.GetObjectType()
		{
			// For example, "A.B.ColumnFilter" becomes "A~B~ColumnFilter".
			return this.GetType().FullName.Replace('.', '~');
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			// The reference is cleared only when the removing collection is the one recorded as
			// owner.
			if (this._ownerCollection == owner)
				this._ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			// The first owner is kept. The as cast leaves the field null if the owner is not a
			// ColumnFilters.
			if (this._ownerCollection == null)
				this._ownerCollection = owner as ColumnFilters;

			// If the owner already tracks view state, the filter starts tracking and marks every
			// existing key dirty. Values set before the add are then saved.
			if (((IStateManager)owner).IsTrackingViewState)
			{
				this.TrackViewState();
				((ICollectionObject)this).SetDirty();
			}
		}

		void ICollectionObject.SetDirty()
		{
			foreach (string key in this.ViewState.Keys)
			{
				this.ViewState.SetItemDirty(key, true);
			}
		}

		int ICollectionObject.Index
		{
			get
			{
				if (this._ownerCollection != null)
					return this._ownerCollection.IndexOf(this);

				return -1;
			}
		}
		#endregion

		protected internal ColumnFilters OwnerCollection
		{
			get
			{
				return this._ownerCollection;
			}
		}

		protected override int PropCount
		{
			get { return (int)ColumnFilterProps.Count; }
		}

		#region Public / Properties

		[Editor("Infragistics.Web.UI.Design.ColumnFilterColumnKeyEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_P_ColumnKey")]
		[DefaultValue("")]
		public string ColumnKey
		{
			get
			{
				return GetValue((int)ColumnFilterProps.ColumnKey, "");
			}
			set
			{
				// The check runs only when the key actually changes and an owner exists. The
				// lookup is an ordinal, case-sensitive match. The throw comes before SetValue, so
				// the old key remains.
				if (!this.GetValue((int)ColumnFilterProps.ColumnKey, "").Equals(value) && 
					this._ownerCollection != null &&
					this._ownerCollection.Contains(value))
				{
					// we can't allow the user to assign a column key to this filter that already has a 
					//  different filter with that key in the collection because that would produce 
					//  an exception on the next add or insert call due to dupliactions
					throw new Exception("Cannot change column key from [" + GetValue((int)ColumnFilterProps.ColumnKey, "") + "] to [" + value + "], because a ColumnFilter with this column key already exists in the collection.");
				}

				SetValue((int)ColumnFilterProps.ColumnKey, value);

				// The type is resolved only when a grid is known and has a field with this key.
				// Otherwise ColumnType keeps its previous value.
				if (this._grid != null)
				{
					// resolve the type
					ControlDataField field = this._grid.Fields.FromKey( value );
					if ( field != null )
					{
						JsTypeResolver typeResolver = new JsTypeResolver();
						SetValue((int)ColumnFilterProps.ColumnType, typeResolver.ResolveTypeId(this._grid.Fields.FromKey(value).Type));
						// A node is created only when Condition is null. Switching the key to a
						// column of another type keeps the existing node.
						this.initializeRuleFilterCondition();
					}

				}
			}
		}

		[LocalizedDescription("LD_P_CF_ColumnType")]
		[Browsable(false)]
		public string ColumnType
		{
			get
			{
				return GetValue((int)ColumnFilterProps.ColumnType, "");
			}
		}

		/// <summary>
		/// Collection containing FilteringOperands which beging a Rule
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.FilteringConditionTypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty), 
		TypeConverter(typeof(ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_CF_Condition")]
		public FilteringNode Condition 
		{ 
			get
			{
				if (this.ConditionWrapper != null && this.ConditionWrapper.Count > 0)
					return this.ConditionWrapper[0];
				
				return null;
			}
			set
			{
				// Assignment replaces the whole list with this one element.
				this.ConditionWrapper.Clear();
				this.ConditionWrapper.Add(value);
			} 
		}
		#endregion // Public / Properties


		#region Protected
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public List<FilteringNode> ConditionWrapper { get { if ( _nodes == null ) { _nodes = new List<FilteringNode>( 1 ); } return _nodes; } }

		/// <summary>
		/// Builds the rule string from the condition and this filter's column key. Returns "" when
		/// there is no condition.
		/// </summary>
		public string GetDatabaseCondition()
		{
			if (Condition != null)
				return Condition.GetFilterRuleString(this.ColumnKey);

			return "";
		}

		#endregion // Protected

		#region Private

		private void initializeRuleFilterCondition()
		{
			if ( Condition == null )
			{
				// Maps the client type id to a node type. For example, "date" gives RuleDateNode,
				// while "", "string" or any other value gives RuleTextNode.
				switch ( this.ColumnType )
				{
					case "number":
						this.Condition = new RuleNumberNode(); 
						break;
					case "date":
						this.Condition = new RuleDateNode( ); 
						break;
					case "boolean":
						Condition = new RuleBoolNode();
						break;
					default: 
						Condition = new RuleTextNode( ); 
						break;
				}                                 

			}
		}
		#endregion // Private

		#region ClientObjects
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			// The condition goes at position 0. LoadClientObjects reads objects[0] and reports
			// that one slot was used.
			propertyObjectList.Add(this.Condition);
			base.SaveClientCollections(propertyObjectList);
		}

		protected override int LoadClientObjects(object[] objects)
		{		
			if (this.Condition != null)
				((IClientState)this.Condition).LoadClientState(objects[0] as object[]);

			return 1; 
		}

		protected override void LoadClientObjectsTransactionList()
		{
			((IClientState)Condition).LoadTransationList(false);
		}
		#endregion // ClientObjects


		#region ViewState

		protected override object SaveViewState()
		{
			// Makes sure a node exists before saving, so its type name is written. With an
			// unresolved ColumnType of "", a text node is created.
			this.initializeRuleFilterCondition();
			ArrayList list = new ArrayList();
			list.Add(base.SaveViewState());
			if (this.Condition != null)
				list.Add(this.Condition.GetType().FullName);

			return list;
		}

		/// <summary>
		/// list[0] is the base state. An optional list[1] names the condition type, which is
		/// resolved in the assembly of FilteringNode. A fresh instance from its default constructor
		/// then replaces Condition.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			ArrayList list = (ArrayList)savedState;			
			base.LoadViewState(list[0]);
			if (list.Count > 1)
			{
				Type filteringNodeType = typeof( FilteringNode );
				Type t = filteringNodeType.Assembly.GetType( (string)list[1] );
				this.Condition = Activator.CreateInstance( t ) as FilteringNode;	
			}
		}
		#endregion // ViewState
	}
}
