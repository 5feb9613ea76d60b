/*
 * Holds page animation settings as an expandable inner property: the equation type defaults to
 * EaseInOut, and the object reports itself dirty only when it differs from those defaults.
 */
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.ListControls
{
    [PersistenceMode( PersistenceMode.InnerProperty )]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class PageAnimation : AnimationObject
    {
        internal const AnimationEquationType DefaultEquationType = AnimationEquationType.EaseInOut;

        [DefaultValue( AnimationEquationType.EaseInOut )]
        [NotifyParentProperty( true )]
        public override AnimationEquationType EquationType
        {
            // Falls back to EaseInOut when no value is stored, matching the DefaultValue attribute
            // above.
            get { return GetValue( (int)AnimationObjectProps.EquationType,
                                                            AnimationEquationType.EaseInOut ); }
            set { base.EquationType = value; }
        }

        protected override int PropCount
        {
            get { return (int)PageAnimationProps.Count; }
        }

        public override bool IsDirty()
        {
            // Clean only when both settings are at defaults; changing Duration alone still makes
            // this return true.
            if ( this.EquationType == AnimationEquationType.EaseInOut &&
                 this.Duration == DefaultDuration ) return false;
            return true;
        }
    }
}
