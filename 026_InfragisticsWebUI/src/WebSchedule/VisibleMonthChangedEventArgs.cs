/*
 * Reuses ValueChangedEventArgs unchanged for visible-month changes, passing the calendar, new date
 * and old date straight to the base constructor.
 */
using System;

namespace Infragistics.WebUI.WebSchedule
{
    public class VisibleMonthChangedEventArgs : ValueChangedEventArgs
    {
        internal VisibleMonthChangedEventArgs( WebCalendar calendar, DateTime value, DateTime oldValue ) : base ( calendar, value, oldValue )
        {
        }
    }
}
