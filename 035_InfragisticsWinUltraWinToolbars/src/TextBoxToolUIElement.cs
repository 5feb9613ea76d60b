using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// UI element for a text box tool.
	/// </summary>
	public class TextBoxToolUIElement : EditorToolBaseUIElement
	{

        #region Constructor

        /// <summary>
        /// Initializes a new instance of TextBoxToolUIElement.
        /// </summary>
        /// <param name="parent">The parent UIElement.</param>
		/// <param name="tool">The <see cref="ToolBase"/> for which to return the UIElement</param>
        public TextBoxToolUIElement(UIElement parent, ToolBase tool) : base(parent, tool)
        {

        }
        #endregion // Constructor

	}
}
