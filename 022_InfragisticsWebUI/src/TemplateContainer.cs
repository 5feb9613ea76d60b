namespace Infragistics.Web.UI
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;

    /// <summary>
    /// A general-purpose <see cref="System.Web.UI.INamingContainer"/> which serves as a container for another object and its DataItem bindings.
    /// </summary>
    [ToolboxItem(false)]
    [Bindable(true)]
    [ViewStateModeById]
    public class TemplateContainer : Control, INamingContainer
    {
        private object _dataItem;
        private object _item;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateContainer"/> class,
        /// data-binding it to a specified item.
        /// </summary>
        /// <param name="item">The item to which this container will be databound.</param>
        public TemplateContainer(object item)
        {
            _item = item;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateContainer"/> class without an item.
        /// </summary>
        public TemplateContainer()
        {
            _item = null;
        }

        /// <summary>
        /// The <see cref="Object"/> represented by the container.
        /// </summary>
        public virtual object Item
        {
            get { return _item; }
        }

        /// <summary>
        /// The data item of the contained object when it exposes one; otherwise the contained object itself.
        /// </summary>
        public virtual object DataItem
        {
            get
            {
                // Without an IDataObject, DataItem and Item are the same object; a null item gives
                // null.
                object o = _item;

                // Unwraps one level only: the inner DataItem is returned as is, even if it is
                // itself an IDataObject.
                if (o != null && o is IDataObject)
                    o = ((IDataObject)_item).DataItem;

                return o;
            }
        }
    }
}
