using System;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Associates a behavior with a particular behavior type.
    /// </summary>
    public class GridBehaviorAttribute : Attribute
    {
        /// <summary>
        /// Holds the behavior type given when the attribute is constructed. This class never
        /// validates it, so it can be null.
        /// </summary>
        private Type _behaviorType;
        /// <summary>
        /// Initializes a new instance of GridBehaviorAttribute.
        /// </summary>
        /// <param name="behaviorType"></param>
        public GridBehaviorAttribute(Type behaviorType)
        {
            _behaviorType = behaviorType;
        }
        /// <summary>
        /// Gets the behavior type associated with this attribute.
        /// </summary>
        public Type BehaviorType
        {
            get { return this._behaviorType; }
        }
    }
}
