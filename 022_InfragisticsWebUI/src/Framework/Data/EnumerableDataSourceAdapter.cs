using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	#region EnumerableDataSourceAdapter

	/// <summary>
	/// Adapts any IEnumerable: the schema comes from the items' properties, and sorting,
	/// filtering and paging are done by the records collection.
	/// </summary>
	public class EnumerableDataSourceAdapter : DataSourceAdapter
	{
		public EnumerableDataSourceAdapter()
		{
		}

		public EnumerableDataSourceAdapter(DataSourceObjectView owner, object source) : base(owner, source)
		{
		}

		public new IEnumerable Source
		{
			get { return base.Source as IEnumerable; }
			set { base.Source = value; }
		}

		/// <summary>
		/// Without a count of its own the source is counted by enumerating it.
		/// </summary>
		public override int GetRecordCount()
		{
			int count = base.GetRecordCount();
			if (count != -1 || this.Source == null)
				return count;

			count = 0;
			foreach (object o in this.Source)
				count++;
			return count;
		}

		/// <summary>
		/// The item of the source whose properties named by the keys hold the keys' values.
		/// </summary>
		protected object GetSourceItemByKeys(IDictionary keys)
		{
			if (this.Source == null || keys == null)
				return null;
			foreach (object item in this.Source)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
				bool match = true;
				foreach (DictionaryEntry key in keys)
				{
					PropertyDescriptor property = properties[key.Key.ToString()];
					object value = property == null ? null : property.GetValue(item);
					if (property == null || !(object.Equals(value, key.Value) ||
						(value != null && key.Value != null && value.ToString() == key.Value.ToString())))
					{
						match = false;
						break;
					}
				}
				if (match)
					return item;
			}
			return null;
		}

		/// <summary>
		/// Writes the values to the item's properties of the same names, converting each value
		/// to the property's type. Properties whose old value differs from the item's are skipped
		/// when old values are given.
		/// </summary>
		protected void PopulateObject(object dataItem, IDictionary values, IDictionary oldValues)
		{
			if (dataItem == null || values == null)
				return;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(dataItem);
			foreach (DictionaryEntry entry in values)
			{
				PropertyDescriptor property = properties[entry.Key.ToString()];
				if (property == null || property.IsReadOnly)
					continue;
				if (oldValues != null && oldValues.Contains(entry.Key) &&
					!object.Equals(property.GetValue(dataItem), oldValues[entry.Key]))
					continue;
				object value = entry.Value;
				if (value != null && !property.PropertyType.IsInstanceOfType(value))
				{
					TypeConverter converter = property.Converter;
					if (converter != null && converter.CanConvertFrom(value.GetType()))
						value = converter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, value);
					else
						value = Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
				}
				property.SetValue(dataItem, value);
			}
		}

		protected override void CreateRecords(DataSourceSelectArguments arguments)
		{
			string sortExpression = arguments == null ? null : arguments.SortExpression;

			if (sortExpression != null && sortExpression.Length > 0)
			{
				SortableRecordsCollection sortable = this.Records as SortableRecordsCollection;
				if (sortable == null || sortable.SortExpression != sortExpression)
					this.SetRecords(new SortableRecordsCollection(this, sortExpression));
				return;
			}

			if (this.FilterRecord != null)
			{
				if (this.Records == null || this.Records.GetType() != typeof(FilterableRecordsCollection))
					this.SetRecords(new FilterableRecordsCollection(this));
				return;
			}

			if (this.Records == null || this.Records.GetType() != typeof(PageableRecordsCollection))
				this.SetRecords(new PageableRecordsCollection(this));
		}

		protected override void InitSchema(DataSourceSelectArguments arguments)
		{
			if (this.Source == null)
				return;
			this.InitSchemaFromEnumerable(this.Source);
		}

		protected override void InitRecords(DataSourceSelectArguments arguments)
		{
			if (this.Source == null)
				return;
			this.CreateRecords(arguments);
			this.Records.SelectArguments = arguments;
			this.Records.SetOriginalEnumerator(this.Source.GetEnumerator());
		}
	}

	#endregion // EnumerableDataSourceAdapter

	#region GenericCollectionDataSourceAdapter

	/// <summary>
	/// Adapts an ICollection&lt;T&gt; that is neither an IList nor an ICollection.
	/// </summary>
	public class GenericCollectionDataSourceAdapter : EnumerableDataSourceAdapter
	{
		public GenericCollectionDataSourceAdapter()
		{
		}

		public GenericCollectionDataSourceAdapter(DataSourceObjectView owner, object source) : base(owner, source)
		{
		}
	}

	#endregion // GenericCollectionDataSourceAdapter

	#region DataSourceControlAdapter

	/// <summary>
	/// Adapts a data source control (IDataSource): the data is selected through the control's
	/// view and then handled as an enumerable.
	/// </summary>
	public class DataSourceControlAdapter : EnumerableDataSourceAdapter
	{
		private object _dataSourceControl;

		public DataSourceControlAdapter()
		{
		}

		public DataSourceControlAdapter(DataSourceObjectView owner, object source) : base(owner, null)
		{
			this._dataSourceControl = source;
		}

		public new object Source
		{
			get { return this._dataSourceControl; }
		}

		protected IDataSource DataSourceControl
		{
			get { return this._dataSourceControl as IDataSource; }
		}

		private DataSourceView GetDataSourceView()
		{
			IDataSource dataSource = this.DataSourceControl;
			if (dataSource == null)
				return null;
			string viewName = this.OwnerView == null ? string.Empty : this.OwnerView.Name;
			return dataSource.GetView(viewName);
		}

		/// <summary>
		/// Lets a derived adapter change the arguments to what the view supports.
		/// </summary>
		protected virtual void AdjustSelectArguments(DataSourceSelectArguments arguments, DataSourceView dsView)
		{
			if (!dsView.CanRetrieveTotalRowCount)
				arguments.RetrieveTotalRowCount = false;
			if (!dsView.CanPage)
			{
				arguments.MaximumRows = 0;
				arguments.StartRowIndex = 0;
			}
			if (!dsView.CanSort)
				arguments.SortExpression = string.Empty;
		}

		/// <summary>
		/// Selects the data from the control's view, then builds schema and records from it.
		/// </summary>
		public override DataRecordCollection Select(DataSourceSelectArguments arguments)
		{
			DataSourceView dsView = this.GetDataSourceView();
			if (dsView != null)
			{
				if (arguments == null)
					arguments = DataSourceSelectArguments.Empty;
				this.AdjustSelectArguments(arguments, dsView);

				IEnumerable data = null;
				dsView.Select(arguments, delegate(IEnumerable result) { data = result; });

				if (data is System.Data.DataView)
					((System.Data.DataView)data).Sort = string.Empty;

				base.Source = data;
			}
			return base.Select(arguments);
		}

		public override void Update(object dataItem, IDictionary keys, IDictionary values, IDictionary oldValues, DataSourceViewOperationCallback callback)
		{
			DataSourceView dsView = this.GetDataSourceView();
			if (dsView != null && dsView.CanUpdate)
				dsView.Update(keys, values, oldValues, callback);
			else
				base.Update(dataItem, keys, values, oldValues, callback);
		}

		public override void Delete(IDictionary keys, IDictionary oldValues, DataSourceViewOperationCallback callback)
		{
			DataSourceView dsView = this.GetDataSourceView();
			if (dsView != null && dsView.CanDelete)
				dsView.Delete(keys, oldValues, callback);
			else
				base.Delete(keys, oldValues, callback);
		}

		public override void Insert(IDictionary values, DataSourceViewOperationCallback callback)
		{
			DataSourceView dsView = this.GetDataSourceView();
			if (dsView != null && dsView.CanInsert)
				dsView.Insert(values, callback);
			else
				base.Insert(values, callback);
		}
	}

	#endregion // DataSourceControlAdapter
}
