/*
 * Binds the records of a data-source object to web objects. FlatDataBot's selection first fills
 * EnumerableData with DataRecord items. PerformDataBinding then pre-binds the default binding
 * against the view adapter's original schema and binds each record's DataItem into a new top-level
 * collection. BindRecord instead fills web objects that the caller supplies, one per call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DSDataBot: FlatDataBot
	{
		private DataSourceObject _dsObject;
		private IEnumerator _dataEnumerator;

		public DSDataBot(WebControl control, object data, DataBindingManager dataBindingManager)
			: base(control, data, dataBindingManager)
		{
			this._dsObject = data as DataSourceObject;
		}

		protected override void PerformDataBinding()
		{
			CurrentBinding = DataBindingManager.GetDefaultBinding();

			PropertyDescriptorCollection schema =
				((DataSourceObjectView)CurrentView).DataAdapter.Schema.OriginalSchema as PropertyDescriptorCollection;
			if (schema != null)
				((IDataBinding)CurrentBinding).PreBind(schema);
			
			IList collection = DataBindingManager.CreateCollection(null);
			if (collection == null)
				throw new InvalidOperationException(SR.GetString("DataBot_CollectionIsNull", new object[] { Control.ID }));
			if (EnumerableData != null)
			{
				foreach (DataRecord record in this.EnumerableData)
					BindItem(collection, record.DataItem, CurrentBinding);
			}
		}

		public void BindRecord(IDataObject record)
		{
			if (this._dataEnumerator == null)
				this._dataEnumerator = EnumerableData.GetEnumerator();

			// The enumerator is kept in a field, so each call advances one record; once it is
			// exhausted, later calls bind nothing.
			if ((this._dataEnumerator != null) && this._dataEnumerator.MoveNext())
				BindItem(record, ((DataRecord)this._dataEnumerator.Current).DataItem, CurrentBinding);
		}
	}
}
