#region Using directives

using System;
using Infragistics.Shared;
using System.Drawing;

using Infragistics.Win.UltraWinMaskedEdit.Util;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using System.ComponentModel.Design;
using Infragistics.Win.Design;
using System.Drawing.Design;
#endregion Using directives

namespace Infragistics.Win.UltraWinMaskedEdit
{
    #region EventManager

    /// <summary>
    /// Tracks event enabled/disabled state by UltraMaskedEdit instance. See the InitializeEnabled and 
    /// InitializeAllEnabled methods.
    /// </summary>
    public class EventManager : EventManagerBase
    {
        /// <summary>
        /// Set once in the constructor and never reassigned here.
        /// </summary>
        private UltraMaskedEdit maskedEdit;

        /// <summary>
        /// Initializes a new <see cref="EventManager"/>
        /// </summary>
        public EventManager(UltraMaskedEdit maskedEdit)
            : base(7)
        {
            this.maskedEdit = maskedEdit;
        }

        /// <summary>
        /// Return the <see cref="UltraMaskedEdit"/> instance associated with this <see cref="EventManager"/>
        /// </summary>
        public UltraMaskedEdit MaskedEdit { get { return this.maskedEdit; } }

        /// <summary>
        /// Returns true if the event associated with <paramref name="eventid"/> is currently in progress
        /// </summary>
        /// <param name="eventid">The id of the event to check.</param>
        public bool InProgress(EventIds eventid)
        {
            return base.InProgress((int)eventid);
        }

        /// <summary>	
        /// Returns true if the specified event has been enabled	
        /// </summary>		
        public bool IsEnabled(EventIds eventid)
        {
            return base.IsEnabled((int)eventid);
        }

        /// <summary>
        /// Specifies whether an event, identified by eventid, is enabled or disabled
        /// </summary>		
        public void SetEnabled(EventIds eventid, bool enabled)
        {
            base.SetEnabled((int)eventid, enabled);
        }

        /// <summary>
        /// Internal, so only this assembly marks events as in progress. Pair each call with
        /// DecrementInProgress, or InProgress stays true.
        /// </summary>
        internal void IncrementInProgress(EventIds eventid)
        {
            base.IncrementInProgress((int)eventid);
        }

        internal void DecrementInProgress(EventIds eventid)
        {
            base.DecrementInProgress((int)eventid);
        }

        /// <summary>
        /// Returns true if <see cref="EventManager"/> allows the event associated with <paramref name="eventid"/> to fire.
        /// <see cref="SetEnabled"/> method can enable or disable events. 
        /// </summary>
        public bool CanFireEvent(EventIds eventid)
        {
            return this.IsEnabled(eventid);
        }
    }


    #endregion EventManager

    #region EventArgs
    /// <summary>
    /// Provides data for the MaskChanged event.
    /// </summary>
    /// <seealso cref="UltraMaskedEdit.MaskChanged"/> 
    public class MaskChangedEventArgs : EventArgs
    {
        private string inputMask;

        internal MaskChangedEventArgs(string inputMask)
        {
            this.inputMask = inputMask;
        }
        /// <summary>
        /// (Read only) The new mask the control has just parsed.
        /// </summary>
        public string InputMask { get { return this.inputMask; } }
    }


    /// <summary>
    /// Provides data for the DataTypeChanged event.
    /// </summary>
    /// <seealso cref="UltraMaskedEdit.DataTypeChanged"/> 
    public class DataTypeChangedEventArgs : EventArgs
    {
        private EditAsType autoSensedType;
        private string inputMask;
        private Type objectType;

        /// <summary>
        /// Hands all three values to the event handlers. Only InputMask can be changed by a handler
        /// afterwards.
        /// </summary>
        internal DataTypeChangedEventArgs(
            Type objectType, EditAsType autoSensedType, string inputMask)
        {
            this.autoSensedType = autoSensedType;
            this.objectType = objectType;
            this.inputMask = inputMask;
        }

        /// <summary>
        /// (Read only) The autosensed EditAsType that the control has determined to be most suitable for the data set in the 
        /// Text property.
        /// </summary>
        public EditAsType AutoSensedEditAsType { get { return this.autoSensedType; } }
        /// <summary>
        /// (Read only) The .NET CLR type used to persist the data assigned to the Text property.
        /// </summary>
        public Type AutoSenseObjectType { get { return this.objectType; } }
        /// <summary>
        /// (Read/write) The input mask used by the editor for parsing user input.
        /// </summary>
        public string InputMask
        {
            get { return this.inputMask; }
            set { this.inputMask = value; }
        }
    }

    /// <summary>
    /// Provides data for the MaskValidationError event
    /// </summary>
    public class MaskValidationErrorEventArgs : EventArgs
    {
        private string message;
        /// <summary>
        /// The defaults are to keep the value, beep and hold focus. A handler that does nothing
        /// gets all three.
        /// </summary>
        private bool revert = false;
        private bool beep = true;
        private bool retainFocus = true;

        internal MaskValidationErrorEventArgs(string message)
        {
            this.message = message;
        }

