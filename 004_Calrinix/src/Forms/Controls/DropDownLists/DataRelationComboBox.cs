/*
 * Combo box whose only difference from its DataOptionComboBox base is returning the Relationship
 * option type from getTypeID.
 */
using Calrinix.Utils ;
using Calrinix.Data ;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    public class DataRelationComboBox:DataOptionComboBox
    {
        public DataRelationComboBox():base()
        {
        }

        public override DataOptionType getTypeID()
        {
            return DataOptionType.Relationship ;
        }

    }
}
