using System;
using System.ComponentModel;
using System.Text;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Web.UI.EditorControls
{
    internal class SliderAssemblyRef
    {
        internal const string SliderTypeName = "Infragistics.Web.UI.WebSlider";
        internal const string SliderBehavior= "Infragistics.Web.UI.EditorControls.WebSlider.js.igSlider.js";
        internal const string SliderBehavior_release = "Infragistics.Web.UI.EditorControls.WebSlider.js_obf.igSlider.js";
    }

    /// <summary>
    /// Defines the event data for a Slider's <i>ValueChanged</i> event.
    /// </summary>
    public class SliderValueChangedEventArgs : EventArgs
    {
        private object _newValue;
        private object _oldValue;
        private bool _thumb2;

        /// <summary>
        /// The constructor is internal, so only this assembly creates the event data. Both values
        /// are kept as the objects passed in, and nothing checks that they differ.
        /// </summary>
        internal SliderValueChangedEventArgs( object newValue, object oldValue, bool thumb2 )
        {
            _newValue = newValue;
            _oldValue = oldValue;
            _thumb2 = thumb2;
        }

        /// <summary>
        /// Gets the old value that was replaced 
        /// </summary>
        public object OldValue
        {
            get
            {
                return _oldValue;
            }
        }

        /// <summary>
        /// Gets new value
        /// </summary>
        public object NewValue
        {
            get
            {
                return _newValue;
            }
        }

        /// <summary>
        /// Gets whether it is a secondary thumb 
        /// </summary>
        public bool IsSecondaryThumb
        {
            get
            {
                return _thumb2;
            }
        }
    }

    /// <summary>
    /// Defines the event data for a Slider's <i>FormatTickmarkLabel</i> event.
    /// </summary>
    public class SliderFormatTickmarkLabelEventArgs : EventArgs
    {
        private object _value;
        private string _label;
        private double _percent;
        private int _labelID;
        private bool _leftTop;

        /// <summary>
        /// All fields stay at their default values until Initialize is called.
        /// </summary>
        internal SliderFormatTickmarkLabelEventArgs( ) : base( )
        {
        }

        /// <summary>
        /// Every field is overwritten here, so one instance can be filled again for each tickmark
        /// label.
        /// </summary>
        internal void Initialize( object value, string label, double percent, int labelID, bool leftTop )
        {
            _value = value;
            _label = label;
            _percent = percent;
            _labelID = labelID;
            _leftTop = leftTop;
        }

        /// <summary>
        /// Gets the value of the tickmark
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// Gets or sets the label 
        /// </summary>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                // Null is stored as an empty string, so a label set by a handler never reads back
                // as null. Initialize stores its label as given.
                _label = ( value == null ) ? string.Empty : value;
            }
        }

        /// <summary>
        /// Gets the percentage 
        /// </summary>
        public double Percent
        {
            get
            {
                return _percent;
            }
        }

        /// <summary>
        /// Gets the label id 
        /// </summary>
        public int LabelID
        {
            get
            {
                return _labelID;
            }
        }

        /// <summary>
        /// Gets the boolean flag
        /// </summary>
        public bool LeftTop
        {
            get
            {
                return _leftTop;
            }
        }
    }

    /// <summary>
    /// Each instance of this element controls whether there should be a postback when the associated event occurs.
    /// </summary>
    public class SliderAutoPostBackFlags : ObjectBase
    {
        /// <summary>
        /// Key under which the flag is stored through GetValue and SetValue. The enum is stored as
        /// an int and read back with Off as the default.
        /// </summary>
        private const string ValueChangedID = "A";

        /// <summary>
        /// Initializes a new instance of the <see cref="SliderAutoPostBackFlags"/> class.
        /// </summary>
        /// <param name="trackViewState">
        /// Determines whether to keep track of the view-state for the instance or not.
        /// </param>
        public SliderAutoPostBackFlags( bool trackViewState ) : base( trackViewState )
        {
        }


        /// <summary>
        /// Gets or sets the AutoPostBackFlags for the ValueChanged event.
        /// </summary>
        [NotifyParentProperty( true )]
        [DefaultValue( AutoPostBackFlag.Off )]
        [LocalizedDescription("LD_SliderAutoPostBackFlags_P_ValueChanged")]
        public AutoPostBackFlag ValueChanged
        {
            get
            {
                // An unset flag reads as Off, which matches the DefaultValue attribute, so the
                // designer does not persist it.
                return ( AutoPostBackFlag )this.GetValue( ValueChangedID, ( int )AutoPostBackFlag.Off );
            }
            set
            {
                this.SetValue( ValueChangedID, ( int )value );
            }
        }

        /// <summary>
        /// Gets a value that indicates whether flags were set for any event.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // ValueChanged is the only flag, so the object is empty exactly when it is Off.
                return this.ValueChanged == AutoPostBackFlag.Off ;
            }
        }

        /// <summary>
        ///  Returns "(Has Data)" or string.Empty when IsEmpty is false.
        /// </summary>
        /// <returns>
        /// "(Has Data)" or string.Empty when IsEmpty is false
        /// </returns>
        public override string ToString( )
        {
            if ( IsEmpty )
                return string.Empty;
            else
            {
                // Falls back to the fixed text when the localized resource is missing or empty.
                string s = SR.GetString( "LD_HasData" );
                if ( s != null && s.Length > 0 )
                    return s;
                return "(Has Data)";
            }
        }
    }

    /// <summary>
    /// Used to get the default look and feel of the buttons in the editor.
    /// </summary>
    public class SliderButton : DisabledImageButton
    {
        /// <summary>
        /// Keys for the two values this class stores itself; the other image URLs are kept by the
        /// base class. A key equal to one the base stores under would make two properties share a
        /// value.
        /// </summary>
        private const string CssClassID = "A1";
        private const string FocusImageUrlID = "B1";

        internal SliderButton( bool trackViewState ) : base( trackViewState )
        {
        }

        /// <summary>
        /// Gets or sets the css class 
        /// </summary>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderButton_P_CssClass")]
        public virtual string CssClass
        {
            get
            {
                // An unset value reads as "", matching DefaultValue, so the designer does not
                // persist it.
                return this.GetValue( CssClassID, "" );
            }
            set
            {
                this.SetValue( CssClassID, value );
            }
        }

        /// <summary>
        /// Gets or sets the image url 
        /// </summary>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderButton_P_ImageUrl")]
        public override string ImageUrl
        {
            // Adds designer attributes; the value is still read from and written to the base
            // class. The same holds for the other overridden image URLs.
            get
            {
                return base.ImageUrl;
            }
            set
            {
                base.ImageUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the hover image url 
        /// </summary>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderButton_P_HoverImageUrl")]
        public override string HoverImageUrl
        {
            get
            {
                return base.HoverImageUrl;
            }
            set
            {
                base.HoverImageUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the focus image url 
        /// </summary>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderButton_P_FocusImageUrl")]
        public virtual string FocusImageUrl
        {
            get
            {
                return this.GetValue( FocusImageUrlID, "" );
            }
            set
            {
                this.SetValue( FocusImageUrlID, value );
            }
        }

        /// <summary>
        /// Gets or sets the pressed image url 
        /// </summary>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderButton_P_PressedImageUrl")]
        public override string PressedImageUrl
        {
            get
            {
                return base.PressedImageUrl;
            }
            set
            {
                base.PressedImageUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the disabled image url 
        /// </summary>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderButton_P_DisabledImageUrl")]
        public override string DisabledImageUrl
        {
            get
            {
                return base.DisabledImageUrl;
            }
            set
            {
                base.DisabledImageUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the visible flag 
        /// </summary>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public override bool Visible
        {
            // Hidden from the property grid and from editor browsing; the value itself still comes
            // from the base.
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// Gets IsEmpty 
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // When IsDataPossible is false, the button always counts as empty, whatever its
                // values.
                if ( this.IsDataPossible == false )
                {
                    return true;
                }
                // Otherwise the button is empty only when the base is empty and CssClass and
                // FocusImageUrl are both empty. Their getters default to "", so Length is read
                // from a string.
                return base.IsEmpty && this.CssClass.Length == 0 && this.FocusImageUrl.Length == 0;
            }
        }

    }

    /// <summary>
    /// Used to specify the client-side events.
    /// </summary>
    public class SliderClientEvents : ClientEventsBase
    {
        /// <summary>
        /// IDs run from 1 to 20 in the same order as _namesLocal. A new event needs the next ID, a
        /// name at the matching position and a larger count below.
        /// </summary>
        private const int ButtonMouseDownID = 1;
        private const int ButtonMouseOutID = 2;
        private const int ButtonMouseOverID = 3;
        private const int ThumbMouseDownID = 4;
        private const int ThumbMouseOutID = 5;
        private const int ThumbMouseOverID = 6;
        private const int ValueChangingID = 7;
        private const int ValueChangedID = 8;
        private const int TrackMouseDownID = 9;
        private const int TrackDoubleClickID = 10;
        private const int MarginMouseDownID = 11;
        private const int MarginDoubleClickID = 12;
        private const int TickmarkMouseDownID = 13;
        private const int TickmarkDoubleClickID = 14;
        private const int TickmarkLabelMouseDownID = 15;
        private const int TickmarkLabelDoubleClickID = 16;
        private const int FocusID = 17;
        private const int BlurID = 18;
        private const int KeyDownID = 19;
        private const int FormatValueLabelID = 20;

        /// <summary>
        /// This equals both the number of names in _namesLocal and the highest ID.
        /// NumberOfProperties adds one, giving 21, and is the protected value that derived classes
        /// see.
        /// </summary>
        private const int NumberOfPropertiesLocal = 20;
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 1;

        /// <summary>
        /// Static, so every instance shares this array; the constructor registers it with the base
        /// class.
        /// </summary>
        private static string[] _namesLocal = new string[] { "ButtonMouseDown","ButtonMouseOut",
                                   "ButtonMouseOver","ThumbMouseDown",
                                   "ThumbMouseOut","ThumbMouseOver",
                                   "ValueChanging","ValueChanged",
                                   "TrackMouseDown","TrackDoubleClick",
                                   "MarginMouseDown","MarginDoubleClick",
                                   "TickmarkMouseDown","TickmarkDoubleClick",
                                   "TickmarkLabelMouseDown","TickmarkLabelDoubleClick",
                                   "Focus","Blur",
                                   "KeyDown", "FormatValueLabel" };


        protected internal SliderClientEvents( WebSlider owner, bool trackViewState )
            : base( owner, trackViewState )
        {
            // Runs in the constructor, so the names are in place before any handler property can
            // be set.
            this.AddNames( _namesLocal );
        }

        /// <summary>
        /// Gets or sets the client-side 'ButtonMouseDown' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ButtonMouseDown event occurs when the user presses a mouse button over a button in the slider, or every timer interval, when the user's mouse button is pressed over a button.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ButtonMouseDownClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
        public string ButtonMouseDown 
        {
            get 
            {
                // Each handler property reads and writes its slot by ID. The ID, not the property
                // name, decides which event a handler belongs to.
                return GetProperty( ButtonMouseDownID );
            }
            set
            {
                SetProperty( ButtonMouseDownID, value );
            }
         }

        /// <summary>
        /// Gets or sets the client-side 'ButtonMouseOut' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ButtonMouseOut event occurs when the mouse pointer is moved off of a button.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ButtonMouseOutClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
        public string ButtonMouseOut 
        {
            get 
            {
                return GetProperty( ButtonMouseOutID );
            }
            set
            {
                SetProperty( ButtonMouseOutID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'ButtonMouseOver' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ButtonMouseOver event occurs when the mouse pointer enters a button.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ButtonMouseOverClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
        public string ButtonMouseOver 
        {
            get 
            {
                return GetProperty( ButtonMouseOverID );
            }
            set
            {
                SetProperty( ButtonMouseOverID, value );
            }
        }
       
      
        /// <summary>
        /// Gets or sets the client-side 'ThumbMouseDown' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ThumbMouseDown event occurs when the user presses a mouse button over a thumb in the slider, or every timer interval, when the user's mouse button is pressed over a thumb.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ThumbMouseDownClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
        public string ThumbMouseDown 
        {
            get 
            {
                return GetProperty( ThumbMouseDownID );
            }
            set
            {
                SetProperty( ThumbMouseDownID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'ThumbMouseOut' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ThumbMouseOut event occurs when the mouse pointer is moved off of a thumb.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ThumbMouseOutClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
        public string ThumbMouseOut 
        {
            get 
            {
                return GetProperty( ThumbMouseOutID );
            }
            set
            {
                SetProperty( ThumbMouseOutID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'ThumbMouseOver' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ThumbMouseOver event occurs when the mouse pointer enters a thumb.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ThumbMouseOverClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
        public string ThumbMouseOver 
        {
            get 
            {
                return GetProperty( ThumbMouseOverID );
            }
            set
            {
                SetProperty( ThumbMouseOverID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'ValueChanging' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ValueChanging event occurs when the value of the slider (<em class="code">Value</em> or <em class="code">Values</em>) is getting changed.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ValueChangingClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
        public string ValueChanging 
        {
            get 
            {
                return GetProperty( ValueChangingID );
            }
            set
            {
                SetProperty( ValueChangingID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'ValueChanged' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ValueChanged event occurs when the value of the slider (<em class="code">Value</em> or <em class="code">Values</em>) is has just changed.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.ValueChangedClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
        public string ValueChanged 
        {
            get 
            {
                return GetProperty( ValueChangedID );
            }
            set
            {
                SetProperty( ValueChangedID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'TrackMouseDown' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The TrackMouseDown event occurs when the user presses a mouse button over the track.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.TrackMouseDownClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
        public string TrackMouseDown 
        {
            get 
            {
                return GetProperty( TrackMouseDownID );
            }
            set
            {
                SetProperty( TrackMouseDownID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'TrackDoubleClick' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The TrackDoubleClick event occurs when the user double-clicks the track.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.TrackDoubleClickClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
        public string TrackDoubleClick 
        {
            get 
            {
                return GetProperty( TrackDoubleClickID );
            }
            set
            {
                SetProperty( TrackDoubleClickID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'MarginMouseDown' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The MarginMouseDown event occurs when the user presses a mouse button over the margin.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.MarginMouseDownClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
        public string MarginMouseDown 
        {
            get 
            {
                return GetProperty( MarginMouseDownID );
            }
            set
            {
                SetProperty( MarginMouseDownID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'MarginDoubleClick' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The MarginDoubleClick event occurs when the user double-clicks the margin.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.MarginDoubleClickClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
        public string MarginDoubleClick 
        {
            get 
            {
                return GetProperty( MarginDoubleClickID );
            }
            set
            {
                SetProperty( MarginDoubleClickID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'TickmarkMouseDown' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The TickmarkMouseDown event occurs when the user presses a mouse button over a tickmark.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.TickmarkMouseDownClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
        public string TickmarkMouseDown 
        {
            get 
            {
                return GetProperty( TickmarkMouseDownID );
            }
            set
            {
                SetProperty( TickmarkMouseDownID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'TickmarkDoubleClick' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The TickmarkDoubleClick event occurs when the user double-clicks a tickmark.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.TickmarkDoubleClickClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
        public string TickmarkDoubleClick 
        {
            get 
            {
                return GetProperty( TickmarkDoubleClickID );
            }
            set
            {
                SetProperty( TickmarkDoubleClickID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'TickmarkLabelMouseDown' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The TickmarkLabelMouseDown event occurs when the user presses a mouse button over a tickmark label.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.TickmarkLabelMouseDownClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
        public string TickmarkLabelMouseDown 
        {
            get 
            {
                return GetProperty( TickmarkLabelMouseDownID );
            }
            set
            {
                SetProperty( TickmarkLabelMouseDownID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'TickmarkLabelDoubleClick' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The TickmarkLabelDoubleClick event occurs when the user double-clicks a tickmark label.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.TickmarkLabelDoubleClickClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
        public string TickmarkLabelDoubleClick 
        {
            get 
            {
                return GetProperty( TickmarkLabelDoubleClickID );
            }
            set
            {
                SetProperty( TickmarkLabelDoubleClickID, value );
            }
        }

       
        /// <summary>
        /// Gets or sets the client-side 'KeyDown' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The KeyDown event occurs when the slider receives keyboard input, or every timer interval if the user is holding down a key.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.KeyDownClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
        public string KeyDown 
        {
            get 
            {
                return GetProperty( KeyDownID );
            }
            set
            {
                SetProperty( KeyDownID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'Focus' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The Focus event occurs when the slider receives focus.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.FocusClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_Focus")]
        public string Focus 
        {
            get 
            {
                return GetProperty( FocusID );
            }
            set
            {
                SetProperty( FocusID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'Blur' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The Blur event occurs when the slider loses focus (i.e. focus has moved to another web control or element).</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.BlurClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_Blur")]
        public string Blur 
        {
            get 
            {
                return GetProperty( BlurID );
            }
            set
            {
                SetProperty( BlurID, value );
            }
        }

        /// <summary>
        /// Gets or sets the client-side 'FormatValueLabel' event handler.
        /// </summary>
        /// <remarks>
        /// <p class="body">The FormatValueLabel event is fired when the Slider has to display a value. If the return value isn't blank, that value is going to be displayed instead of the actual value.</p>
        /// <p class="body">See the online help for more details <seealso cref="Infragistics.Web.UI.EditorControls.WebSlider.FormatValueLabelClientEventArgs"/>.</p>
        /// </remarks>
        [NotifyParentProperty( true )]
        [DefaultValue( "" )]
        [LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
        public string FormatValueLabel
        {
            get
            {
                return GetProperty( FormatValueLabelID );
            }
            set
            {
                SetProperty( FormatValueLabelID, value );
            }
        }

        /// <summary>
        /// Only the ValueChanged client event (ID 8) can cause a postback, and its setting comes
        /// from the owner's AutoPostBackFlags. Every other event reports Off. The cast holds
        /// because the constructor only accepts a WebSlider owner.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            if ( indexOfClientEventName == ValueChangedID )
            {
                return ( ( WebSlider )Owner ).AutoPostBackFlags.ValueChanged;
            }

            return AutoPostBackFlag.Off;
        }
    }
}
