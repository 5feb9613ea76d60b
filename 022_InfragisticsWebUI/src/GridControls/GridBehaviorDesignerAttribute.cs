using System;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Associates a grid behavior with the designer type that is appropriate for use as its UI host.
    /// </summary>
    public class GridBehaviorDesignerAttribute : Attribute
    {
        /// <summary>
        /// Only one of the two fields is set, depending on which constructor was used. The other
        /// stays null.
        /// </summary>
        private Type _designerType;
        
        /// <summary>
        /// Initializes a new instance of GridBehaviorDesignerAttribute.
        /// </summary>
        /// <param name="designerType">The designer type to associate with the grid behavior.</param>
        public GridBehaviorDesignerAttribute(Type designerType)
        {
            _designerType = designerType;
        }

        /// <summary>
        /// Initializes a new instance of GridBehaviorDesignerAttribute.
        /// </summary>
        /// <param name="designerTypeName">The name of the system.componentmodel.designer type to associate with the grid behavior.</param>
        public GridBehaviorDesignerAttribute(string designerTypeName)
        {
            // When this constructor is used, DesignerType stays null, so callers should check both
            // properties.
            _designerTypeName = designerTypeName;
        }
        /// <summary>
        /// Gets the designer type that is to be used as the host user interface (UI) for the grid behavior.
        /// </summary>
        public Type DesignerType
        { 
            get { return this._designerType; }
        }

        private string _designerTypeName;
        /// <summary>
        /// Gets a string name of a custom designer to use for this grid behavior.
        /// </summary>
        public string DesignerTypeName
        {
            get { return _designerTypeName; }
        }
    }
}
