namespace Calrinix.Utils
{
    /// <summary>
    /// This is for databinding form input boxes to controls, i.e. ComboBoxes
    /// </summary>
    public class ComboBoxItem
    {
        public string display;
        public int key;

        public ComboBoxItem(string display, int id)
        {
            this.display = display;
            this.key = id;
        }

        /// <summary>
        /// ToString returns the display text so the combo box shows it while the key is read from
        /// the selected item.
        /// </summary>
        public override string ToString()
        {
            return this.display;
        }
    }
}
