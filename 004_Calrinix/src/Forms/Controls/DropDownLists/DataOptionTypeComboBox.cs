/*
 * Shows option types from a manager in a drop-down and converts between the selected entry and its
 * numeric ID. Call setManager before getOptions. getOptions appends to the existing items without
 * clearing them. setSelectedItem and getSelectedItem both rely on each item's DataValue holding an
 * OptionTypeData.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Collections;
using Calrinix.Data;

namespace Calrinix.Forms.Controls.DropDownLists
{
	public class DataOptionTypeComboBox : UltraComboEditor
	{
		private OptionTypeManagerData manager;

		public DataOptionTypeComboBox()
		{
		}

		public void setManager(OptionTypeManagerData m)
		{
			manager = m;
		}
	
		/// <summary>
		/// Walks the items in order and selects the first one whose ID matches, skipping items with
		/// a null DataValue. If nothing matches, the current selection is left unchanged.
		/// </summary>
		public void setSelectedItem(long id)
		{
			OptionTypeData o = null;

			foreach(ValueListItem item in this.Items)
			{
				if(item.DataValue != null)
				{
					o = item.DataValue as OptionTypeData;
					if(o.getID() == id)
					{
						SelectedItem = item;
						break;
					}
				}
			}
		}
		
		public long getSelectedItem()
		{
			ValueListItem item = this.SelectedItem;

			if(item != null)
			{
				OptionTypeData o = item.DataValue as OptionTypeData;
				if(o != null)
				{
					return o.getID();
				}
			}
			// Returns 0 when nothing is selected or the selected item carries no OptionTypeData.
			return 0;
		}


		/// <summary>
		/// Adds nothing when no manager is set or the manager returns a null list.
		/// </summary>
		public void getOptions(bool employersafe, bool healthAndSafety)
		{
			ValueListItem item = null;

            if (manager != null)
            {
                ArrayList list = manager.getOptionTypeList();
                if (list != null)
                {
                    long emple = 22;
                    long sic = 21;
                    long ohs = 12;
                    long thisID;

                    foreach (OptionTypeData data in list)
                    {
                        thisID = data.getID();
                        // With employersafe, every ID except 22 is added; with healthAndSafety,
                        // only 22, 21 and 12. If both are true, every type is added, since 22
                        // passes the second test. If both are false, nothing is added.
                        if ((employersafe && thisID != emple) || (healthAndSafety && (thisID == emple || thisID == sic || thisID == ohs)))
                        {
                            item = new Infragistics.Win.ValueListItem();
                            item.DataValue = data;
                            item.DisplayText = data.getName();

                            this.Items.Add(item);
                        }
                    }
                }
            }
		}
	}
}
