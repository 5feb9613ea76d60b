/*
 * Holds positional client state for an IClientState control and encodes UI options as integer
 * flags and script values. The load and save overrides either hand work to the attached control or
 * fall back to the base class. The static helpers write a StateBag's dirty entries as an ArrayList
 * of key/value pairs and read them back. The flag helpers pack each option into one integer and
 * unpack it again. RenderProperty writes a value as a script literal followed by a comma.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Collections.Generic;
using System.Text;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;

namespace Infragistics.Web.UI.Framework
{
    public class StateBot : UIObject
    {
        #region Constants
        public const string CLIENTADDRESS = "adr";

        /// <summary>
        /// add a new line to the javascript serialization
        /// </summary>
        protected internal const string newLine = "\r\n";

        /// <summary>
        /// quotes used in the javascript serialization
        /// </summary>
        protected const string quotes = "\"";

        /// <summary>
        /// quotes and a comma after them.
        /// </summary>
        protected const string quotecomma = "\",";

        /// <summary>
        /// comma delimiter
        /// </summary>
        protected const string comma = ",";

        /// <summary>
        /// Open square bracket
        /// </summary>
        protected const string openBracket = "[";

        /// <summary>
        /// close Square bracket
        /// </summary>
        protected const string closeBracket = "]";

        #endregion

        /// <summary>
        /// Returned by the PropCount override; the default constructor copies the base class's
        /// count, and the other constructor uses the caller's count.
        /// </summary>
        private int _propCount;
        /// <summary>
        /// Null when built with the default constructor, so every override then runs only the base
        /// behaviour.
        /// </summary>
        private IClientState _control;

        public StateBot()
        {
            _propCount = base.PropCount;
        }

        public StateBot(IClientState control, int propCount, bool trackViewState)
            : base(propCount, trackViewState)
        {
            _propCount = propCount;
            _control = control;
        }

        protected override int PropCount
        {
            get { return _propCount; }
        }

        /// <summary>
        /// Saving runs either the control's version or the base version, never both.
        /// </summary>
        protected override void SaveClientObjects(ArrayList propertyObjectList)
        {
            if (_control != null)
            {
                _control.SaveClientObjects(propertyObjectList);
            }
            else
            {
                base.SaveClientObjects(propertyObjectList);
            }
        }

        protected override void SaveClientCollections(ArrayList collectionList)
        {
            if (_control != null)
            {
                _control.SaveClientCollections(collectionList);
            }
            else
            {
                base.SaveClientCollections(collectionList);
            }
        }

        protected override void LoadClientCollections(object[] collections)
        {
            if (_control != null)
            {
                _control.LoadClientCollections(collections);
            }
            else
            {
                base.LoadClientCollections(collections);
            }
        }

        protected override int LoadClientObjects(object[] objects)
        {
            if (_control != null)
            {
                return _control.LoadClientObjects(objects);
            }
            else
            {
                return base.LoadClientObjects(objects);
            }
        }

        /// <summary>
        /// With a control attached, the control reads the positional values first and the base
        /// class then reads the same array.
        /// </summary>
        protected override void LoadPositionalProperties(object[] values)
        {
            if (_control != null)
            {
                _control.LoadPositionalProperties(values);

                base.LoadPositionalProperties(values);

                return;
            }

            base.LoadPositionalProperties(values);

        }

        /// <summary>
        /// Runs in the same order as the positional load: the control first, then the base class.
        /// </summary>
        protected override void LoadOccasionalProperties(Dictionary<string, Object> props)
        {
            if (_control != null)
            {
                _control.LoadOccasionalProperties(props);

                base.LoadOccasionalProperties(props);

                return;
            }

            base.LoadOccasionalProperties(props);

        }

        /// <summary>
        /// Returns null when the bag is null or has no dirty items, so a caller can skip storing
        /// state that never changed.
        /// </summary>
        internal static object SaveViewState(StateBag viewState)
        {
            if (viewState == null)
            {
                return null;
            }

            ArrayList array = null;
            if (viewState.Count != 0)
            {
                IDictionaryEnumerator entries = viewState.GetEnumerator();

                while (entries.MoveNext())
                {
                    StateItem item = (StateItem)entries.Value;
                    if (item.IsDirty)
                    {
                        if (array == null)
                        {
                            array = new ArrayList();
                        }
                        // Each dirty entry adds two slots, the key wrapped in an IndexedString and
                        // then the value; LoadViewState depends on this even-odd layout.
                        array.Add(new IndexedString((string)entries.Key));
                        array.Add(item.Value);
                    }
                }
            }

            return array;
        }

        internal static void LoadViewState(StateBag viewState, object state)
        {
            if (state != null)
            {
                ArrayList array = (ArrayList)state;
                // Steps by two to read each key/value pair written by SaveViewState; any other
                // layout fails the IndexedString cast.
                for (int number = 0; number < array.Count; number += 2)
                {
                    string str = ((IndexedString)array[number]).Value;
                    object value = array[number + 1];
                    viewState.Add(str, value);
                }
            }
        }


        #region CLIENT STATE


        //internal:= visible enabled selectable selected hoverable hovered editable
        // focusable focused draggable droppable kbnav

        internal static int CalculateFlags(DefaultableBoolean visible,
        DefaultableBoolean enabled,
        DefaultableBoolean selectable,
        bool selected,
        DefaultableBoolean hoverable,
        bool hovered,
        DefaultableBoolean editable,
        DefaultableBoolean focusable,
        bool focused,
        DefaultableBoolean draggable,
        DefaultableBoolean droppable,
        DefaultableBoolean kbNav
        )

        {
            // Sums the contribution of each of the twelve options into one integer; CheckFlag and
            // the CheckFlagValue helpers read it back.
            int ret = 0;

            ret += CalculateFlag(ClientUIFlags.Visible, visible);
            ret += CalculateFlag(ClientUIFlags.Enabled, enabled);
            ret += CalculateFlag(ClientUIFlags.Selectable, selectable);
            ret += CalculateFlag(ClientUIFlags.Selected, selected);
            ret += CalculateFlag(ClientUIFlags.Hoverable, hoverable);
            ret += CalculateFlag(ClientUIFlags.Hovered, hovered);
            ret += CalculateFlag(ClientUIFlags.Editable, editable);
            ret += CalculateFlag(ClientUIFlags.Focusable, focusable);
            ret += CalculateFlag(ClientUIFlags.Focused, focused);
            ret += CalculateFlag(ClientUIFlags.Draggable, draggable);
            ret += CalculateFlag(ClientUIFlags.Droppable, droppable);
            ret += CalculateFlag(ClientUIFlags.KBNavigable, kbNav);

            return ret;
        }

        internal static int CalculateFlag(ClientUIFlags flag, DefaultableBoolean val)
        {
            // 3 / 6.0 is 0.5, so the flag value is halved and then multiplied by the enum's
            // integer value. For a flag worth 4 and an enum integer of 1, this adds 2; for an
            // integer of 2, it adds 4.
            return (int)(((int)flag) * (3 / 6.0) * (int)val);
        }
        internal static int CalculateFlag(ClientUIFlags flag, bool val)
        {
            // A false value adds nothing. A true value adds the whole flag value, which
            // CheckBoolFlag reads back as set.
            if (!val)
                return 0;

            return (int)flag;
        }

        internal static DefaultableBoolean CheckFlag(int flags, ClientUIFlags flag)
        {
            DefaultableBoolean val = DefaultableBoolean.NotSet;

            int flagInt = (int)flag;

            // dbPart tests the bit at half the flag value, and boolPart tests the bit at the full
            // flag value.
            int dbPart = flags & (int)(flagInt * (.5));
            int boolPart = flags & flagInt;

            // Only the half bit set gives True. The full bit set gives False, whatever the half
            // bit is. Neither bit set leaves NotSet. For a flag worth 4, flags = 2 gives True and
            // flags = 4 gives False.
            if (dbPart != 0 && boolPart == 0)
            {
                val = DefaultableBoolean.True;
            }
            else if (boolPart != 0)
            {
                val = DefaultableBoolean.False;
            }
            return val;
        }

        internal static bool CheckBoolFlag(int flags, ClientUIFlags flag)
        {
            DefaultableBoolean val = CheckFlag(flags, flag);

            // Returns true only when the full-value bit is set, which matches the bool overload of
            // CalculateFlag.
            return val == DefaultableBoolean.False;
        }

        internal static DefaultableBoolean CheckDBFlag(int flags, ClientUIFlags flag)
        {
            return CheckFlag(flags, flag);
        }

        internal static int CheckFlagValueBool(int flags, ClientUIFlags flag)
        {
            return flags & (int)flag;
        }

        internal static int CheckFlagValueDB(int flags, ClientUIFlags flag)
        {
            // Keeps both the half-value bit and the full-value bit of the flag. For a flag worth 4
            // and flags = 6, this returns 2 + 4 = 6.
            return (flags & (int)(((int)flag) * (.5))) + (flags & (int)flag);
        }
        #endregion


        #region CLIENT STATE

        #region Rendering Routines

        /// <summary>
        /// Each branch ends the value with a comma, so successive calls build one comma-separated
        /// list of values.
        /// </summary>
        public static void RenderProperty(object prop, StringBuilder buffer)
        {
            if (prop is bool)
            {
                bool val = (bool)prop;
                if (val)
                    buffer.Append("1");
                else
                    buffer.Append("0");
                buffer.Append(comma);
            }
            else if (prop is DateTime)
            {
                DateTime time = (DateTime)prop;
                // The month is lowered by one because the script Date constructor counts months
                // from zero; March is written as 2.
                buffer.Append("new Date(")
                    .Append(time.Year)
                    .Append(comma)
                    .Append(time.Month - 1)
                    .Append(comma)
                    .Append(time.Day)
                    .Append(comma)
                    .Append(time.Hour)
                    .Append(comma)
                    .Append(time.Minute)
                    .Append(comma)
                    .Append(time.Second)
                    .Append(")")
                    .Append(comma);
            }
            else if (prop is Unit)
            {
                // A Unit is written as a quoted string of its ToString text.
                buffer.Append(quotes);
                buffer.Append(prop.ToString());
                buffer.Append(quotes);
                buffer.Append(comma);
            }
            else if (prop == null)
            {
                // A null writes only the comma, which leaves an empty slot so the positions of
                // later values do not shift.
                buffer.Append(comma);
            }
            else
            {
                // Any other type is written as JSON by JavaScriptSerializer.
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                String serProp = serializer.Serialize(prop);
                buffer.Append(serProp);
                buffer.Append(comma);
            }

        }

        #endregion

        #endregion
    }
}
