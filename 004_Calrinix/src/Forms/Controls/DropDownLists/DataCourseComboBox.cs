/*
 * Subclasses DataOptionComboBox and changes only getTypeID, which returns DataOptionType.course.
 * The constructor just calls the base constructor.
 */
using System.Windows.Forms;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    public class DataCourseComboBox:DataOptionComboBox
    {
        public DataCourseComboBox():base()
        {
           
        }

        public override DataOptionType getTypeID()
        {
            return DataOptionType.course;
        }

       
    }
}
