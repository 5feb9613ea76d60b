/*
 * Subclasses DataOptionComboBox and changes only getTypeID, which returns
 * DataOptionType.riskCategory. The constructor just calls the base constructor.
 */
using System.Windows.Forms;
using Calrinix.Data.Enums;

namespace  Calrinix.Forms.Controls.DropDownLists
{
    public class DataRiskCategoryComboBox:DataOptionComboBox
    {
        public DataRiskCategoryComboBox():base()
        {
        }

        public override DataOptionType getTypeID()
        {
            return DataOptionType.riskCategory;
        }
    }
}
