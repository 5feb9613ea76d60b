using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel;
using Infragistics.Web.UI;
using System.Threading;
using System.Globalization;

namespace Infragistics.Web.UI.GridControls
{
    #region WebNumericEditProvider Class

    /// <summary>
    /// Editor Provider class for WebNumericEdit editor control, that will be available at design-time in the 
    /// Column EditorProvider property in the Client Object model of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">WebDataGrid</see> 
    /// control.
    /// </summary>
    public class WebNumericEditProvider : WebDataInputProviderBase
    {
        
        
        /// <summary>
        /// Accepts only the built-in integer, floating-point and decimal types, matched by full
        /// type name, so a nullable such as Nullable&lt;int&gt; is not matched. SByte is not in the
        /// list.
        /// </summary>
        protected override bool CanEditType(Type t)
        {
            string TypeName = t.FullName;
            if ( TypeName == "System.Int16" ||
                TypeName == "System.Int32" ||
                TypeName == "System.Int64" ||
                TypeName == "System.UInt16" ||
                TypeName == "System.UInt32" ||
                TypeName == "System.UInt64" ||
                TypeName == "System.Decimal" ||
                TypeName == "System.Double" ||
                TypeName == "System.Single" ||
                TypeName == "System.Byte" )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns value that means the name of editor control.
        /// </summary>
        public override string Name
        {
            get
            {
                return "WebNumericEdit";
            }
        }

		///<summary>
		///Gets/Sets value that represents alignment of the text content in cells when in edit mode.
		///</summary>
		[DefaultValue(HorizontalAlign.Right)]
		public override HorizontalAlign HorizontalAlign
		{
			get
			{
				// Falls back to Right when no alignment is stored or the stored value is not a
				// HorizontalAlign, which matches the DefaultValue attribute.
				object o = GetEditorProp("HorizontalAlign");
				if ( !(o is HorizontalAlign) )
					return HorizontalAlign.Right;
				else
					return (HorizontalAlign)o;
			}
			set
			{
				base.HorizontalAlign = value;
			}
		}

        ///<summary>
        ///Gets/Sets the greatest value a user can enter in the edit control.
        ///</summary>
        [DefaultValue(Double.NaN)]
        [LocalizedDescription("LD_WDG_WNEP_P_MaxValue")]
        [NotifyParentProperty(true)]
        public double MaxValue
        {            
            get
            {
                object o = GetEditorProp("MaxValue");
                // NaN stands for "no limit"; it is returned whenever no double is stored, so an
                // unset or wrongly typed value reads as unbounded.
                if ( !(o is double) )
                    return Double.NaN;
                else
                    return(double) o;
            }
            set
            {
                SetEditorProp(value, "MaxValue");
            }
        }

        ///<summary>
        ///Gets/Sets the smallest value a user can enter in the edit control.
        ///</summary>
		[DefaultValue(Double.NaN)]
        [LocalizedDescription("LD_WDG_WNEP_P_MinValue")]
        [NotifyParentProperty(true)]
        public double MinValue
        {
            get
            {
                object o = GetEditorProp("MinValue");
                // Same rule as MaxValue: anything that is not a double reads as NaN.
                if ( !(o is double) )
                    return Double.NaN;
                else
                    return(double) o;
            }
            set
            {
                SetEditorProp(value, "MinValue");
            }
        }

        /// <summary>
        /// Possible values of the DataMode property.
        /// </summary>
        [DefaultValue(NumericDataMode.Double)] 
        [LocalizedDescription("LD_WDG_WNEP_P_DataMode")]
        [NotifyParentProperty(true)]
        public NumericDataMode DataMode
        {
            get
            {
                // The editor stores its own enum type, so the value is unboxed to int and cast
                // into the grid's NumericDataMode; this assumes both enums share the same numeric
                // values.
                object dm = GetEditorProp("DataMode");
                if ( dm != null )
					return (NumericDataMode)(int)dm;
				else
					return Infragistics.Web.UI.GridControls.NumericDataMode.Double;
            }
            set
            {
                object dm = GetEditorProp("DataMode");
				// With no existing value there is no enum type to convert into, so the assignment
				// is silently dropped.
				if ( dm == null ) 
					return;
				// Converts by member name rather than by number, so a NumericDataMode member with
				// no same-named member in the editor's enum makes Enum.Parse throw.
				object val = Enum.Parse(dm.GetType(), value.ToString() );
                SetEditorProp(val, "DataMode");
            }
        }

        /// <summary>
        /// Possible values for the MinDecimalPlaces property.
        /// </summary>
        [DefaultValue(MinDecimalPlaces.None)]
        [LocalizedDescription("LD_WDG_WNEP_P_MinDecimalPlaces")]
        [NotifyParentProperty(true)]
        public MinDecimalPlaces MinDecimalPlaces
        {
            get
            {
				object mdp = GetEditorProp("MinDecimalPlaces");
                // Same int bridge as DataMode: assumes the editor's enum values line up with
                // MinDecimalPlaces.
                if ( mdp != null )
					return (MinDecimalPlaces)(int)mdp;
				else
					return Infragistics.Web.UI.GridControls.MinDecimalPlaces.None;
           }
            set
            {
                object mdp = GetEditorProp("MinDecimalPlaces");
				// As with DataMode, nothing is stored when the editor has no current value whose
				// type can be parsed into.
				if ( mdp == null )
					return;
				object val = Enum.Parse( mdp.GetType(), value.ToString() );
                SetEditorProp( val, "MinDecimalPlaces");
            }
        }


        /// <summary>
        /// Gets/Sets current culture.
        /// </summary>
        [NotifyParentProperty(true)]
        [Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(System.ComponentModel.CultureInfoConverter))]
        [LocalizedDescription("LD_WDG_WNEP_P_Culture")]
        public CultureInfo Culture
        {
            get
            {
                object o = GetEditorProp("Culture");
                // Null means "use the current thread culture".
                if ( !(o is CultureInfo) )
                    return null;
                else
                    return (CultureInfo)o;
            }
            set
            {
                // A culture equal to the current thread culture is stored as null, so the column
                // follows whatever culture is current when the page runs instead of pinning the
                // one seen at design time.
                if ( value != null )
                {
                    if ( value.Equals(Thread.CurrentThread.CurrentCulture) )
                        value = null;
                }
                SetEditorProp(value, "Culture");
            }
        }

