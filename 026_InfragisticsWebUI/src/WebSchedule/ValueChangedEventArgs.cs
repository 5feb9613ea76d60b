/*
 * Carries the calendar, its previous date and the new date to value-change handlers; Value and
 * Cancel are settable, so handlers can change them and the raising code can read them back.
 */
namespace Infragistics.WebUI.WebSchedule
{
    using System;

    public class ValueChangedEventArgs : EventArgs
    {
		private WebCalendar	calendar;
        private DateTime	oldValue;
        private	DateTime	value;
		private bool		cancel;

        /// <summary>
        /// The new value comes before the old value in the parameter list.
        /// </summary>
        internal ValueChangedEventArgs(WebCalendar calendar, DateTime value, DateTime oldValue)
        {
            this.calendar = calendar;
            this.oldValue = oldValue;
            this.value = value;
        }

		#region Properties
 
		public WebCalendar Calendar { get { return this.calendar; } }
        public DateTime OldValue { get { return this.oldValue; } }

        public DateTime Value 
		{
            get { return this.value; }
            set { this.value = value; }
        }

		public bool Cancel 
		{
			get { return this.cancel; }
			set { this.cancel = value; }
		}

		#endregion Properties
    }
}
