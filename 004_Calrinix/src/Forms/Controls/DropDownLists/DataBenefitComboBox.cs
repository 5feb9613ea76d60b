using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls.DropDownLists;

namespace Calrinix.Forms.Controls.DropDownLists
{
    /// <summary>
    /// Summary description for DataBenefitComboBox.
    /// </summary>
    public class DataBenefitComboBox : DataOptionComboBox
    {
        public DataBenefitComboBox() : base()
        {

        }

        /// <summary>
        /// Return the type ID
        /// </summary>
        public override DataOptionType getTypeID()
        {
            // The base class uses this value to choose which configured option category is loaded;
            // returning another type would list the wrong choices.
            return DataOptionType.Benefits;
        }
    }
}