        /// <summary>
        /// Indicates whether the property should be persisted at designtime. 
        /// It should generally not be invoked by user code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCulture()
        {
            CultureInfo ci = this.Culture;
            // Persisted only when a culture other than the current thread culture is stored; the
            // setter already turns that culture into null, so this is a second guard.
            if ( ci != null && !ci.Equals(Thread.CurrentThread.CurrentCulture)  )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Resets the property to it's default value.  
        /// This method should generally not be called by user code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCulture()
        {
            this.SetEditorProp( null, "Culture" );
        }

        /// <summary>
        /// Gets/Sets the spin button display.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_WNEP_P_SpinButtonDisplay")]
        [DefaultValue(SpinButtonDisplay.None)]
        public Infragistics.Web.UI.GridControls.SpinButtonDisplay SpinButtonsDisplay
        {
            get
            {
                // The nested path addresses the Display property of the editor's SpinButtons
                // sub-object.
                object o = GetEditorProp(new String[]{"SpinButtons", "Display"});
                if ( o != null )
					return (SpinButtonDisplay)(int)o;
				else
					return SpinButtonDisplay.None;
            }
            set
            {
                object o = GetEditorProp(new String[]{"SpinButtons", "Display"});
                // Dropped silently when no Display value exists, as with the other enum bridges.
                if ( o == null )
                    return;
                object val = Enum.Parse(o.GetType(), value.ToString() );
                SetEditorProp( val, new String[]{"SpinButtons", "Display"} );

            }
        }

        ///<summary>
        ///Gets/Sets the spin button mode.
        ///</summary>
        [DefaultValue(1d)]
        [LocalizedDescription("LD_WDG_WNEP_P_SpinButtonDelta")]
        [NotifyParentProperty(true)]
        public double SpinButtonsDelta
        {
            get
            {
                object o = GetEditorProp(new String[]{"SpinButtons", "Delta"});
                // Unlike the other getters this tests for double positively; any other stored
                // value gives a step of 1.
                if ( o is double )
					return (double)o;
				else
					return (double)1;
            }
            set
            {
                SetEditorProp( value, new String[]{"SpinButtons", "Delta"} );
            }
        }


        ///<summary>
        ///Gets/Sets the spin button width.
        ///</summary>
        [DefaultValueAttribute(typeof(Unit), "")]
        [LocalizedDescription("LD_WDG_WNEP_P_SpinButtonWidth")]
        [NotifyParentProperty(true)]
        public Unit SpinButtonsWidth
        {
            get
            {
                object o = GetEditorProp(new String[]{"SpinButtons", "Width"});
                // Unit.Empty means no explicit width, matching the empty-string DefaultValue.
                if ( !(o is Unit) )
					return Unit.Empty;
				else
					return (Unit)o;
            }
            set
            {
                SetEditorProp( value, new String[]{"SpinButtons", "Width"} );
            }
        }

    }

    #endregion WebNumericEditProvider Class
    
}
