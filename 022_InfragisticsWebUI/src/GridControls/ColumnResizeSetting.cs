using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a setting that is used in the column resizing behavior.
    /// </summary>
    public class ColumnResizeSetting : ColumnSetting
    {		
        #region Member Variables
		/// <summary>
		/// -1 means no limit has been set. It is also the default used for designer serialization.
		/// </summary>
		private const int _minimumWidthDefault = -1;
        private const int _maximumWidthDefault = -1;

        /// <summary>
        /// Positional property indexes. They must stay in the range 0 to PropCount-1 and keep this
        /// order, because client state refers to properties by index.
        /// </summary>
        private const int EnableResizeID = 0;
        private const int MinimumWidthID = 1;
        private const int MaximumWidthID = 2;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="ColumnResizeSetting"/> class.
		/// </summary>
        public ColumnResizeSetting(WebDataGrid grid) : base(grid)
        {
        }

        /// <summary>
        /// Creates a new instance of the ColumnResizeSetting class.
        /// </summary>
        public ColumnResizeSetting()
        {
        }
		#endregion // Constructor		

		#region Properties

		#region Public Properties
		#region EnableResize
		/// <summary>
		/// Gets/Sets a the value indicating whether the column can be resized.
		/// </summary>
		[LocalizedDescription("LD_P_EnableResize")]
		[DefaultValue(true)]
		public bool EnableResize
		{
			get
			{
				return this.GetValue(EnableResizeID, true);
			}
			set
			{
				this.SetValue(EnableResizeID, value);
			}
		}
		#endregion // EnableResize

		#region MinimumWidth
		/// <summary>
		/// Gets/sets the minimum width of a column when is is resized via dragging.
		/// </summary>
        [LocalizedDescription("LD_P_MinimumWidth")]
		[DefaultValue(_minimumWidthDefault)]
		public int MinimumWidth
		{
			get
			{
				return this.GetValue(MinimumWidthID, _minimumWidthDefault);
			}
			set
			{
				this.SetValue(MinimumWidthID, value);
			}
		}
		#endregion // MinimumWidth

		#region MaximumWidth
		/// <summary>
		/// Gets/sets the maximum width of a column when is is resized via dragging.
		/// </summary>
        [DefaultValue(_maximumWidthDefault)]
        [LocalizedDescription("LD_P_MaximumWidth")]
		public int MaximumWidth
		{
			get
			{
				return this.GetValue(MaximumWidthID, _maximumWidthDefault);
			}
			set
			{
				this.SetValue(MaximumWidthID, value);
			}
		}
		#endregion // MaximumWidth
		#endregion // Public Properties

		#region Protected Properties		
		#region FullAddress
		/// <summary>
		/// Returns the full path address to the items in this collection.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				return this.ColumnKey;
			}
		}

		#endregion //FullAddress	
		#endregion // Protected Properties

		#region Private/Internal Properties

		#region PropCount
		/// <summary>
		/// Indicates the number of properties in this object.
		/// </summary>
		protected override int PropCount
		{
			// Must match the three positional IDs above. Adding a property means raising this
			// count.
			get { return (int)ColumnResizeSettingProps.Count; }
		}
		#endregion // PropCount

		#endregion // Private/Internal Properties		
		#endregion // Properties
    }
}
