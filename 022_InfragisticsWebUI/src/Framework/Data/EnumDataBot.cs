/*
 * Binds any enumerable data to web objects that the DataBindingManager creates. PerformDataBinding
 * takes the default binding and asks for a top-level collection. For each item it creates a new
 * web object there, fills it through the binding, attaches the item and its template, and reports
 * it as bound. Subclasses reuse the two BindItem overloads for other shapes of data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	public class EnumDataBot : DataBot
	{
		private IEnumerable _enumerableData;

		public EnumDataBot(WebControl control, object data, DataBindingManager dataBindingManager)
			: base(control, data, dataBindingManager)
		{
			this._enumerableData = data as IEnumerable;
		}

		protected IEnumerable EnumerableData
		{
			get { return this._enumerableData; }
			set { this._enumerableData = value; }
		}

		protected override void PerformDataBinding()
		{
			CurrentBinding = DataBindingManager.GetDefaultBinding();

			IList list = DataBindingManager.CreateCollection(null);
			if (list == null)
				throw new InvalidOperationException(SR.GetString("DataBot_CollectionIsNull", new object[] { Control.ID }));

			bool init = true;
			// The binding is prepared once from the first item's properties, so later items are
			// expected to share that shape; an empty sequence binds nothing and never calls
			// PreBind.
			foreach (object item in this.EnumerableData)
			{
				if (init)
				{
					init = false;
					((IDataBinding)CurrentBinding).PreBind(TypeDescriptor.GetProperties(item));
				}

				BindItem(list, item, CurrentBinding);
			}
		}

		protected virtual IDataObject BindItem(IList collection, object dataItem, DataBinding dataBinding)
		{
			IDataObject webObject = DataBindingManager.CreateWebObject(collection);
			return BindItem(webObject, dataItem, dataBinding);
		}

		protected virtual IDataObject BindItem(IDataObject webObject, object dataItem, DataBinding dataBinding)
		{
			if (webObject == null)
				throw new InvalidOperationException(SR.GetString("DataBot_WebObjectIsNull", new object[] { Control.ID }));

			((IDataBinding)dataBinding).BindValue(webObject, dataItem);
			webObject.DataItem = dataItem;
			webObject.EnsureTemplate();

			DataBindingManager.OnItemBound(webObject);

			return webObject;
		}
	}
}
