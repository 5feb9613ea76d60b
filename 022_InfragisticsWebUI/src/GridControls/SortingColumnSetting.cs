/*
 * Holds per-column sorting options for the grid, plus a typed collection of them.
 * SortingColumnSetting keeps its single option, Sortable, which is true when unset, in the base
 * class's indexed property store sized by PropCount. SortingColumnSettings wraps the base column
 * setting collection with typed add, insert, remove, lookup and indexers. When the base collection
 * needs a new item, it creates a SortingColumnSetting bound to the collection's grid.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.ComponentModel;

using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;


namespace Infragistics.Web.UI.GridControls
{
    #region SortingColumnSetting

    /// <summary>
    /// Sorting settings for a column.
    /// </summary>
    public class SortingColumnSetting : ColumnSetting
    {
        #region Construction

        /// <summary>
        /// Binds the setting to a grid. The parameterless constructor leaves binding to the base
        /// class.
        /// </summary>
        public SortingColumnSetting(WebDataGrid grid)
            : base(grid)
        {
        }

        public SortingColumnSetting()
        {
        }

        #endregion Construction

        #region Overrides


        #region Public Properties

        #region Sortable

        /// <summary>
        /// Reads true when no value has been stored.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("LD_P_Sortable")]
        public bool Sortable
        {
            get
            {
                return GetValue<bool>(0, true);
            }
            set
            {
                SetValue((int)SortingColumnSettingProps.Sortable, value);
            }
        }

        #endregion Sortable

        #region PropCount

        /// <summary>
        /// Tells the base store how many property slots this setting uses, taken from the enum's
        /// Count member.
        /// </summary>
        protected override int PropCount
        {
            get { return (int)SortingColumnSettingProps.Count; }
        }

        #endregion PropCount
        #endregion Public Properties

        #endregion Overrides
    }

    #endregion SortingColumnSetting

    #region SortingColumnSettings

    /// <summary>
    /// Custom Collection that holds column sorting information
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SortingColumnSettings : ColumnSettingCollection
    {
        #region Construction

        public SortingColumnSettings(WebDataGrid grid)
            : base(grid)
        {
        }

        public SortingColumnSettings()
        {
        }

        #endregion Construction

        #region Public


        #region Add

        /// <summary>
        /// Adds a <SPAN class="SRC">SortingColumnSetting</SPAN> object to the <SPAN class="SRC">SortingColumnSettings</SPAN> .
        /// </summary>
        /// <param name="columnSetting"></param>
        public void Add(SortingColumnSetting columnSetting)
        {
            // Marks the collection dirty only after view state tracking has started, so items
            // added later are persisted.
            this.InternalAdd(columnSetting);

            if (((IStateManager)this).IsTrackingViewState)
            {
                base.SetDirty();
            }
        }

        #endregion Add

        #region IndexOf

        public int IndexOf(SortingColumnSetting item)
        {
            return base.IndexOf(item);
        }

        #endregion IndexOf

        #region Insert

        public void Insert(int index, SortingColumnSetting item)
        {
            base.InternalInsert(index, item);
        }

        #endregion Insert

        #region Contains

        public bool Contains(SortingColumnSetting item)
        {
            return base.Contains(item);
        }

        #endregion Contains

        #region Remove

        public void Remove(SortingColumnSetting item)
        {
            this.InternalRemove(item);
        }

        #endregion Remove

        #region Default Indexer


        /// <summary>
        /// Gets or sets the <SPAN class="SRC">SortingColumnSetting</SPAN> object at the indicated index.
        /// </summary>
        /// <param name="index"></param>
        public SortingColumnSetting this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if the item at the index is not a
                // SortingColumnSetting.
                return (SortingColumnSetting)this.List[index];
            }
            set
            {
                this.List[index] = value;
            }
        }

        #endregion Default Indexer

        #region String Indexer
        /// <summary>
        /// Gets the <SPAN class="SRC">SortingColumnSetting</SPAN> object for the indicated column key.
        /// </summary>
        public SortingColumnSetting this[string columnKey]
        {
            get
            {
                // Returns null when the base item for the key is not a SortingColumnSetting.
                return base[columnKey] as SortingColumnSetting;
            }
        }
        #endregion String Indexer
        #endregion Public

        /// <summary>
        /// Ignores objectType and creates a setting bound to this collection's grid.
        /// </summary>
        protected internal override ICollectionObject CreateCollectionObject(String objectType)
        {
            return new SortingColumnSetting(this.Grid);
        }
    }

    #endregion SortingColumnSettings
}
