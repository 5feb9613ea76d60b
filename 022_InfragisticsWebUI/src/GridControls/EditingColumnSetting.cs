using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Editing settings for a column
    /// </summary>
    public class EditingColumnSetting : ColumnEditSetting
    {
        public EditingColumnSetting(WebDataGrid grid)
            : base(grid)
        {
        }

        public EditingColumnSetting()
        {
        }
    }

    #region EditingColumnCollection

    /// <summary>
    /// Custom Collection that holds column editing information
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EditingColumnSettings : ColumnSettingCollection
    {
        /// <summary>
        /// Every objectType yields an EditingColumnSetting tied to this collection's grid.
        /// </summary>
        protected internal override ICollectionObject CreateCollectionObject(String objectType)
        {
            return new EditingColumnSetting(this.Grid);
        }

        public EditingColumnSettings(WebDataGrid grid)
            : base(grid)
        {
        }

        public EditingColumnSettings()
        {
        }

        /// <summary>
        /// Adds an <SPAN class="SRC">EditingColumnSetting</SPAN> object to the <SPAN class="SRC">EditingColumnSettings</SPAN> .
        /// </summary>
        /// <param name="columnEditor"></param>
        public void Add(EditingColumnSetting columnEditor)
        {
            this.InternalAdd(columnEditor);

            // Marked dirty only while tracking, so settings added in markup are not written to
            // view state again.
            if (((IStateManager)this).IsTrackingViewState)
            {
                base.SetDirty();
            }
        }

        public int IndexOf(EditingColumnSetting item)
        {
            return base.IndexOf(item);
        }

        /// <summary>
        /// Unlike Add, Insert does not mark the collection dirty.
        /// </summary>
        public void Insert(int index, EditingColumnSetting item)
        {
            base.InternalInsert(index, item);
        }

        public bool Contains(EditingColumnSetting item)
        {
            return base.Contains(item);
        }
        public void Remove(EditingColumnSetting item)
        {
            this.InternalRemove(item);
        }

        /// <summary>
        /// Gets or sets the <SPAN class="SRC">EditingColumnSetting</SPAN> object at the indicated index.
        /// </summary>
        /// <param name="index"></param>
        public EditingColumnSetting this[int index]
        {
            get
            {
                return (EditingColumnSetting)this.List[index];
            }
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Gets the <SPAN class="SRC">EditingColumnSetting</SPAN> object for the indicated column key.
        /// </summary>
        public EditingColumnSetting this[string columnKey]
        {
            get
            {
                // Returns null for an unknown key, or when the entry is not an
                // EditingColumnSetting.
                return base[columnKey] as EditingColumnSetting;
            }
        }
    }

    #endregion //EditingColumnCollection
}
