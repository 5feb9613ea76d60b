using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using System.ComponentModel;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// DataBinding object for mapping <see cref="AppointmentVariance"/> objects
    /// to a database table or other structured data source.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "WebScheduleDataBinding is the official name.")]
    public class VarianceBinding : AppointmentBinding
    {
        #region Private variables
        /// <summary>
        /// Variances default to the "ActivityID" key column, the same default an activity row would
        /// use, not "RecurrenceID".
        /// </summary>
        private const string DEFAULT_DATAKEY          = "ActivityID";

        private const string DataKeyId                = "DataKey";

        /// <summary>
        /// Must be set to an Appointment before CreateInstance is called. Variances are always
        /// created from their owning appointment.
        /// </summary>
        private object _creationContext = null;
		#endregion // Private variables

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="VarianceBinding"/> class.
        /// </summary>
        protected internal VarianceBinding() : base()
        {
            _creationContext = null; 
        }
		#endregion // Constructor
       
        #region Overrides

        #region CreationContext {get;set;}
        /// <summary>
        /// Gets or sets the object instance that is used as the context to create new instances of AppointmentVariance.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Ignore")]
        public object CreationContext
        { 
            get { return _creationContext;}
            set { _creationContext = value; }
        }
        #endregion //CreationContext {get;set;}

        #region CreateInstance
        /// <summary>
        /// Creates a new instance of the &lt;T&gt; class, where &lt;T&gt;
        /// is the Type upon which this binding object operates.
        /// </summary>
        /// <returns>An instance of the System.Object class.</returns>
        protected internal override object CreateInstance()
        {
            // A missing context fails early with the property name, instead of a
            // NullReferenceException at the cast below.
            if (_creationContext == null)
            {
                throw new ArgumentNullException("CreationContext");
            }
            // Throws InvalidCastException if the context is not an Appointment. If CreateVariance
            // returns something other than an AppointmentVariance, the 'as' cast makes the result
            // null.
            object va = ((Appointment)_creationContext).CreateVariance(null, null) as AppointmentVariance;
            
            return va;
        }
        #endregion //CreateInstance
        
        #region SetDataKeyProperty
        /// <summary>
        /// Sets a DataKeyMember value on an object.
        /// </summary>
        /// <param name="instance">An object that can be cast as &lt;T&gt;</param>
        /// <param name="keyValue">
        /// Value to set DataKeyMember to.  Should be of length 1.
        /// </param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore")]
        protected internal override void SetDataKeyProperty(object instance, object[] keyValue)
        {
            // Accepts any Activity, not only AppointmentVariance. As in RecurrenceBinding, only
            // keyValue[0] is used and an empty array throws.
            Activity va = instance as Activity;
            if (va != null)
                va.DataKey = keyValue[0];
        }
        #endregion //SetDataKeyProperty
        
        #region DataKeyMember
        /// <summary>
        /// Gets or sets the member that supplies the primary key of the data source.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specified, a default
        /// value of &quot;ActivityID&quot; will be used.  If you wish to specify
        /// a compound key, use a comma delimited list such as 
        /// &quot;MemberOne, MemberTwo&quot;.  Note that all key members
        /// must be of the same datatype and that there is a
        /// maximum of 2 for Variances.</p>
        /// </remarks>
		[WebScheduleDataBinding(typeof(WebDataObject), "Key", typeof(Int32))]
        [DefaultValue(DEFAULT_DATAKEY)]
        [LocalizedDescription("LD_DataBinding_P_DataKeyMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
        public override string DataKeyMember
        {
            get { return GetValue(DataKeyId, DEFAULT_DATAKEY); }
            set { SetValue(DataKeyId, value); }
        }
        
        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool ShouldSerializeDataKeyMember()
        {
            // Ordinal, case-sensitive comparison against "ActivityID".
            return !(string.Compare(DataKeyMember, DEFAULT_DATAKEY) == 0);
        }

        /// <summary>
        /// Resets DataKeyMember value to original default.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Ignore")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void ResetDataKeyMember()
        {
            DataKeyMember = DEFAULT_DATAKEY;
        }

        #endregion //DataKeyMember

        #region ShouldSerialize
        /// <summary>
        /// Determines whether or not this component state should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool ShouldSerialize()
        {
            // Adds no state beyond AppointmentBinding; the DataKeyMember default is checked
            // through ShouldSerializeDataKeyMember.
            return base.ShouldSerialize();
        }
		#endregion //ShouldSerialize

        #region UnderlyingType
        /// <summary>
        /// Returns a type that this object instance operates upon.
        /// </summary>
        protected internal override Type UnderlyingType
        {
            [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", Justification = "Ignore")]
            get { return typeof(AppointmentVariance); }
        }
		#endregion //UnderlyingType

		#endregion // Overrides
        
    }
}
