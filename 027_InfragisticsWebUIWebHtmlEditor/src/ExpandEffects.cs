using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Defines the properites used to specify an effect when expanding or collapsing the dialog.
	/// </summary>
	public class ExpandEffects
	{
		/// <summary>
		/// Borrowed from the owning control, so these settings persist and round-trip with it; may
		/// be null, in which case every property reads None and writes are dropped.
		/// </summary>
		private StateBag	viewState;

		internal ExpandEffects(StateBag viewState)
		{
			this.viewState = viewState;
		}

		/// <summary>
		/// Specifies Opacity expand/collapse option.
		/// </summary>
		[DefaultValue(ExpandEffectsMode.None)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ExpandEffects_P_Opacity")]
		public ExpandEffectsMode Opacity
		{
			get
			{
				// Anything absent or not an ExpandEffectsMode reads as None, so an unset key and a
				// reset key behave the same.
				object o = this.viewState == null ? null : this.viewState["Opacity"];
				if (o is ExpandEffectsMode)
					return (ExpandEffectsMode)o;
				else
					return ExpandEffectsMode.None;
			}
			set
			{
				if (this.viewState != null)
					this.viewState["Opacity"] = value;
			}
		}

		/// <summary>
		/// Specifies Slide expand/collapse option.
		/// </summary>
		[DefaultValue(ExpandEffectsMode.None)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ExpandEffects_P_Slide")]
		public ExpandEffectsMode Slide
		{
			get
			{
				object o = this.viewState == null ? null : this.viewState["Slide"];
				if (o is ExpandEffectsMode)
					return (ExpandEffectsMode)o;
				else
					return ExpandEffectsMode.None;
			}
			set
			{
				if (this.viewState != null)
					this.viewState["Slide"] = value;
			}
		}

		internal bool IsEmpty
		{
			get
			{
				return this.Slide == ExpandEffectsMode.None &&
					this.Opacity == ExpandEffectsMode.None;
			}
		}

		/// <summary>
		/// Removing the keys rather than writing None keeps them out of persisted state, so IsEmpty
		/// becomes true again.
		/// </summary>
		internal void Reset()
		{
			if (this.viewState != null)
			{
				this.viewState.Remove("Opacity");
				this.viewState.Remove("Slide");
			}
		}

		/// <summary>
		/// Displays a string that represents the object instance. 
		/// </summary>
		/// <returns>A string describing the object instance.</returns>
		public override string ToString()
		{
			// Lists Slide before Opacity, for example "Slide:X, Opacity:Y"; when both are None the
			// result is "None" rather than an empty string.
			string s = "";
			if (this.Slide != ExpandEffectsMode.None)
				s = "Slide:" + this.Slide.ToString();

			if (this.Opacity != ExpandEffectsMode.None)
			{
				if (s.Length > 0)
					s += ", ";

				s += "Opacity:" + this.Opacity.ToString();
			}

			if (s.Length > 0)
				return s;
			
			return "None";
		}
	}
}
