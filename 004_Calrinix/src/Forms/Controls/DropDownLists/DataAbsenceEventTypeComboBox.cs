using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
    /// <summary>
    /// The DataAbsenceEventTypeComboBox defines a UIElement upon which a list of the available Absence Event Types can be selected.
    /// </summary>
    public class DataAbsenceEventTypeComboBox : DataOptionComboBox
    {
        /// <summary>
        /// Initializes a new instance of the DataAbsenceEventTypeComboBox class.
        /// </summary>
        public DataAbsenceEventTypeComboBox() : base() { }

        /// <summary>
        /// This property specifies the DataOptionType associated with these combobox.
        /// </summary>
        /// <returns>The DataOptionType to bind to this UIElement.</returns>
        public override DataOptionType getTypeID()
        {
            // This is fixed to AbsenceEventType, so every instance is tied to that one option
            // type; other option lists need their own subclass overriding getTypeID.
            return DataOptionType.AbsenceEventType;
        }
    }
}
