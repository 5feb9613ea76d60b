/*
 * Stores two postback flags for a WebCalendar, one for value change and one for visible-month
 * change, in the owner's state bag rather than in fields of its own. Getters fall back to false
 * when no bool is stored, Reset removes both entries, and HasData reports whether either flag is
 * on.
 */
namespace Infragistics.WebUI.WebSchedule
{
    using System;
    using System.Web.UI;
    using System.ComponentModel;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Design;

    public class CalendarAutoPostBack
    {
        internal const string MonthChangedID="MonthID";
        internal const string ValueChangedID="ValueID";
        
        private WebCalendar owner;
        /// <summary>
        /// Rejects a null owner up front because every property reads and writes through the
        /// owner's state bag.
        /// </summary>
        public CalendarAutoPostBack(WebCalendar owner)
        {
            if (owner == null )
                throw new System.ArgumentException( "Null parameter in constructor of CalendarAutoPostBack is not allowed" );

            this.owner = owner;
        }

        /// <summary>
        /// No bag is cached here; each property access goes back through the owner's GetBag.
        /// </summary>
        private StateBag ViewState { get { return this.owner.GetBag(); } }

		[DefaultValue(false),NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarAutoPostBack_ValueChanged")]
        public bool ValueChanged
        {
            get
            {
                object obj = ViewState[ValueChangedID];
                // A missing key or a non-bool value reads as false, matching the DefaultValue
                // attribute.
                return obj is bool ? (bool) obj : false;
            }
            set
            {
                ViewState[ValueChangedID] = value;
            }
        }

		[DefaultValue(false),NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarAutoPostBack_VisibleMonthChanged")]
        public bool VisibleMonthChanged 
        {
            get
            {
                 object obj = ViewState[MonthChangedID];
                 return obj is bool ? (bool) obj : false;
            }
            set
            {
                ViewState[MonthChangedID] = value;
            }
        }
        
		/// <summary>
		/// Returns a text description of the object.
		/// </summary>
		public override string ToString()
		{
			string text = string.Empty;

			// Example: both flags on gives "VisibleMonthChanged, ValueChanged", and neither gives
			// an empty string.
			if(this.VisibleMonthChanged)
				text = "VisibleMonthChanged";

			if(this.ValueChanged)
			{
				if(text.Length > 0)
					text += ", ";
				text += "ValueChanged";
			}

			return text;
		}

        /// <summary>
        /// Resets the properties to their default values.
        /// </summary>
        public void Reset()
        {
            // Removing the keys instead of storing false makes the getters fall back to their
            // defaults.
            if (ViewState[MonthChangedID] != null) ViewState.Remove(MonthChangedID);
            if (ViewState[ValueChangedID] != null) ViewState.Remove(ValueChangedID);
        }

        internal bool HasData()
        {
            return this.VisibleMonthChanged || this.ValueChanged;
        }
    }
}
