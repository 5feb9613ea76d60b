using System;

using System.Collections;

using System.Collections.Generic;

using System.ComponentModel;

using System.Reflection;

using System.Web.UI;

using System.Web.UI.WebControls;


namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
    /// Provides the records and schema of an underlying data source to its owning view.
	/// </summary>
	public abstract class DataSourceAdapter : IDataSourceAdapter, IStateManager
	{
		/// <summary>
		/// Adapter between an owning view and a bound source. Derived types build the schema and
		/// records, and schema, key and records are kept in view state across postbacks.
		/// </summary>
		private DataSourceObjectView owner;

		private object source;
		
		private DataFieldCollection _schema;
		private DataRecordCollection _records;
		private DataField [] primaryKey;
        private FilterRecord filterRecord;
        private StateBag _viewState;
        /// <summary>
        /// -1 means unknown, and GetRecordViewCount then also returns -1.
        /// </summary>
        private int _recordCount = -1;

        /// <summary>
        /// Initializes an instance of <see cref="DataSourceAdapter"/>.
        /// </summary>
        public DataSourceAdapter() { }

        /// <summary>
        /// Initializes an instance of <see cref="DataSourceAdapter"/>.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="source"></param>
        public DataSourceAdapter(DataSourceObjectView owner, object source) 
        { 
            this.owner = owner;
            this.Source = source;
        }

		/// <summary>
		/// Determines the owning view that's responsible for the instance.
		/// </summary>
		public DataSourceObjectView OwnerView
		{
			get
			{
				return this.owner;
			}
			set
			{
				this.owner = value;
			}
		}

		/// <summary>
		/// Gets or sets the source of the data.
		/// </summary>
		/// <remarks>
		/// <p>
		/// The source must be an <b>IEnumerable</b>, <b>IListSource</b> or <b>IDataSource</b>.
		/// </p>
		/// </remarks>
		public virtual object Source
		{
			get
			{
				return source;
			}
			set
			{
				// Any assignment, even of the same source, replaces the schema with an empty one.
				// The key fields still belong to the old schema until PrimaryKey is set again.
				source = value;
				
				// Clear schema
				this._schema = new DataFieldCollection();
			}
		}
        
		/// <summary>
		/// Gets the filtering expression used to filter data rows when retrieving data from a data source.
		/// </summary>
		public virtual string RowFilter
		{
			get
			{
				if (this.OwnerView != null && this.OwnerView.OwnerDataSource != null)
					return this.OwnerView.OwnerDataSource.RowFilter;
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="ParameterCollection"/> objects that are used when update operations are performed.
		/// </summary>
		public virtual ParameterCollection UpdateParameters
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="ParameterCollection"/> objects that are used when delete operations are performed.
		/// </summary>
		public virtual ParameterCollection DeleteParameters
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="ParameterCollection"/> objects that are used when insert operations are performed.
		/// </summary>
		public virtual ParameterCollection InsertParameters
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the format string used to determine the parameter name for original values parameters.
		/// </summary>
		public virtual string OldValuesParameterFormatString
		{
			get
			{
                // Old-value parameters use the plain field name.
                return "{0}";
			}
		}

		/// <summary>
		/// Gets the total number of records available in the underlying data source before paging is applied.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			return this._recordCount;
		}

        /// <summary>
        /// Sets the count of records in the underlying data table
        /// </summary>
        /// <param name="recordCount"></param>
        protected void InitRecordCount(int recordCount)
        {
            this._recordCount = recordCount;
        }

		/// <summary>
		/// Gets the total number of records available in the underlying data source after paging is applied.
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordViewCount()
		{
			if (this.Records == null || this.GetRecordCount() == -1)
				return -1;

			if (this.Records.SelectArguments != null &&
				this.Records.SelectArguments.MaximumRows > 0)
			{
				// The last page may be short. Example: 95 records, start 90, maximum 10 gives 5. A
				// maximum of 0 means no paging, so the full count is returned.
				if (this.Records.SelectArguments.StartRowIndex +
					this.Records.SelectArguments.MaximumRows >
					this.GetRecordCount())
					return this.GetRecordCount() - this.Records.SelectArguments.StartRowIndex;
				else
					return this.Records.SelectArguments.MaximumRows;
			}

			return this.GetRecordCount();
		}

		/// <summary>
		/// Gets the schema of the data in the data source.
		/// </summary>
        public virtual DataFieldCollection Schema
        {
            get
            {
                return this._schema;
            }
        }

        /// <summary>
        /// Sets the schema of the underlying data.
        /// </summary>
        /// <param name="schema"></param>
        protected virtual void SetSchema(DataFieldCollection schema)
        {
            this._schema = schema;
        }

        /// <summary>
        /// Gets the collection of the records retrieved by the <see cref="DataSourceAdapter"/>.
        /// </summary>
        public virtual DataRecordCollection Records
        {
            get
            {
                return this._records;
            }
        }

        /// <summary>
        /// Sets the collection of records retrieved by the <see cref="DataSourceAdapter"/>.
        /// </summary>
        /// <param name="records"></param>
        protected virtual void SetRecords(DataRecordCollection records)
        {
            this._records = records;
        }

        /// <summary>
        /// Gets/sets the primary key of the data
        /// </summary>
        public DataField[] PrimaryKey
        {
            get
            {
                return this.primaryKey;
            }
            set
            {
                // Clears the key flag on the previous key fields before marking the new ones.
                if (this.primaryKey != null)
                {
                    for (int i = 0; i < this.primaryKey.Length; i++)
                        this.primaryKey[i].IsDataKeyField = false;
                }

                this.primaryKey = value;

                if (this.primaryKey != null)
                {
                    for (int i = 0; i < this.primaryKey.Length; i++)
                    {
                        DataField field = this.primaryKey[i];

                        // On failure, primaryKey is already replaced and the earlier fields are
                        // already flagged.
                        if (!this.Schema.Contains(field))
                            throw new InvalidOperationException(SR.GetString("DataSourceAdapter_InvalidDataKeyField"));

                        field.IsDataKeyField = true;
                    }
                }
            }
        }

		/// <summary>
		/// Populates a sorted data collection using the supplied select arguments.
		/// </summary>
		/// <param name="arguments"></param>
		/// <returns></returns>
		public virtual DataRecordCollection  Select( DataSourceSelectArguments arguments ) 
        {
            // The schema must be built before the key names are resolved against it. The filter is
            // set before InitRecords so derived types can use it. OwnerView and its
            // OwnerDataSource must not be null here.
            if (this.Source != null)
            {
                // Generate the schema
                this.InitSchema(arguments);


				if (!string.IsNullOrEmpty(this.OwnerView.DataKeyFields))
				{
					// Comma-separated names, trimmed, with optional brackets: " [Order ID], Name"
					// gives "Order ID" and "Name". An unknown name throws.
					string[] dataKeysField = this.OwnerView.DataKeyFields.Split(new char[] { ',' });


					DataField[] dataKeys = new DataField[dataKeysField.Length];

					for (int i = 0; i < dataKeys.Length; i++)
					{
						string key = dataKeysField[i].Trim();
						if (key.StartsWith("["))
							key = key.Substring(1);
						if (key.EndsWith("]"))
							key = key.Substring(0, key.Length - 1);

						DataField dataField = this.Schema[key];

						if (dataField == null)
							throw new InvalidOperationException(SR.GetString("DataSourceAdapter_InvalidDataKeyField"));

						dataKeys[i] = dataField;

					}

					this.PrimaryKey = dataKeys;
				}



                if (this.OwnerView.OwnerDataSource.RowFilter.Length > 0)
                    this.filterRecord = new FilterRecord( this , this.OwnerView.OwnerDataSource.RowFilter);
                else
                    this.filterRecord = null;

                this.InitRecords(arguments);

				if (arguments != null && arguments.RetrieveTotalRowCount)
					arguments.TotalRowCount = this.GetRecordCount();
            }
            else if (Records != null)
            {
                // With no source, records restored from view state supply the total count through
                // their select arguments.
                this.InitRecordCount(Records.SelectArguments.TotalRowCount);

				if (arguments != null && arguments.RetrieveTotalRowCount)
					arguments.TotalRowCount = this.GetRecordCount();
            }

            return this.Records;
        }
        
		/// <summary>
		/// Updates the line of data in the current view using the supplied parameters.
		/// </summary>
		/// <param name="dataItem"></param>
		/// <param name="keys"></param>
		/// <param name="values"></param>
		/// <param name="oldValues"></param>
		/// <param name="callback"></param>
		public virtual void Update(object dataItem, IDictionary keys, IDictionary values, IDictionary oldValues, DataSourceViewOperationCallback callback) 
        {
            if (this.Records != null && this.Records.InnerList != null)
            {
                foreach (DictionaryEntry entry in keys)
                {
                    DataRecord record = this.Records.FromKeyInner(entry.Value);

                    if (record != null)
                    {
                        foreach (DictionaryEntry val in values)
                        {
                            // Only values that also have an old value are written. The values are
                            // compared as objects, by reference, so two separately boxed equal
                            // numbers count as changed.
                            if (oldValues.Contains(val.Key) && oldValues[val.Key] != val.Value)
                            {
                                record.SetValue(val.Key.ToString(), val.Value);
                            }
                        }
                    }
                }
            }
        }
        
		/// <summary>
		/// Deletes the line of data in the current view using the supplied parameters.
		/// </summary>
		/// <param name="keys"></param>
		/// <param name="oldValues"></param>
		/// <param name="callback"></param>
		public virtual void Delete(System.Collections.IDictionary keys, System.Collections.IDictionary oldValues, DataSourceViewOperationCallback callback) 
        {
            if (this.Records != null && this.Records.InnerList != null)
            {
                foreach (DictionaryEntry entry in keys)
                {
                    this.Records.RemoveInner(entry.Value);
                }
            }
        }
        
		/// <summary>
		/// Inserts the line of data in the current view using the supplied parameters.
		/// </summary>
		/// <param name="values"></param>
		/// <param name="callback"></param>
		public virtual void Insert(System.Collections.IDictionary values, DataSourceViewOperationCallback callback) 
        {
            if (this.Records != null && this.Records.InnerList != null)
            {
                DataRecord record = this.Records.AddNewInner();

                foreach (DictionaryEntry entry in values)
                {
                    record.SetValue(entry.Key.ToString(), entry.Value);
                }

                // Enumeration restarts from the inner list, which now holds the added record.
                this.Records.SetOriginalEnumerator(this.Records.InnerList.GetEnumerator());
            }
        }

        #region Methods

        #region InitSchemaFromBindingList

        protected virtual bool InitSchemaFromBindingList(System.ComponentModel.IBindingList bindingList)
        {
            if (bindingList == null)
                return false;

            foreach (object o in bindingList)
            {
            }

            return true;
        }
        #endregion //InitSchemaFromBindingList

        #region InitSchemaFromEnumerable

        protected virtual void InitSchemaFromEnumerable(IEnumerable enumerable)
        {
			// When Reset is not supported, the fresh enumerator is used as is.
			IEnumerator enumerator = enumerable.GetEnumerator();

			// Some enumerators do not support Reset; in that case continue as normal.
			try
			{
				enumerator.Reset();
			}
			catch (NotSupportedException)
			{ }

			PropertyDescriptorCollection propertyDescriptors = null;

			// A typed list describes its properties without any item. Otherwise the first item's
			// properties are used, so an empty untyped source leaves the schema unchanged.
			if (enumerable is ITypedList)
			{
				ITypedList typedList = (ITypedList)enumerable;
				propertyDescriptors = typedList.GetItemProperties( null );
			}
			else if (enumerator.MoveNext())
			{
				propertyDescriptors = TypeDescriptor.GetProperties(enumerator.Current);
			}
			

            if (propertyDescriptors != null)
            {
                // Init must run before Clear, because it reads the existing fields.
                this.Schema.Init(propertyDescriptors); // prepares storage in the DataField objects for what's to come...

				// Clear out the schema before we add the properties.
				this.Schema.Clear();

                foreach (PropertyDescriptor descriptor in propertyDescriptors)
                {
                    // Properties of list type are not made into fields.
                    if (!typeof(System.Collections.IList).IsAssignableFrom(descriptor.PropertyType))
                        this.Schema.Add(new DataField(descriptor.Name, descriptor.PropertyType, descriptor, ((IStateManager)this).IsTrackingViewState));
                }
            }
        }
        #endregion //InitSchemaFromEnumerable

        #region CreateRecords

        /// <summary>
        /// Implemented by derived types to retrieve the records from the derived type.
        /// </summary>
        /// <param name="arguments">Additional data for the retrieval such as the maximum rows</param>
        protected abstract void CreateRecords(DataSourceSelectArguments arguments);
        #endregion //CreateRecords

        #region InitSchema

        /// <summary>
        /// Implemented by derived types to build the schema of the underlying data.
        /// </summary>
        /// <param name="arguments">Additional data for the retrieval such as the maximum rows</param>
        protected abstract void InitSchema(DataSourceSelectArguments arguments);
        #endregion //InitSchema

        #region InitRecords

        /// <summary>
        /// Implemented by derived types to populate the records of the underlying data.
        /// </summary>
        /// <param name="arguments">Additional data for the retrieval such as the maximum rows</param>
        protected abstract void InitRecords(DataSourceSelectArguments arguments);
        #endregion //InitRecords

		#region FilterRecord
		public FilterRecord FilterRecord
		{
			get { return this.filterRecord; }
		}
		#endregion //FilterRecord

        #endregion //Methods

        #region IStateManager

        /// <summary>
        /// Returns the view state of the object.
        /// </summary>
        protected StateBag ViewState
        {
            get
            {
                if (this._viewState == null)
                {
                    this._viewState = new StateBag();
                }
                return this._viewState;
            }
        }

        /// <summary>
        /// Restores view state to the implementing object.
        /// </summary>
        /// <param name="state">An object that represents the saved view state.</param>
        protected virtual void LoadViewState(object state)
        {
            // Expects the four slots written by SaveViewState: own state, schema, key indices,
            // records.
            ArrayList stateValues = state as ArrayList;

            if (stateValues[0] != null)
            {
                ((IStateManager)ViewState).LoadViewState(stateValues[0]);
            }
            if (stateValues[1] != null)
            {
                this.SetSchema(new DataFieldCollection());

                // The new schema tracks changes before loading when the adapter already tracks.
                if (((IStateManager)this).IsTrackingViewState)
                {
                    ((IStateManager)Schema).TrackViewState();
                }

                ((IStateManager)Schema).LoadViewState(stateValues[1]);
            }
            if (stateValues[2] != null)
            {
                // Indices refer to schema positions, so the schema must be restored first.
                int[] primKeyIndices = (int[])stateValues[2];

                DataField[] primaryKey = new DataField[primKeyIndices.Length];

                for (int i = 0; i < primaryKey.Length; i++)
                {
                    primaryKey[i] = this.Schema[primKeyIndices[i]];
                }

                this.PrimaryKey = primaryKey;
            }
            if (stateValues[3] != null)
            {
                if (Records == null)
                    this.SetRecords(new DataRecordCollection(this));

                ((IStateManager)Records).LoadViewState(stateValues[3]);
                // The count is taken from the restored records, not from the source.
                this.InitRecordCount(this.Records.InnerList.Count);
            }
        }

        /// <summary>
        /// Saves the current accumulated changes of the implementing object's state.
        /// </summary>
        /// <returns>The saved view state.</returns>
        protected virtual object SaveViewState()
        {
            ArrayList stateValues = new ArrayList();

            stateValues.Add(((IStateManager)ViewState).SaveViewState());
            stateValues.Add((Schema == null) ? null : ((IStateManager)Schema).SaveViewState());
            // Key fields are saved by schema position: fields at positions 0 and 3 are saved as
            // {0, 3}. An empty key is saved as null, and loading then leaves PrimaryKey unchanged.
            if (this.PrimaryKey != null && this.PrimaryKey.Length > 0)
            {
                int[] index = new int[this.PrimaryKey.Length];

                for (int i = 0; i < this.PrimaryKey.Length; i++)
                {
                    index[i] = this.Schema.IndexOf(this.PrimaryKey[i]);
                }

                stateValues.Add(index);
            }
            else
            {
                stateValues.Add(null);
            }
            stateValues.Add((Records == null) ? null : ((IStateManager)Records).SaveViewState());

            return stateValues;
        }

        /// <summary>
        /// Causes the implementing object to track changes to its view state so that they can be stored in the object's 
        /// <see cref="StateBag"/> object, which is accessible through <see cref="ViewState"/>.
        /// </summary>
        protected virtual void TrackViewState()
        {
            ((IStateManager)ViewState).TrackViewState();

            // Records are not switched to tracking here.
            if (Schema != null)
                ((IStateManager)Schema).TrackViewState();
        }

        // Explicit IStateManager implementation
        bool IStateManager.IsTrackingViewState
        {
            get { return ((IStateManager)ViewState).IsTrackingViewState; }
        }

        void IStateManager.LoadViewState(object state)
        {
            LoadViewState(state);
        }

        object IStateManager.SaveViewState()
        {

            return SaveViewState();
        }

        void IStateManager.TrackViewState()
        {
            TrackViewState();
        }

        #endregion
    }

    
}
