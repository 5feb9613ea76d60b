using System;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.DropDownLists
{
	/// <summary>
    /// A combo box to select a Data Document Type
	/// </summary>
	public class DataDocumentTypeComboBox : DataOptionComboBox
	{
        /// <summary>
        /// Initialises a new instance of the DataDocumentTypeComboBox class
        /// </summary>
        public DataDocumentTypeComboBox()
        {
        }

        /// <summary>
        /// Returns the ID of the type required
        /// </summary>
        /// <returns>The ID of the data Document Type (DataOptionType.DocumentType)</returns>
        public override DataOptionType getTypeID()
        {
            // The returned type is always DocumentType, and this override is all this subclass
            // adds to DataOptionComboBox.
            return DataOptionType.DocumentType;
        }
	}
}
