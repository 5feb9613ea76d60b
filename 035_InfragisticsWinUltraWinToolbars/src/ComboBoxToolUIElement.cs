namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// UI element for a combo box tool.
	/// </summary>
	public class ComboBoxToolUIElement : TextBoxToolUIElement
	{

        #region Constructor

        /// <summary>
        /// Initializes a new instance of ComboBoxToolUIElement.
        /// </summary>
        /// <param name="parent">The parent UIElement.</param>
		/// <param name="tool">The <see cref="ToolBase"/> for which to return the UIElement</param>
        public ComboBoxToolUIElement(UIElement parent, ToolBase tool) : base(parent, tool)
        {

        }
        #endregion // Constructor

	}
}
