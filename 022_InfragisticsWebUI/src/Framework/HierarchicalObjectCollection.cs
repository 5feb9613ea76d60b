using System;
using System.Collections;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Holds the child items of a HierarchicalUIObject.
	/// </summary>
	public class HierarchicalObjectCollection : ObjectCollection
	{
		public HierarchicalObjectCollection()
		{
		}

		/// <summary>
		/// The item whose children the collection holds.
		/// </summary>
		protected internal new HierarchicalUIObject Owner
		{
			get { return base.Owner as HierarchicalUIObject; }
			set { base.Owner = value; }
		}

		public HierarchicalUIObject this[int index]
		{
			get { return (HierarchicalUIObject)this.GetItem(index); }
		}

		public int Add(HierarchicalUIObject item)
		{
			return this.InternalAdd(item);
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			HierarchicalDataBoundControlMain control = this.ControlMain as HierarchicalDataBoundControlMain;
			if (control != null)
				return control.CreateItem();
			return null;
		}
	}
}
