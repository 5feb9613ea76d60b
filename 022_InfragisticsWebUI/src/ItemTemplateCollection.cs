namespace Infragistics.Web.UI
{
    using System.Web.UI;


    /// <summary>
    /// Represents a collection of item templates.
    /// </summary>
    public class ItemTemplateCollection : ControlCollection
    {
        /// <summary>
        /// Initializes a new instance of the ControlCollection class.
        /// </summary>
        /// <param name="control">The Control that represents the owner of the resulting control collection.</param>
        public ItemTemplateCollection(Control control)
            : base(control)
        {
        }

        /// <summary>
        /// A convenience member for accessing the item templates in the collection without casting.
        /// </summary>
        /// <param name="index">The zero-based index position of the control to retrieve from the collection.</param>
        /// <returns>An ItemTemplate object that represents the control at the specified index location.</returns>
        public new ItemTemplate this[int index]
        {
            // The cast throws InvalidCastException if a control other than an ItemTemplate was
            // added through the base collection, since Add is not restricted here.
            get { return (ItemTemplate) base[index]; }
        }
    }
}
