/*
 * Combo box whose only difference from its DataOptionComboBox base is returning the Location
 * option type from getTypeID.
 */
using Calrinix.Utils ;
using Calrinix.Data ;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    public class DataLocationComboBox:DataOptionComboBox
    {
        public DataLocationComboBox():base()
        {
        }

        public override DataOptionType getTypeID()
        {
            return DataOptionType.Location ;
        }

    }
}
