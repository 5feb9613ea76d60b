using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    /// Defines the client events for the WebCalendarView.
    /// </summary>
    public class WebCalendarViewClientEvents : SmartClientEvents
    {
//      BEGIN PUBLIC READ-WRITE PROPERTIES

        /// <summary>
        /// The initialize event is fired before the CalendarView renders its
        /// HTML into the client.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note: </b> The objects in the arguments for this event
        /// should not be used in the subsequent client code accept for tag properties.</para>
        /// </remarks>
        /// <value>A string containing the script code to be executed or the name of a function defined
        /// on the containing page to invoke.</value>
        [DefaultValue("")]
        [ClientSideEventArguments("oCalendarView")]
        [LocalizedDescription("LC_WebCalendarViewClientEvents_P_Initialize")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Initialize
        {
            // Index 0 ties this property to "initialize" in clientNames. When no value has been
            // set, the getter returns string.Empty, which matches the DefaultValue("") attribute
            // above, so a designer sees an unset handler as the default and does not persist it.
            get{ return GetValue(clientNames[0], string.Empty); }
            set{ SetValue(clientNames[0], value); }
        }

        /// <summary>
        /// The navigate event is fired when the active day is changed in the CalendarView.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note: </b> The objects in the arguments for this event
        /// should not be used in the subsequent client code accept for tag properties.</para>
        /// </remarks>
        /// <value>A string containing the script code to be executed or the name of a function defined
        /// on the containing page to invoke.</value>
        [DefaultValue("")]
        [ClientSideEventArguments("oCalendarView, oEvent, date")]
        [LocalizedDescription("LC_WebCalendarViewClientEvents_P_Navigate")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Navigate
        {
            // Index 1 must stay "navigate". If the array is reordered or a name is inserted ahead
            // of it, this property would silently read and write another event's handler, because
            // the lookup uses only the position.
            get{ return GetValue(clientNames[1], string.Empty); }
            set{ SetValue(clientNames[1], value); }
        }

        /// <summary>
        /// The renderDay event is fired when a day is rendered in the CalendarView.
        /// </summary>
        /// <value>A string containing the script code to be executed or the name of a function defined
        /// on the containing page to invoke.</value>
        [DefaultValue("")]
        [ClientSideEventArguments("oCalendarView, oEvent, day")]
        [LocalizedDescription("LC_WebCalendarViewClientEvents_P_RenderDay")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string RenderDay
        {
            // Index 2 is "renderday", written all in lower case. The property name is RenderDay,
            // but the stored key comes only from the array, so changing the casing there changes
            // the key this value is kept under.
            get{ return GetValue(clientNames[2], string.Empty); }
            set{ SetValue(clientNames[2], value); }
        }
        
        /// <summary>
        /// The Click event is fired when an item is clicked.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note: </b> The objects in the arguments for this event
        /// should not be used in the subsequent client code accept for tag properties.</para>
        /// </remarks>
        /// <value>A string containing the script code to be executed or the name of a function defined
        /// on the containing page to invoke.</value>
        [DefaultValue("")]
        [ClientSideEventArguments("oCalendarView, oEvent, element")]
        [LocalizedDescription("LC_WebCalendarViewClientEvents_P_Click")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Click
        {
            // Index 3 is "click". Click, DblClick, MouseDown and MouseUp all declare the same
            // three arguments, so a handler moved to the wrong index would still look valid in the
            // designer while firing on a different action.
            get{ return GetValue(clientNames[3], string.Empty); }
            set{ SetValue(clientNames[3], value); }
        }
        
        /// <summary>
        /// The DblClick event is fired when an item is double clicked.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note: </b> The objects in the arguments for this event
        /// should not be used in the subsequent client code accept for tag properties.</para>
        /// </remarks>
        /// <value>A string containing the script code to be executed or the name of a function defined
        /// on the containing page to invoke.</value>
        [DefaultValue("")]
        [ClientSideEventArguments("oCalendarView, oEvent, element")]
        [LocalizedDescription("LC_WebCalendarViewClientEvents_P_DblClick")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DblClick
        {
            // Index 4 is "dblclick", the double-click handler. It is kept apart from index 3, so a
            // page can set a click handler and a double-click handler independently of each other.
            get{ return GetValue(clientNames[4], string.Empty); }
            set{ SetValue(clientNames[4], value); }
        }
        
        /// <summary>
        /// The MouseDown event is fired when the user left clicks on a CalendarItem.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note: </b> The objects in the arguments for this event
        /// should not be used in the subsequent client code accept for tag properties.</para>
        /// </remarks>
        /// <value>A string containing the script code to be executed or the name of a function defined
        /// on the containing page to invoke.</value>
        [DefaultValue("")]
        [ClientSideEventArguments("oCalendarView, oEvent, element")]
        [LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseDown")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseDown
        {
            // Index 5 is "mousedown". It pairs with index 6 for mouse release, and the two must
            // stay adjacent to their own properties if either entry is moved.
            get{ return GetValue(clientNames[5], string.Empty); }
            set{ SetValue(clientNames[5], value); }
        }
        
        /// <summary>
        /// The MouseUp event is fired when the mouse button is released on a CalendarItem.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note: </b> The objects in the arguments for this event
        /// should not be used in the subsequent client code accept for tag properties.</para>
        /// </remarks>
        /// <value>A string containing the script code to be executed or the name of a function defined
        /// on the containing page to invoke.</value>
        [DefaultValue("")]
        [ClientSideEventArguments("oCalendarView, oEvent, element")]
        [LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseUp")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseUp
        {
            // Index 6 is the last entry, "mouseup". Adding another event means appending its name
            // after this one and reading it at index 7; inserting a name earlier would shift every
            // index that follows it.
            get{ return GetValue(clientNames[6], string.Empty); }
            set{ SetValue(clientNames[6], value); }
        }
        
    //  END PUBLIC READ-WRITE PROPERTIES


    //  BEGIN INTERNAL METHODS

        internal WebCalendarViewClientEvents(object owner, bool trackViewState) : base(owner, trackViewState)
        {
        }

    //  END INTERNAL METHODS

        private static readonly string[] clientNames = new string[] {"initialize", "navigate", "renderday", "click", "dblclick", "mousedown", "mouseup"};

    //  BEGIN PROTECTED/PRIVATE IMPLEMENTATION
        
        /// <summary>
        /// Returns the list of names that are used when serializing the attributes. This order should
        /// match the order that the properties are declared.
        /// </summary>
        protected override string[] GetClientEventNameList()
        {
            // The array is returned itself, not a copy, so a caller that writes into it changes
            // the names every instance uses. Each position must keep matching the index its
            // property reads and writes: "initialize" at 0 through "mouseup" at 6, seven names in
            // all.
            return clientNames;
        }

    //  END PROTECTED/PRIVATE IMPLEMENTATION
    }
}
