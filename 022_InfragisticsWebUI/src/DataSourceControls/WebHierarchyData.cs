using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Caching;
using System.Web.UI;
using Infragistics.Web.UI.Framework.Data;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.IO;
using System.Xml.XPath;

namespace Infragistics.Web.UI.DataSourceControls
{
    #region WebHierarchyData class
    /// <summary>
    /// Wraps a single data record of a data view as a hierarchical data item.
    /// </summary>
    /// <remarks>
    /// The children of an item are found through the data relations whose parent
    /// data view is the data view of the item.
    /// </remarks>
    public class WebHierarchyData : IHierarchyData, ICustomTypeDescriptor
    {
        private DataRecord _dataRecord;
        private object _dataItem;
        private string _path;
        private List<DataRelation> _relations = null;

        private WebHierarchicalDataSource _ownerDataSource = null;

        public WebHierarchyData(DataRecord dataRecord, string viewPath, WebHierarchicalDataSource ownerDataSource)
        {
            _dataRecord = dataRecord;
            _dataItem = dataRecord.DataItem;
            _path = viewPath;
            _ownerDataSource = ownerDataSource;

            // The view path doubles as the parent data view ID. The relations that have this
            // record's view as their parent are looked up once, here.
            _relations = ownerDataSource.DataRelations.FindByParentDataViewID(viewPath);
        }

        protected List<DataRelation> Relations
        {
            get { return _relations; }
        }

        protected WebHierarchicalDataSource OwnerDataSource
        {
            get { return _ownerDataSource; }
        }


        /// <summary>
        /// Gets a value that indicates whether the designated data item has child data items.
        /// </summary>
        public virtual bool HasChildren
        {
            get
            {
                foreach (DataRelation relation in _relations)
                {
                    // A relation whose child records are not in the owner's cache is skipped, so
                    // only cached children count. With no relations the result is false.
                    DataRecordCollection childDataRecords = _ownerDataSource.GetCached(relation.ChildDataViewID);
                    if (childDataRecords == null)
                        continue;

                    string[] columns = relation.ChildColumns;
                    object[] childColumns = null;
                    foreach (DataRecord childRecord in childDataRecords) { }

                    // Parent key values are read once per relation, then compared with each child
                    // record until the first match.
                    object[] parentColumns = _dataRecord.GetValues(relation.ParentColumns);

                    foreach (DataRecord childRecord in childDataRecords)
                    {
                        childColumns = childRecord.GetValues(columns);
                        if (AreEqual(parentColumns, childColumns))
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Checks if the two arrays are equal.
        /// </summary>
        /// <param name="arr1">The first array to evaluate</param>
        /// <param name="arr2">Than second array to evaluate</param>
        /// <returns>True if both arrays have the same length and equal values.</returns>
        private bool AreEqual(object[] arr1, object[] arr2)
        {
            // Arrays of different lengths never match, e.g. one parent column against two child
            // columns.
            if (arr1.Length != arr2.Length)
            {
                return false;
            }
            for (int i = 0; i < arr1.Length; i++)
            {
                // Values are compared by position with the parent element's Equals. {5, "A"}
                // matches {5, "A"}, but a boxed int 5 does not equal a boxed long 5, so key
                // columns need the same types on both sides.
                if (!arr1[i].Equals(arr2[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the path of the data item, which is the ID of the data view it belongs to.
        /// </summary>
        public string Path
        {
            get { return _path; } 
        }


        /// <summary>
        /// Gets the item from the underlying data.
        /// </summary>
        public object Item
        {
            get { return _dataItem; }
        }       

        /// <summary>
        /// Gets the type name of the data item, which is the ID of the data view it belongs to.
        /// </summary>
        public string Type
        {
            get { return _path; } 
        }

        /// <summary>
        /// Retrieves a collection of ItemData objects for an associated child
        /// collection.
        /// </summary>
        /// <returns>A collection of child ItemData objects of the current
        /// collection.</returns>
        public virtual IHierarchicalEnumerable GetChildren()
        {
            WebHierarchicalEnumerable enumerable = new WebHierarchicalEnumerable();
            foreach (DataRelation relation in _relations)
            {
                // As in HasChildren, only cached child records are considered.
                DataRecordCollection childDataRecords = _ownerDataSource.GetCached(relation.ChildDataViewID);
                if (childDataRecords == null)
                    continue;

                string[] columns = relation.ChildColumns;
                object[] childColumns = null;
                foreach (DataRecord childRecord in childDataRecords) { }

                object[] parentColumns = _dataRecord.GetValues(relation.ParentColumns);

                foreach (DataRecord childRecord in childDataRecords)
                {
                    childColumns = childRecord.GetValues(columns);
                    // Children are appended relation by relation, in record order. Each child gets
                    // the child view ID as its path, so its own relations are found when it is
                    // wrapped.
                    if (AreEqual(parentColumns, childColumns))
                        enumerable.Add(new WebHierarchyData(childRecord, relation.ChildDataViewID, _ownerDataSource));
                }
                    
            }

            return enumerable;
        }

        /// <summary>
        /// Gets the parent data item. Always returns null.
        /// </summary>
        public IHierarchyData GetParent()
        {
            new WebHierarchicalEnumerable();
            // Always null, so the hierarchy is navigated only downward through GetChildren.
            return null;
        }

        #region ICustomTypeDescriptor Members

        System.ComponentModel.AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return System.ComponentModel.AttributeCollection.Empty;
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return this.GetType().Name;
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return null;
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return null;
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return null;
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            // When the item has no property named Name, this descriptor yields null.
            return new WebHierarchyDataPropertyDescriptor("Name");
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return null;
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return null;
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return null;
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();

            // Builds one read-only descriptor per property of the wrapped item, matched by name.
            // The attribute filter is not applied.
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(_dataItem);
            foreach (PropertyDescriptor desc in collection)
            {
                list.Add(new WebHierarchyDataPropertyDescriptor(desc.Name));
            }
            return new PropertyDescriptorCollection(list.ToArray());
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(null);
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            // Returning this for the class's own descriptors hands them the wrapper, and their
            // GetValue then reads through to Item.
            if (pd is WebHierarchyDataPropertyDescriptor)
                return this;

            return null;
        }

        #endregion

        public override string ToString()
        {
            return this.Item.ToString();
        }
    }
    
    #endregion // WebHierarchyData class



    public class WebHierarchyDataPropertyDescriptor : PropertyDescriptor
    {
        private string _name;

        public WebHierarchyDataPropertyDescriptor(string name)
            : base(name, null)
        {
            _name = name;
        }

        #region PropertyDescriptor Overrides

        public override Type ComponentType
        {
            get { return typeof(WebHierarchyData); }
        }

        public override bool IsReadOnly
        {
            get { return true; }
        }

        public override Type PropertyType
        {
            get { return typeof(string); }
        }

        public override bool CanResetValue(object o)
        {
            return false;
        }

        public override object GetValue(object o)
        {
            WebHierarchyData node = o as WebHierarchyData;
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(node.Item);
            // The lookup ignores case, so a descriptor named "name" finds a property Name.
            PropertyDescriptor desc = collection.Find(_name, true);
            if (desc != null)
            {
                return desc.GetValue(node.Item);
            }

            return null;
        }

        public override void ResetValue(object o)
        {
            // do nothing
        }

        /// <summary>
        /// Writes are discarded, in line with IsReadOnly.
        /// </summary>
        public override void SetValue(object o, object value)
        {
            //do nothing 
        }

        public override bool ShouldSerializeValue(object o)
        {
            return true;
        }

        #endregion

    
    }
}
