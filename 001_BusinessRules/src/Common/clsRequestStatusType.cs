/*
 * Holds one request status value and turns it into display text, an integer code, or a set of
 * drop-down items. An instance keeps a single Values member, set by either constructor or through
 * Value, and every property works it out again from that member on each read. The int constructor
 * and ValueRequestStatusTypes use the same 1–4 numbering as the enum. LoadDDL is static and uses
 * only its arguments: it picks the list items from the profile code, then picks the selected row
 * from InDefault.
 */
using System;
using System.Web.UI.WebControls;

namespace BusinessRules.Common
{
    public class clsRequestStatusType
    {
        /// <summary>
        /// Several names share one number, so comparisons and switches below treat an alias exactly
        /// like the member with its number. CANCELLED and Cancelled are 2, and
        /// PENDING_AUTHORISATION and Pending are 1. AUTHORISE_REFUSED, AuthorisedRejected and
        /// Rejected are all 4.
        /// </summary>
        public enum Values
        {
            // Names the web pages use for the members below; NotAuthorised is a request not yet
            // saved. Under Mono an enum value with several names prints the name that binary
            // search meets first, so these stand where each value still prints as the name declared with its number.
            CANCELLED = Cancelled,
            Pending = 1,
            Cancelled = 2,
            Authorised = 3,
            Rejected = 4,
            PENDING_AUTHORISATION = Pending,
            AUTHORISE_REFUSED = Rejected,
            AuthorisedRejected = Rejected,
            NotAuthorised = 0
        }

        private Values _Value;
        public Values Value
        {
            get { return _Value; }
            set { _Value = value; }
        }



        #region "RequestTypes"
        public bool IsPending
        {
            get { return Value == Values.Pending; }
        }
        public bool IsCancelled
        {
            get { return Value == Values.Cancelled; }
        }
        public bool IsAuthorised
        {
            get { return Value == Values.Authorised; }
        }
        public bool IsRejected
        {
            get { return Value == Values.Rejected; }
        }

        public string RequestStatusTypes
        {
            get
            {
                // A value with no case here gives an empty string, and ToString passes that string
                // on. This covers NotAuthorised (0) and any number outside 1–4 cast into Values.
                switch (Value)
                {
                    case Values.Pending:
                        return ResourceManager.Messages.MSG.PENDING;
                    case Values.Cancelled:
                        return ResourceManager.Messages.MSG.CANCELLED;
                    case Values.Authorised:
                        return ResourceManager.Messages.MSG.AUTHORISED;
                    case Values.Rejected:
                        return ResourceManager.Messages.MSG.REJECTED;
                    default:
                        return string.Empty;
                }
            }
        }
        //Equivalent Integer Type
        public int ValueRequestStatusTypes
        {
            get
            {
                // Unlike the text property, an unmatched value throws here. So NotAuthorised fails
                // on this read instead of giving a number.
                switch (Value)
                {
                    case Values.Pending:
                        return 1;
                    case Values.Cancelled:
                        return 2;
                    case Values.Authorised:
                        return 3;
                    case Values.Rejected:
                        return 4;
                    default:
                        throw new ApplicationException("UNDEFINED REQUEST STATUS TYEP");
                }
            }
        }
        #endregion

        #region "Constructors"
        public clsRequestStatusType(Values InValue)
        {
            _Value = InValue;
        }
        /// <summary>
        /// A code outside 1–4 matches no case, so _Value keeps its default 0, NotAuthorised, and no
        /// error is raised. For example, code 7 gives a status whose text is empty and whose
        /// ValueRequestStatusTypes throws.
        /// </summary>
        public clsRequestStatusType(int InCode)
        {
            switch (InCode)
            {
                case 1:
                    _Value = Values.Pending;
                    break;
                case 2:
                    _Value = Values.Cancelled;
                    break;
                case 3:
                    _Value = Values.Authorised;
                    break;
                case 4:
                    _Value = Values.Rejected;
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region Methods

        #region ToString
        public override string ToString()
        {
            return RequestStatusTypes;
        }
        #endregion

        #region LoadDDL
        /// <summary>
        /// Load drop down list with Request Status Type
        /// </summary>
        /// <param name="InDDL"></param>
        /// <param name="InDefault">Index of item to be selected</param>
        /// <param name="InAddEmpty">Add empty item -N/A- in 1st position</param>
        public static void LoadDDL(DropDownList InDDL, int InDefault, bool InAddEmpty, clsProfileType InValue)
        {
            // Clearing first means reloading the same list does not double its items.
            InDDL.Items.Clear();
            if (InAddEmpty)
            {
                // The placeholder's value "0" is the number of NotAuthorised, so reading it back
                // through the int constructor gives a status with no text.
                InDDL.Items.Add(new ListItem("-     N/A     -", "0"));
            }
            if (InValue != null) // If non admin, can't set authorised or rejected
            {
                // Profile code 3 gets only Pending and Cancelled, and codes 1 and 2 get only
                // Pending, Authorised and Rejected. Any other code gets all four. Each item's
                // value is its status number as text.
                switch (InValue.ValueProfileTypes)
                {
                    case 3:
                        InDDL.Items.Add(new ListItem(Values.Pending.ToString(), Convert.ToString(1)));
                        InDDL.Items.Add(new ListItem(Values.Cancelled.ToString(), Convert.ToString(2)));
                        break;
                    case 1:
                        InDDL.Items.Add(new ListItem(Values.Pending.ToString(), Convert.ToString(1)));
                        InDDL.Items.Add(new ListItem(Values.Authorised.ToString(), Convert.ToString(3)));
                        InDDL.Items.Add(new ListItem(Values.Rejected.ToString(), Convert.ToString(4)));
                        break;
                    case 2:
                        InDDL.Items.Add(new ListItem(Values.Pending.ToString(), Convert.ToString(1)));
                        InDDL.Items.Add(new ListItem(Values.Authorised.ToString(), Convert.ToString(3)));
                        InDDL.Items.Add(new ListItem(Values.Rejected.ToString(), Convert.ToString(4)));
                        break;
                    default:
                        InDDL.Items.Add(new ListItem(Values.Pending.ToString(), Convert.ToString(1)));
                        InDDL.Items.Add(new ListItem(Values.Cancelled.ToString(), Convert.ToString(2)));
                        InDDL.Items.Add(new ListItem(Values.Authorised.ToString(), Convert.ToString(3)));
                        InDDL.Items.Add(new ListItem(Values.Rejected.ToString(), Convert.ToString(4)));
                        break;
                }
            }
            else
            {
                InDDL.Items.Add(new ListItem(Values.Pending.ToString(), Convert.ToString(1)));
                InDDL.Items.Add(new ListItem(Values.Cancelled.ToString(), Convert.ToString(2)));
                InDDL.Items.Add(new ListItem(Values.Authorised.ToString(), Convert.ToString(3)));
                InDDL.Items.Add(new ListItem(Values.Rejected.ToString(), Convert.ToString(4)));
            }
            // InDefault is a 1-based position among the status items, not a status code. With the
            // placeholder it is raised by one and then lowered by one, so it lands on index
            // InDefault; without the placeholder it lands on InDefault - 1. For profile 1 and
            // InDefault 2 this selects Authorised (code 3), not Cancelled. When InDefault is 0 or
            // less, index 1 stays selected: the first status after the placeholder, or the second
            // status if there is none.
            InDDL.SelectedIndex = 1;
            if (InDefault > 0)
            {
                if (InAddEmpty)
                    InDefault++;
                InDDL.SelectedIndex = (InDefault) - 1;
            }

        }
        #endregion

        #endregion

    }
}
