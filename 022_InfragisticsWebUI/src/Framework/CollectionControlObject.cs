using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.Profile;

namespace Infragistics.Web.UI.Framework
{

	///<summary>
	/// Represents the members of an object collection that can have sub objects
	///</summary>
    ///<remarks>
    /// CollectionObjects are objects that are containers of sub objects and are 
    /// usually found in the collection members of the hosting control.
    ///</remarks>
	[
		ToolboxItem(false)
	]
	public abstract class CollectionControlObject : ControlObject, ICollectionObject
	{
		#region Membes
		
		/// <summary>
		/// An object, not a typed reference, so that derived classes can narrow it;
		/// HierarchicalUIObject does so with HierarchicalObjectCollection.
		/// </summary>
		private Object _owner = null;
		
		#endregion //Membes
		
		#region constructors

		///<summary>
		/// CollectionControlObject constructor
		///</summary>
		protected CollectionControlObject()
		{
		}

		///<summary>
		/// CollectionControlObject constructor
		///</summary>
		protected CollectionControlObject(Object owner)
			: this(owner, false)
		{
		}
		
		///<summary>
		/// CollectionControlObject constructor
		///</summary>
		protected CollectionControlObject(Object owner, bool trackViewState)
			: base(trackViewState)
		{
			this._owner = owner;
		}

		#endregion //constructors

		#region Properties
		
		#region Owner

		/// <summary>
		/// Gets/Sets the owning item
		/// </summary>
		protected internal Object Owner
		{
			get
			{
				return this._owner;
			}
			set
			{
				this._owner = value;
			}
		}

		#endregion //Owner
		
		#region Index

		/// <summary>
		/// Provides the index value of this object inside of the collection to which it belongs
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Index
		{
			get
			{
			    // An owner that is not an ObjectCollection gives -1, the same as having no owner.
			    ObjectCollection owner = this.Owner as ObjectCollection;
			    if (owner != null)
			        return owner.IndexOf(this);
			    else
				    return -1;
			}
		}

		#endregion // Index
		
		#region ID
		/// <summary>
		/// ID property has been hidden for ControlObjects.
		/// </summary>
		/// <value></value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string ID
		{
			get
			{
				return base.ID;
			}
			set
			{
				// Only throw if we're not in Design Mode
				if (this.DesignMode)
					return;

				// Outside design mode, every public set throws; code inside this assembly uses
				// SetID instead.
				throw new NotSupportedException("ID cannot be set on a CollectionObject.  This property is reserved for internal use");
			}
		}

		/// <summary>
		/// Used internally to set the ID value.
		/// </summary>
		/// <param name="ID"></param>
		internal void SetID(String ID)
		{
			// we need to bypass the requirement that the ID never be set
			// so lets manually set it
			base.ID = ID;
		}
		#endregion
		
		#region FullAddress

		/// <summary>
		/// Specifies the full path of the current object.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				// A flat collection gives a path of just its index, and -1 when the object is
				// detached.
				return this.Index.ToString();
			}
		}

		#endregion // FullAddress	

		#region IsDirty
		/// <summary>
		/// Invalidates all view state items stored by this object
		/// </summary>
		void ICollectionObject.SetDirty()
		{
			// Marking every key dirty makes all of its values save, even those set before tracking
			// began.
			ICollection coll = this.ViewState.Keys;
			
			foreach (string key in coll)
			{
				this.ViewState.SetItemDirty(key, true);
			}
		}
		#endregion //IsDirty
			
		#region OnAddedToCollection

		/// <summary>
		/// Used internally to handle addition of this object to a collection, can be overridden by derived classes
		/// to AddSub objects `
		/// </summary>
		/// <param name="owner"></param>
		protected internal virtual void OnAddedToCollection(ObjectCollection owner)
		{
			// An owner that is already set stays in place, but ControlMain is always taken from
			// the new collection.
			if (this.Owner == null)
				this.Owner = owner;

			this.ControlMain = owner.ControlMain;

            // When an object joins a collection that is already tracking, it must track too and
            // mark all its values dirty, or the values it held before joining would be lost on
            // postback.
            if (((IStateManager)owner).IsTrackingViewState)
			{
				this.TrackViewState();

				((ICollectionObject)this).SetDirty();
			}
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			OnAddedToCollection(owner);
		}

		#endregion // OnAddedToCollection

		#region OnRemovedFromCollection

		/// <summary>
		/// Used internally to handle removal of this object from a collection, can be overridden by derived classes
		/// to remove sub objects 
		/// </summary>
		/// <param name="owner"></param>
		protected internal virtual void OnRemovedFromCollection(ObjectCollection owner)
		{      
			// The owner is cleared only when the removing collection is the current owner, so
			// removal by some other collection keeps the link.
			if (this.Owner == owner)
				this.Owner = null;
		}
		
		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			OnRemovedFromCollection(owner);
		}

		#endregion // OnRemovedFromCollection

		#region GetObjectType

		string ICollectionObject.GetObjectType()
		{
			return "$";
		}

		#endregion // GetObjectType

		#endregion // Properties
	}
}
