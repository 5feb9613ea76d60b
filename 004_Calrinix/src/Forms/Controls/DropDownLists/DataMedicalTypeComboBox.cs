/*
 * Combo box that differs from its DataOptionComboBox base only by returning the
 * MedicalAttendanceTypes option type from getTypeID.
 */
using Calrinix.Utils ;
using Calrinix.Data ;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    public class DataMedicalTypeComboBox:DataOptionComboBox
    {
        public DataMedicalTypeComboBox():base()
        {
        }

        public override DataOptionType getTypeID()
        {
            return DataOptionType.MedicalAttendanceTypes ;
        }

    }
}