        /// <summary>
        /// (Read/write) True to revert to the last valid value. Default is false.
        /// </summary>
        public bool Revert { get { return this.revert; } set { this.revert = value; } }

        /// <summary>
        /// (Read/write) True to beep the system alert on the appropriate sound card. Default is true.
        /// </summary>
        public bool Beep { get { return this.beep; } set { this.beep = value; } }

        /// <summary>
        /// (Read/write) True to retain edit control focus. Default is true.
        /// </summary>
        public bool RetainFocus { get { return this.retainFocus; } set { this.retainFocus = value; } }

        /// <summary>
        /// (Read only) The validation error message that occurred. This message is determined by the 
        /// kind of validation error that occurred.
        /// </summary>
        public string Message { get { if (this.message == null) this.message = string.Empty; return this.message; } }
    }

    #endregion EventArgs

    public class UltraMaskedEditDesigner : Infragistics.Win.UltraControlDesigner
    {
        #region Context Menu - ActionLists
        /// <summary>
        /// Created on first access and then reused, so the action list is built once per designer.
        /// </summary>
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Returns the set of Action lists that are left aligned in the Context Menu
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (null == this.actionLists)
                {
                    this.actionLists = new DesignerActionListCollection();
                    // If the control is not an UltraMaskedEdit, the cast yields null and the
                    // action list is built with a null product.
                    this.actionLists.Add(new UltraMaskedEditActionList(this.Control as UltraMaskedEdit));
                }

