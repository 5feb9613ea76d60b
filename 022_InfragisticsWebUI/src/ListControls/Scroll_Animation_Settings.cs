/*
 * Defines animation settings for the image viewer: a base class with Duration and EquationType
 * kept in the ObjectBase property store, and two kinds that each add one value and a different
 * default equation. Each subclass hides the base default constant with new and overrides the
 * EquationType getter, so an unset value reads as its own default while the setter still writes
 * the shared slot. Each kind's IsDirty compares current values with that kind's defaults, and
 * ToString shows a localized marker when IsDirty is true.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Base settings for the <see cref="WebImageViewer"/> Scroll Animation.
	/// </summary>
	public class AnimationObject : ObjectBase
	{

		#region Constants
		/// <summary>
		/// Both subclass IsDirty checks compare Duration against this value.
		/// </summary>
		internal const int DefaultDuration = 400;
		internal const AnimationEquationType DefaultEquationType = AnimationEquationType.Linear;
		#endregion Constants

		#region Properties

		#region Public
		[DefaultValue(AnimationObject.DefaultDuration), NotifyParentProperty(true), LocalizedDescription("LD_AO_Duration")]
		public int Duration
		{
			get
			{
				// Reads 400 when unset; the setter stores any int as given.
				return this.GetValue((int)AnimationObjectProps.Duration, DefaultDuration);
			}
			set
			{
				this.SetValue((int)AnimationObjectProps.Duration, value);
			}
		}

		[DefaultValue(DefaultEquationType), NotifyParentProperty(true), LocalizedDescription("LD_AO_EquationType")]
		public virtual AnimationEquationType EquationType
		{
			get
			{
				return this.GetValue((int)AnimationObjectProps.EquationType, DefaultEquationType);
			}
			set
			{
				this.SetValue((int)AnimationObjectProps.EquationType, value);
			}
		}

		#endregion Public

		#region Internal

		/// <summary>
		/// Store size for the base; each subclass replaces it with the Count member of its own
		/// props enum.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				return 1;
			}
		}
		#endregion Internal

		#endregion Properties
	
		#region Methods

		#region Public
		/// <summary>
		/// Uses whichever IsDirty the runtime type provides, so for the subclasses their value
		/// comparisons decide the result.
		/// </summary>
		public override string ToString()
		{
			if (this.IsDirty( ) )
			{
				return SR.GetString( "LD_HasData" );
			}
			return "";
		}
		#endregion Public



		#endregion Methods
	}




	/// <summary>
	/// Settings for the <see cref="WebImageViewer"/> Continuous Animation.
	/// </summary>
	[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty ), System.ComponentModel.TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ))]
	public class ContinuousAnimation : AnimationObject
	{
		#region Constants
		internal const int DefaultMaxSpeed = 30;
		/// <summary>
		/// new hides the base constant: inside this class DefaultEquationType means EaseOut, while
		/// AnimationObject's own getter still falls back to Linear.
		/// </summary>
		internal new const AnimationEquationType DefaultEquationType = AnimationEquationType.EaseOut;
		#endregion Constants

        #region Properties

        #region Public
		[DefaultValue(ContinuousAnimation.DefaultEquationType), NotifyParentProperty(true)]
		public override AnimationEquationType EquationType
		{
			get
			{
				// An unset slot reads EaseOut. The setter goes through the base, which writes the
				// same AnimationObjectProps.EquationType slot, so both getters share one stored
				// value.
				return this.GetValue( (int)AnimationObjectProps.EquationType, DefaultEquationType );
			}
			set
			{
				base.EquationType = value;
			}
		}
		[LocalizedDescription("LD_CA_MaxSpeed"), DefaultValue(DefaultMaxSpeed), NotifyParentProperty(true)]
		public int MaxSpeed
		{
			get
			{
				// Reads 30 when unset, and this value is also what IsDirty compares against.
				return this.GetValue((int)ContinuousAnimationProps.MaxSpeed, DefaultMaxSpeed);
			}
			set
			{
				this.SetValue((int)ContinuousAnimationProps.MaxSpeed, value);
			}
		}
		#endregion Public

		#region Internal

		protected override int PropCount
		{
			get
			{
				return (int)ContinuousAnimationProps.Count;
			}
		}
		#endregion Internal

		#endregion Properties
	
		#region Methods

		#region Public

		/// <summary>
		/// Compares values, not whether they were set: setting Duration to 400 explicitly still
		/// reports clean, while Duration 500 or MaxSpeed 31 reports dirty. The equation check uses
		/// this class's EaseOut default.
		/// </summary>
		public override bool IsDirty()
		{
			if (
				this.EquationType == ContinuousAnimation.DefaultEquationType &&
				this.Duration     == AnimationObject.DefaultDuration &&
				this.MaxSpeed     == ContinuousAnimation.DefaultMaxSpeed )
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		#endregion Public


		#endregion Methods
	}


	/// <summary>
	/// Settings for the <see cref="WebImageViewer"/> NextItem Animation.
	/// </summary>
	[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty ), System.ComponentModel.TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ))]
	public class NextItemAnimation : AnimationObject
	{
		#region Constants
		internal const NextItemAlignment			DefaultAlignment = NextItemAlignment.Near;
		/// <summary>
		/// Hides the base default with EaseInOut for this kind.
		/// </summary>
		internal new const AnimationEquationType DefaultEquationType = AnimationEquationType.EaseInOut;
		#endregion Constants
		
		#region Properties

		#region Public
		[DefaultValue(NextItemAnimation.DefaultEquationType), NotifyParentProperty(true)]
		public override AnimationEquationType EquationType
		{
			get
			{
				return this.GetValue( (int)AnimationObjectProps.EquationType, DefaultEquationType );
			}
			set
			{
				base.EquationType = value;
			}
		}

		[DefaultValue(NextItemAnimation.DefaultAlignment), NotifyParentProperty(true), LocalizedDescription("LD_NIA_Alignment")]
		public NextItemAlignment Alignment
		{
			get
			{
				// The cast returns the stored value as a NextItemAlignment; unset reads Near.
				return (NextItemAlignment)
					this.GetValue((int)NextItemAnimationProps.Alignment,
					NextItemAnimation.DefaultAlignment);
			}
			set
			{
				this.SetValue((int)NextItemAnimationProps.Alignment, value);
			}
		}
		#endregion Public
		
		#region Internal

		protected override int PropCount
		{
			get
			{
				return (int)NextItemAnimationProps.Count;
			}
		}
		#endregion Internal

		#endregion Properties
	
		#region Methods

		#region Public
	

		/// <summary>
		/// Returns false only when the equation type, duration and alignment equal EaseInOut, 400
		/// and Near. Changing only Alignment makes it true, and ScrollAnimations.ToString then
		/// shows its marker.
		/// </summary>
		public override bool IsDirty()
		{
			if (
				this.EquationType == NextItemAnimation.DefaultEquationType &&
				this.Duration     == AnimationObject.DefaultDuration &&
				this.Alignment    == NextItemAnimation.DefaultAlignment )
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		#endregion Public


		#endregion Methods
	}
}
