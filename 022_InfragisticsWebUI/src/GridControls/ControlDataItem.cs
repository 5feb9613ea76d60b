/*
 * Represents one cell of a grid record. Its value is read through the owning item collection,
 * which asks the record for the value of the grid field at the same position. For XPath navigation
 * the cell is an "Item" node, built lazily from the owner's node and the owner's sibling lookups
 * and cached until Reset. A template assignment is recorded in the grid's item template map, keyed
 * by an ItemIDPair that joins the record's and the field's IDPairs. View state lives in a private
 * StateBag that starts tracking as soon as it is created.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	public class ControlDataItem :IXPathDataNavigableObject, IXPathDataNavigableChild, ITemplatedGridObject, ITemplatedObject, System.Web.UI.IStateManager
    {
		#region Members

		private ControlDataItemCollection _owner;
		private ItemIDPair _idPair;
		private IXPathDataNavigable _xml;
		private ITemplate _template;
		private TemplateContainer _templateContainer;
		private System.Web.UI.StateBag _viewState;
        private int _renderIndex = -1;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Owner has no setter, so the item stays bound to this collection. Index, Value and IDPair
		/// dereference Owner without a null check, so with a null owner they throw.
		/// </summary>
		public ControlDataItem(ControlDataItemCollection ownerCollection)
		{
			this._owner = ownerCollection;
		}
		#endregion //Constructors

		#region Object Model

		/// <summary>
		/// The owner of the indexed value.
		/// </summary>
        public ControlDataItemCollection Owner
		{
			get
			{
				return this._owner;
			}
		}

        public ControlDataRecord Record
		{
			get
			{
                if (this.Owner != null)
                    return this.Owner.Record;
                return null;
			}
		}

        /// <summary>
        /// The index of this item in its parent collection
        /// </summary>
        public int Index
        {
            get
            {
                // The position is looked up in the owner's sparse Items list. An item that was
                // never stored there yields -1.
                return this.Owner.IndexOf(this);
            }
        }

        internal int RenderIndex
        {
            get
            {
                // Index is cached on first read so that repeated XPath sibling lookups do not
                // rescan the owner list. Because -1 also means "not computed", an item that is
                // absent from the list is looked up again on every read. Reset clears the cache.
                if (this._renderIndex == -1)
                    this._renderIndex = this.Index;
                return this._renderIndex;
            }
        }

		protected internal ItemIDPair IDPair
		{
			get
			{
				if ( _idPair == null )
				{
					// Built once from the record's IDPair and the IDPair of the grid field at this
					// item's index; for example, the item at index 2 pairs with Fields[2]. The
					// pair stays cached, so later key or field-order changes do not alter it.
					this._idPair = new ItemIDPair(this.Owner.Record.IDPair, this.Owner.Grid.Fields[this.Index].IDPair);
				}
				return this._idPair;
			}
		}

		/// <summary>
		/// The Value at this thisIndex
		/// </summary>
		public object Value
		{
			get
			{
				// Resolves through the owner: Items.IndexOf(this) picks the field, then
				// Record.GetValue(Grid.Fields[index]).
				return this.Owner.GetValue(this);
			}
		}

		protected virtual void NotifyPropertyChange()
		{
			// Record is null when Owner is null, in which case this call throws.
			this.Record.NotifyPropertyChange();
        }

		#endregion //Object Model

		#region Methods of ControlDataItem

		protected virtual void GenerateAttributes(Hashtable attributes)
		{

		}

		#endregion //Methods of ControlDataItem


		#region IXPathDataNavigableObject Members

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get 
			{
				if (this._xml == null)
				{
					// The node is created from the owner's node and then initialized with sibling
					// links. The parent computes those links from the grid's visible-field order,
					// not from list order.
					this._xml = new XPathDataNavigable(((IXPathDataNavigableObject)this.Owner).Xml);

					IXPathDataNavigableParent parent = ((IXPathDataNavigableChild)this).Parent;
					IXPathDataNavigableObject text = this.GetTextNode();
					IXPathDataNavigableObject firstChild, nextSibling, prevSibling; firstChild = nextSibling = prevSibling = null;
					firstChild = parent.GetFirstChild() as IXPathDataNavigableObject;
					nextSibling = parent.GetNextSibling(this) as IXPathDataNavigableObject;
					prevSibling = parent.GetPrevSibling(this) as IXPathDataNavigableObject;
					
					((XPathDataNavigable)this._xml).Initialize(this, "Item", text,
						firstChild, nextSibling, prevSibling, new XpathGenerateAttributes(this.GenerateAttributes));
					
				}
				return this._xml;
			}
		}

		/// <summary>
		/// If required to response to its parent's grow and shrink, gets a node that has the index requested.
		/// </summary>
		/// <returns></returns>
		protected virtual IXPathDataNavigableObject GetTextNode()
		{
			return null;
		}

		void IXPathDataNavigableObject.Reset()
		{
			this._xml = null;
            this._renderIndex = -1;
        }

		#endregion

		#region Artifacts for data item as template
		/// <summary>
		/// Mapped to javascript's templateId
		/// </summary>
		[DefaultValue("")]
		public string TemplateId
		{
			get
			{
				if ( this.Owner != null )
				{
					// The map lookup returns null when no entry exists, and that case is reported
					// as an empty string.
					string id = this.Owner.Grid.ItemTemplateMap.FindTemplateId(this.IDPair);
					if ( id != null)
						return id;
				}
				return string.Empty;
			}
			set
			{
				if ( this.Owner != null )
				{
					// A null or empty id removes the map entry for this item; any other value
					// replaces the stored id.
					if ( string.IsNullOrEmpty(value) )
						this.Owner.Grid.ItemTemplateMap.Remove(this.IDPair);
					else
						this.Owner.Grid.ItemTemplateMap.Add(this.IDPair, value);
				}
			}
		}


		/// <summary>
		/// Gets set the template associated with this data item.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public ITemplate Template 
		{
			get
			{
				return this._template;
			}
			set
			{
				// A non-null template is marked in the map with an empty id. Any container already
				// added to the grid's controls is removed. The container is then cleared so that
				// the next access builds a fresh one.
				this._template = value;
				if ( this.Owner != null )
				{
					if ( value == null )
					{
						this.Owner.Grid.ItemTemplateMap.Remove(this.IDPair);
					}
					else
						this.Owner.Grid.ItemTemplateMap.Add(this.IDPair, string.Empty);

					// Reading TemplateContainer here creates a container if none exists, because
					// the getter is lazy.
					if ( this.Owner.Grid.Controls.Contains(this.TemplateContainer) )
                        this.Owner.Grid.Controls.Remove(this.TemplateContainer);
				}
                this.TemplateContainer = null;
			}
        }

        protected internal bool HasTemplate
        {
            get
            {
                // True once a container exists, including one created only by reading
                // TemplateContainer.
                return this._templateContainer != null;
            }
        }

		public void EnsureTemplate()
		{
			// Does nothing while the item has no owner.
			if ( this.Owner != null )
				this.Owner.Grid.InstantiateTemplate(this, null, "CtlDataItem");
		}

		/// <summary>
		/// A container for the template controls
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Bindable(false),
		TemplateContainer(typeof(TemplateContainer)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		protected internal TemplateContainer TemplateContainer
		{
			get
			{
				if ( this._templateContainer == null )
				{
					// The container is created around the record's data item, so template bindings
					// see the row's data.
					this._templateContainer = new TemplateContainer(this.Record.DataItem);
				}
				return this._templateContainer;
			}
			set
			{
				this._templateContainer = value;
			}
		}

		TemplateContainer ITemplatedObject.TemplateContainer
		{
			get
			{
				return this.TemplateContainer;
			}
		}

		bool ITemplatedObject.HasTemplate
		{
			get
			{
				return this.HasTemplate;
			}
		}

		public Control FindControl( string id )
		{
			// Returns null without creating a container when none exists yet.
			if ( this.HasTemplate )
				return this.TemplateContainer.FindControl(id);
			return null;
		}

		#endregion

		#region IStateManager Members

        protected StateBag ViewState
        {
            get
            {
                if (this._viewState == null)
                {
                    // Tracking starts immediately, so every value set is recorded as dirty and
                    // saved. For that reason IStateManager.TrackViewState below has nothing to do.
                    this._viewState = new StateBag();
                    ((IStateManager)this._viewState).TrackViewState();
                }
                return this._viewState;
            }
        }

		bool IStateManager.IsTrackingViewState
		{
			get { return ((IStateManager)this.ViewState).IsTrackingViewState; }
		}

		void IStateManager.LoadViewState(object state)
		{
			((IStateManager)this.ViewState).LoadViewState(state);
		}

		object IStateManager.SaveViewState()
		{
			// A null result is read by the owning collection as "this cell has no state".
			return ((IStateManager)this.ViewState).SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
		}

		#endregion

		#region IXPathDataNavigableChild Members

        IXPathDataNavigableParent IXPathDataNavigableChild.Parent
		{
			get
			{
				// The XPath parent is always the owning collection; setting a parent is not
				// supported.
				return this.Owner;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		int IXPathDataNavigableChild.ChildIndex
		{
			get { throw new NotSupportedException(); }
		}


		#endregion
	}
}