                return this.actionLists;
            }
        }
        #endregion //Context Menu - ActionLists

        #region SelectionRules
        /// <summary>
        /// Gets the selection behavior rules associated with the control.
        /// </summary>
        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                UltraMaskedEdit edit = this.Control as UltraMaskedEdit;
                // A fixed-size control keeps the default rules. Any other case, including a
                // control that is not an UltraMaskedEdit, falls through to the restricted rules
                // below.
                if (edit != null && edit.AutoSize == false)
                    return base.SelectionRules;

                // With AutoSize on, the height follows the content, so only the left and right
                // edges can be dragged. Top and bottom sizing are never offered.
                System.Windows.Forms.Design.SelectionRules rules = System.Windows.Forms.Design.SelectionRules.Visible;
                // A locked control stays locked and gains neither move nor resize handles.
                if ((System.Windows.Forms.Design.SelectionRules.Locked & base.SelectionRules) != 0)
                {
                    rules |= System.Windows.Forms.Design.SelectionRules.Locked;
                }
                else
                {
                    rules |= System.Windows.Forms.Design.SelectionRules.Moveable
                        | System.Windows.Forms.Design.SelectionRules.LeftSizeable
                        | System.Windows.Forms.Design.SelectionRules.RightSizeable;
                }

                return rules;
            }
        }
        #endregion //SelectionRules	

        #region GetTextBaseLine
        /// <summary>
        /// Returns the baseline of the text displayed in the edit area of the control.
        /// </summary>
        protected override DefaultableInteger GetTextBaseLine()
        {
            UltraMaskedEdit edit = this.Control as UltraMaskedEdit;
            // Prefers the font from the control's appearance, so the baseline matches the font
            // that is actually drawn. It falls back to the control's own font when none is
            // created.
            Font font = edit.Appearance.CreateFont(edit.Font);
            if (font == null)
                font = edit.Font;

            // Before the edit area element exists, this returns Default rather than a guessed
            // value.
            EditAreaUIElement editArea = edit.UIElement.GetDescendant(typeof(EditAreaUIElement)) as EditAreaUIElement;
            if (editArea == null)
                return DefaultableInteger.Default;

            Rectangle rect = editArea.RectInsideBorders;
            // TopLeft alignment measures the text height alone. The centering offset is added
            // separately below.
            int baseLine = Infragistics.Win.Utilities.GetTextHeight(this.Control, ContentAlignment.TopLeft, font);
            double offset = (rect.Height - baseLine) / 2;
            baseLine += rect.Top + (int)Math.Round(offset);

            return new DefaultableInteger(baseLine);
        }
        #endregion //GetTextBaseLine

        #region UltraMaskedEdit Specific
        #region UltraMaskedEditActionList
        /// <summary>
        /// Provides the ability to interact with the smart tags of the UltraMaskedEdit within the Visual Studio Designer,
        /// providing extra helper properties, methods, and collections.
        /// </summary>
        public class UltraMaskedEditActionList : UltraActionListBase<UltraMaskedEdit>, IEditType
        {
            #region Constructor

            /// <summary>
            /// Default constructor of this class
            /// </summary>
            /// <param name="product">The <see cref="UltraMaskedEdit"/> of which to construct this object</param>
            public UltraMaskedEditActionList(UltraMaskedEdit product)
                : base(product)
            {
            }

            #endregion Constructor

            #region CreateActionItems
            /// <summary>
            /// Defines the <see cref="DesignerActionItemCollection"/> to be displayed in this smart tag
            /// </summary>
            protected override void CreateActionItems(DesignerActionItemCollection actionItems)
            {
                actionItems.Add(new DesignerActionPropertyItem(
                    "DisplayMode",
                    SR.GetString("UltraMaskedEditActionList_P_DisplayMode_DisplayName"),
                    GetCategory("DisplayMode"),
                    GetDescription("DisplayMode")));
                actionItems.Add(new DesignerActionPropertyItem(
                    "DisplayStyle",
                    SR.GetString("UltraMaskedEditActionList_P_DisplayStyle_DisplayName"),
                    GetCategory("DisplayStyle"),
                    GetDescription("DisplayStyle")));
                actionItems.Add(new DesignerActionPropertyItem(
                    "EditAs",
                    SR.GetString("UltraMaskedEditActionList_P_EditAs_DisplayName"),
                    GetCategory("EditAs"),
                    GetDescription("EditAs")));
                actionItems.Add(new DesignerActionPropertyItem(
                    "InputMask",
                    SR.GetString("UltraMaskedEditActionList_P_InputMask_DisplayName"),
                    GetCategory("InputMask"),
                    GetDescription("InputMask")));
                // Method items call EditButtonsLeft and EditButtonsRight by name through
                // reflection, so renaming those methods breaks these entries.
                actionItems.Add(new DesignerActionMethodItem(
                    this,
                    "EditButtonsLeft",
                    SR.GetString("UltraMaskedEditActionList_M_EditButtonsLeft_DisplayName"),
                    GetCategory("ButtonsLeft"),
                    SR.GetString("UltraMaskedEditActionList_M_EditButtonsLeft_Description")));
                actionItems.Add(new DesignerActionMethodItem(
                    this,
                    "EditButtonsRight",
                    SR.GetString("UltraMaskedEditActionList_M_EditButtonsRight_DisplayName"),
                    GetCategory("ButtonsRight"),
                    SR.GetString("UltraMaskedEditActionList_M_EditButtonsRight_Description")));
            }
            #endregion //CreateActionItems	

            #region Actions
            #region DisplayMode
            /// <summary>
            /// Corresponds to the <see cref="DisplayMode"/> property of the UltraMaskedEdit
            /// </summary>
            public MaskMode DisplayMode
            {
                get 
                {
                    // Every accessor reads and writes the named property of the control by its
                    // string name. Each name must match a property of UltraMaskedEdit.
                    return (MaskMode)this.GetValueTypeValue<MaskMode>("DisplayMode"); 
                }
                set 
                {
                    this.SetValue("DisplayMode", value);
                }
            }
            #endregion //DisplayMode

            #region DisplayStyle
            /// <summary>
            /// Corresponds to the <see cref="DisplayStyle"/> property of the UltraMaskedEdit
            /// </summary>
            public Infragistics.Win.EmbeddableElementDisplayStyle DisplayStyle
            {
                get 
                {
                    return (Infragistics.Win.EmbeddableElementDisplayStyle)this.GetValueTypeValue<Infragistics.Win.EmbeddableElementDisplayStyle>("DisplayStyle"); 
                }
                set 
                {
                    this.SetValue("DisplayStyle", value);
                }
            }
            #endregion //DisplayStyle

            #region EditAs
            /// <summary>
            /// Corresponds to the <see cref="EditAs"/> property of the UltraMaskedEdit
            /// </summary>
            public EditAsType EditAs
            {
                get 
                {
                    return (EditAsType)this.GetValueTypeValue<EditAsType>("EditAs"); 
                }
                set 
                {
                    this.SetValue("EditAs", value);
                }
            }
            #endregion //EditAs

            #region InputMask
            /// <summary>
            /// Corresponds to the <see cref="InputMask"/> property of the UltraMaskedEdit
            /// </summary>
            [System.ComponentModel.Editor(typeof(Infragistics.Win.MaskUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [TypeConverter(typeof(MaskTypeConverter))]                
            public string InputMask
            {
                get 
                {
                    return (string)this.GetReferenceTypeValue<string>("InputMask"); 
                }
                set 
                {
                    this.SetValue("InputMask", value);
                }
            }
            #endregion //InputMask

            #region EditButtonsLeft
            /// <summary>
            /// Allows editing the collection of the UltraMaskedEdit in its editor
            /// </summary>
            public void EditButtonsLeft()
            {
                // The string names the control property whose editor opens. It is also the
                // category key used in CreateActionItems.
                this.ShowUITypeEditor("ButtonsLeft");
            }
            #endregion //EditButtonsLeft

            #region EditButtonsRight
            /// <summary>
            /// Allows editing the collection of the UltraMaskedEdit in its editor
            /// </summary>
            public void EditButtonsRight()
            {
                this.ShowUITypeEditor("ButtonsRight");
            }
            #endregion //EditButtonsRight
            #endregion //Actions

            #region IEditType implementation
            /// <summary>
            /// Passes through the control's own edit type. This assumes the product implements
            /// IEditType, and the cast throws otherwise.
            /// </summary>
            Type IEditType.EditType { get { return ((IEditType)this.Product).EditType; } }
            #endregion
        }
        #endregion //UltraMaskedEditActionList
        #endregion // UltraMaskedEdit Specific
    }
}
