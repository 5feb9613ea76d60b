using System.ComponentModel;
using Infragistics.Web.UI.GridControls;
using System.Web.UI;


using Infragistics.Web.UI.Framework;
#if FRAMEWORK2
using System.Web.UI.Design;
#endif

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Class for declaring client event handlers.
    /// </summary>
    public class PagingClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the ClientEvents class.
        /// </summary>
        public PagingClientEvents
            (
            WebDataGrid owner, 
            Paging pager, 
            bool trackViewState
            ) : base( owner, trackViewState )
        {
            this.AddNames( this._namesLocal );
            this._paging = pager;
        }

        #endregion	//Constructors

        #region Private/Internal Properties

        private const int PageIndexChangingID = 1;
        private const int PageIndexChangedID = 2;

        private const int NumberOfPropertiesLocal = 2;

        string[] _namesLocal = new string[] { "PageIndexChanging", "PageIndexChanged" };

        Paging _paging;

        /// <summary>
        /// Returns a local reference to the behavior.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Paging Paging
        {
            get
            {
                return this._paging;
            }
        }

        protected const int NumberOfProperties = 3;
        #endregion	//Private/Internal Properties

        #region Public Properties

        /// <summary>
        /// 	<para>Get/Set the name of the JavaScript function to call when the PageIndexChanging event occurs on the client.</para>
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_PCE_PageIndexChanging")]
        public string PageIndexChanging
        {
            get
            {
                return this.GetProperty(PageIndexChangingID);
            }
            set
            {
                this.SetProperty(PageIndexChangingID, value);
            }
        }

        /// <summary>
        /// 	<para>Get/Set the name of the JavaScript function to call when the PageIndexChanged event occurs on the client.</para>
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_PCE_PageIndexChanged")]
        public string PageIndexChanged
        {
            get
            {
                return this.GetProperty(PageIndexChangedID);
            }
            set
            {
                this.SetProperty(PageIndexChangedID, value);
            }
        }

        #endregion	//Public Properties

        #region Protected/Internal Properties

        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            if (indexOfClientEventName == PageIndexChangingID)
            {
                // Ajax message bus callback support
                if (this.Paging.Grid.EnableAjax)
                    return AutoPostBackFlag.Async;

                return AutoPostBackFlag.On;
            }

            if (indexOfClientEventName == PageIndexChangedID)
                return AutoPostBackFlag.Off;

            return base.PostBackAction(indexOfClientEventName);
        }

        #endregion	//Protected/Internal Properties
    }
}
