using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.DataSourceControls
{
    /// <summary>
    /// Defines a parent-child relationship between one data source content/view
    /// and another.
    /// </summary>
    [ToolboxItem(false)]
    public class DataRelation : ObjectBase, ICollectionObject
    {
        #region properties/constants

        // properties used by script layer. If changed they should also be changed in the script layer.
        private const string CHILDDATAVIEWID_KEY = "DR0";
        /// <summary>
        /// These keys are shared with the client-side script and must stay the same on both sides.
        /// </summary>
        private const string CHILDCOLUMNS_KEY = "DR1";
        private const string PARENTDATAVIEWID_KEY = "DR2";
        private const string PARENTCOLUMNS_KEY = "DR3";

        /// <summary>
        /// Specifies the collection that this data relation belongs to.
        /// </summary>
        private DataRelationCollection _ownerCollection;

        #endregion properties/constants

        #region constructors
        /// <summary>
        /// Constructor. Initializes a new instance of the DataRelation class.
        /// </summary>
        public DataRelation()
        {
        }

        /// <summary>
        /// Constructor. Initializes a new instance of the DataRelation class.
        /// </summary>
        public DataRelation(string parentDataViewID, string[] parentColumns, string childDataViewID, string[] childColumns)
            : this()
        {
            // Sets the parent side first and the child side second. The column arrays are stored
            // as comma-joined strings.
            ParentDataViewID = parentDataViewID;
            ParentColumns = parentColumns;
            ChildDataViewID = childDataViewID;
            ChildColumns = childColumns;
        }
        #endregion constructors

        #region methods - public
        /// <summary>
        /// Validates this data relation.
        /// </summary>
        public void Validate()
        {
            // make local copies of the columns for better readability.
            string[] parentColumns = this.ParentColumns;
            string[] childColumns = this.ChildColumns;

            // Validate these two DataRelation parameters 
            if (parentColumns == null && childColumns == null)
            {
                return;
            }

            // Columns are paired by position, so both sides need the same count. For example,
            // parent {A,B} with child {X} fails.
            if (parentColumns.Length != childColumns.Length)
            {
                throw new ArgumentException(SR.GetString("EX_DifferentNumberParentChildColumns"));
            }
        }
        #endregion methods - public

        #region properties - public/protected

        /// <summary>
        /// Returns the collection that this data relation belongs to.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRelationCollection OwnerCollection
        {
            get
            {
                return this._ownerCollection;
            }
        }

        /// <summary>
        /// Gets or sets the identifier of the child data source view represented by this
        /// data relation.
        /// </summary>
        public string ChildDataViewID
        {
            get
            {
                return GetValue(CHILDDATAVIEWID_KEY, string.Empty);
            }
            set
            {
                SetValue(CHILDDATAVIEWID_KEY, value);
            }
        }

        /// <summary>
        /// Gets or sets the columns of the child data source view represented 
        /// by this data relation.
        /// </summary>
        [TypeConverter(typeof(ColumnNamesConverter))]
        public string[] ChildColumns
        {
            get
            {
                string stringValue = GetValue(CHILDCOLUMNS_KEY, string.Empty);
                return ConvertFromStringToArray(stringValue);

            }
            set
            {
                string arrayValue = ConvertFromArrayToString(value);
                SetValue(CHILDCOLUMNS_KEY, arrayValue);
            }
        }

        /// <summary>
        /// Gets or sets the identifier of the parent data source view represented
        /// by this data relation.
        /// </summary>
        public string ParentDataViewID
        {
            get
            {
                return GetValue(PARENTDATAVIEWID_KEY, string.Empty);
            }
            set
            {
                SetValue(PARENTDATAVIEWID_KEY, value);
            }
        }

        /// <summary>
        /// Gets or sets the columns of the parent data source view represented
        /// by this data relation.
        /// </summary>
        [TypeConverter(typeof(ColumnNamesConverter))]
        public string[] ParentColumns
        {
            get
            {
                string stringValue = GetValue(PARENTCOLUMNS_KEY, string.Empty);
                return ConvertFromStringToArray(stringValue);

            }
            set
            {
                string arrayValue = ConvertFromArrayToString(value);
                SetValue(PARENTCOLUMNS_KEY, arrayValue);
            }
        }

        /// <summary>
        /// Returns true when this data relation specifies a parent-child relationship
        /// between two views on the same data.
        /// </summary>
        public bool IsSelfReferencing
        {
            get
            {
                // An empty ID on both sides also counts as self-referencing, since unset IDs read
                // as empty strings.
                return this.ChildDataViewID == this.ParentDataViewID;
            }
        }
        #endregion properties - public/protected

        #region ICollectionObject Members

        string ICollectionObject.GetObjectType()
        {
            return "DataRelation";
        }
        /// <summary>
        /// Called after the page calls the ClearObjects method.
        /// </summary>
        void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
            this._ownerCollection = null;
        }

        /// <summary>
        /// Called by the page when this object has been added to its owning collection
        /// </summary>
        void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            // The owner is kept only when it is a DataRelationCollection; any other collection
            // leaves it null.
            this._ownerCollection = owner as DataRelationCollection;
        }

        /// <summary>
        /// Marks all the properties in this object as dirty (ie having been changed).
        /// </summary>
        void ICollectionObject.SetDirty()
        {
            // Marks every stored key dirty so that all properties are saved with the collection.
            System.Collections.ICollection keys = ViewState.Keys;
            foreach (string key in keys)
            {
                ViewState.SetItemDirty(key, true);
            }
        }

        #endregion

        /// <summary>
        /// Returns the index of this data relation from its collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int Index
        {
            get
            {
                if (this.OwnerCollection == null)
                {
                    // -1 means the relation belongs to no collection.
                    return -1;
                }
                return this.OwnerCollection.IndexOf(
            this);
            }
        }

        #region private methods
        private string[] ConvertFromStringToArray(string stringValue)
        {
            // An empty stored value gives an empty array, mirroring a null array being stored as
            // an empty string.
            if (stringValue != null && stringValue.Length == 0)
            {
                return new string[0];
            }
            // The stored format always uses a comma, independent of culture, unlike
            // ColumnNamesConverter. For example, "a, b" yields {"a","b"}.
            string[] values = stringValue.Split(new char[] { ',' });
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = values[i].Trim();
            }
            return values;
        }

        private string ConvertFromArrayToString(string[] arrayValue)
        {
            if (arrayValue == null)
            {
                return string.Empty;
            }
            return string.Join(",", arrayValue);
        }
        #endregion private methods
    }
}
