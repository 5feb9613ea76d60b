using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// LayoutControl is a derived class of <see cref="ControlMain"/> that provides the basic capabilities for all controls (i.e. apping Styling, Templates, etc )
    /// </summary>
    public abstract class LayoutControl : ControlMain
    {
        #region Protected

        #region Methods

        /// <summary>
        /// Creates a new LayoutPane.
        /// </summary>
        /// <returns>Returns a <see cref="LayoutPane"/> instance.</returns>
        protected internal virtual LayoutPane CreateLayoutPane()
        {
            // Override to supply a derived pane type; by default a plain LayoutPane is returned.
            return new LayoutPane();
        }
        #endregion
        #endregion
    }
}
