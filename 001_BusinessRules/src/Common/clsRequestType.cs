/*
 * Wraps a request type value, turns it into a display message or an integer code, and fills a
 * drop-down list with the known types. Only HolidayRequest has a meaning here, so RequestTypes,
 * ValueRequestTypes and ToString throw an ApplicationException for NONE.
 */
using System; 
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;


using DataAccess.Common;
using BusinessRules.Common;


namespace BusinessRules.Common
{
    public class clsRequestType : clsBusinessBase
    {
        public enum Values
        {
            HolidayRequest = 1,
            // No request type chosen; the web pages spell it three ways.
            NONE = 0,
            NULL = NONE,
            NoRequestType = NONE
        }

        private Values _Value;

        public Values Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public string RequestTypes
        {
            get
            {
                if (Value == Values.HolidayRequest)
                {
                    return ResourceManager.Messages.MSG.HOLIDAY_REQUEST;
                }
                else
                {
                    // NONE and any value cast from an unknown integer end up here.
                    throw new ApplicationException("UNDEFINED REQUEST TYPE");
                }


            }
        }

        public int ValueRequestTypes
        {
            get
            {
                if (Value == Values.HolidayRequest)
                {
                    return (int)Values.HolidayRequest; 
                }
                else
                {
                    throw new ApplicationException("UNDEFINED REQUEST TYPE"); 
                }


            }
        }

        public clsRequestType(Values InValue)
        {
            _Value = InValue; 
        }

        /// <summary>
        /// An unknown code matches no case, so _Value keeps its default of NONE (0), and a later
        /// ToString throws.
        /// </summary>
        public clsRequestType(int InCode)
        {
            switch (InCode)
            {
                case (int)Values.HolidayRequest:
                    _Value = Values.HolidayRequest;
                    break; 

            }
        }

        public override string ToString()
        {
            return RequestTypes;
        }

        /// <summary>
        /// Fills the list with the request types and selects the default one
        /// </summary>
        public static void LoadDDL(DropDownList InDDL, int InDefault)
        {
            InDDL.Items.Clear();
            // The item text is the enum name, not the resource message that ToString returns; the
            // item value is "1".
            InDDL.Items.Add(new ListItem(Values.HolidayRequest.ToString(), Convert.ToString((int)Values.HolidayRequest)));
            InDDL.SelectedIndex = 0;
            // InDefault is a 1-based position, so 1 selects index 0, and 0 gives -1, which clears
            // the selection.
            InDDL.SelectedIndex = InDefault - 1;
        }
    }
}
