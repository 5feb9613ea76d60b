/*
 * Holds a slider thumb's settings. It overrides the inherited CSS class, image URL and visibility
 * properties only to attach its own designer descriptions, defaults and browsability attributes.
 * It adds an Enabled flag, stored under the key "A2", which defaults to true. IsEmpty treats a
 * thumb as still empty only while Enabled and Visible are both true and the base state is empty.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Security.Permissions;

namespace Infragistics.Web.UI.EditorControls
{
	#region SliderThumb class
	public class SliderThumb : SliderButton
	{
		/// <summary>
		/// The key that Enabled's value is stored and read under through GetValue and SetValue.
		/// </summary>
		private const string EnabledID = "A2";

		internal SliderThumb(bool trackViewState)
			: base(trackViewState)
		{
		}

		[LocalizedDescription("LD_SliderThumb_P_CssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public override string CssClass
		{
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}

		[DefaultValue("")]
		[LocalizedDescription("LD_SliderThumb_P_ImageUrl")]
		[NotifyParentProperty(true)]
		public override string ImageUrl
		{
			get
			{
				return base.ImageUrl;
			}
			set
			{
				base.ImageUrl = value;
			}
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderThumb_P_HoverImageUrl")]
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

		[DefaultValue("")]
		[LocalizedDescription("LD_SliderThumb_P_PressedImageUrl")]
		[NotifyParentProperty(true)]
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

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderThumb_P_FocusImageUrl")]
		public override string FocusImageUrl
		{
			get
			{
				return base.FocusImageUrl;
			}
			set
			{
				base.FocusImageUrl = value;
			}
		}

		[DefaultValue("")]
		[LocalizedDescription("LD_SliderThumb_P_DisabledImageUrl")]
		[NotifyParentProperty(true)]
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
		/// Browsable and EditorBrowsable make this inherited property show in designers and
		/// IntelliSense.
		/// </summary>
		[LocalizedDescription("LD_SliderThumb_P_Visible")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		[LocalizedDescription("LD_SliderThumb_P_Enabled")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Enabled
		{
			get
			{
				// Returns true when nothing has been stored under EnabledID.
				return GetValue<bool>(EnabledID, true);
			}
			set
			{
				SetValue(EnabledID, value);
			}
		}
		
		/// <summary>
		/// When data is not possible, the thumb always reports empty. Otherwise, disabling or
		/// hiding it makes it non-empty even if every other setting is at its default.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				if (!IsDataPossible)
					return true;

				return base.IsEmpty && Enabled && Visible;
			}
		}
	}
	#endregion //SliderThumb class
}
