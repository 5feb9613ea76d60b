/*
 * A drop-down editor that fills itself from an option manager and maps between displayed rows and
 * option IDs. A subclass supplies only the option type through getTypeID. After setOptionManager,
 * getOptions asks the manager for that type's list and rebuilds the items, optionally with a blank
 * row first. Each row carries an OptionData as its value, and the get and set selection methods
 * read those objects.
 */
using System;
using System.Collections;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    public abstract class DataOptionComboBox : UltraComboEditor
    {
        /// <summary>
        /// Stays null until setOptionManager is called; until then getOptions does nothing and the
        /// current items are kept.
        /// </summary>
        protected OptionManagerData manager = null;

        public abstract DataOptionType getTypeID();

        public DataOptionComboBox()
        {
        }

        public void setOptionManager(OptionManagerData m)
        {
            manager = m;
        }

        protected OptionManagerData getOptionManager()
        {
            return manager;
        }

        /// <summary>
        /// Scans items in order and selects the first whose OptionData ID equals id, skipping rows
        /// with no value; when none matches, the selection is cleared rather than left as it was.
        /// </summary>
        public void setSelectedItem(long id)
        {
            bool found = false;

            foreach (ValueListItem listItem in this.Items)
            {
                if (listItem.DataValue != null)
                {
                    OptionData d = listItem.DataValue as OptionData;
                    if (d.getID() == id)
                    {
                        this.SelectedItem = listItem;
                        found = true;
                        break;
                    }
                }
            }

            if (!found)
            {
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected or the selected value is not an OptionData, so
        /// callers cannot tell that case from an option whose ID is 0.
        /// </summary>
        public long getSelectedItem()
        {
            ValueListItem selectedItem = this.SelectedItem;
            if (selectedItem != null)
            {
                OptionData d = selectedItem.DataValue as OptionData;
                
                if (d != null)
                {
                    return d.getID();
                }
            }
            return 0;
        }

        /// <summary>
        /// Gives the whole OptionData instead of its ID, or null in the same cases where
        /// getSelectedItem returns 0.
        /// </summary>
        public OptionData getSelectedItemData()
        {
            OptionData d = null;
            ValueListItem selectedItem = this.SelectedItem;
            if (null != selectedItem)
            {
                d = selectedItem.DataValue as OptionData;
            }
            return d;
        }

        protected void setOptions(ArrayList list, bool blank)
        {
            ValueListItem item = null;            

            this.Items.Clear();

            if (list != null)
            {
                // Each row shows getName() and keeps the OptionData itself as its value, which the
                // selection methods read back.
                foreach (OptionData data in list)
                {
                    item = new ValueListItem();
                    item.DataValue = data;
                    item.DisplayText = data.getName();
                    this.Items.Add(item);
                }
            }

            // Any items already present are cleared first, so calling getOptions again
            // reloads the list rather than adding to it.
            if (blank)
            {
                // The blank row holds a new OptionData rather than null, so choosing it makes
                // getSelectedItem return that object's ID.
                item = new ValueListItem();
                item.DataValue = new OptionData();
                item.DisplayText = "";
                // The blank entry goes in at index 0, ahead of the options.
                this.Items.Insert(0, item);
            }
        }

        public void getOptions(bool all, bool blank)
        {
            if (manager != null)
            {
                // The all flag goes to the manager unchanged, along with the subclass's option
                // type.
                ArrayList items = manager.getOptionList(getTypeID(), all);
                setOptions(items, blank);
            }
        }

        public void selectString(String item)
        {
            int index = FindString(item);
            // FindString gives -1 when no row text matches, and then the selection is left
            // unchanged.
            if (index != -1)
            {
                this.SelectedIndex = index;
            }
        }

        public void setItemText(int index, String displayText)
        {
            // An index outside 0 to Count - 1 is ignored without error.
            if (index < Items.Count && index >= 0)
            {
                ValueListItem item = Items[index];
                if (item != null)
                {
                    item.DisplayText = displayText;
                }
            }
        }

        /// <summary>
        /// id is the insert position, not an option ID; addItem(0, "All") puts an "All" row first,
        /// holding a new OptionData.
        /// </summary>
        public void addItem(int id, String displayText)
        {
            ValueListItem item = new ValueListItem();
            item.DataValue = new OptionData();
            item.DisplayText = displayText;
            Items.Insert(id, item);
        }
    }

    public class DataMaritalStatusComboBox : DataOptionComboBox
    {
        public DataMaritalStatusComboBox()
            : base()
        {
        }

        public override DataOptionType getTypeID()
        {
            return DataOptionType.MARITALSTATUS;
        }
    }

    public class DataDepartmentComboBox : DataOptionComboBox
    {
        public DataDepartmentComboBox()
            : base()
        {
        }

        public override DataOptionType getTypeID()
        {
            return DataOptionType.DEPARTMENT;
        }

    }
}
