namespace Infragistics.Web.UI
{
	using System;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

    /// <summary>
	/// A definition of a template;
	/// </summary>
	[PersistChildren(false)]
	[ParseChildren(true)]
	[ToolboxItem(false)]
    [DefaultProperty("Template")]
	public class ItemTemplate : Control
	{
		/// <summary>
		/// The override only hides the property from the designer and IntelliSense; behavior stays
		/// that of the base control.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool EnableViewState
		{
			get
			{
				return base.EnableViewState;
			}

			set
			{
				base.EnableViewState = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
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

		/// <summary>
		/// Holds the parsed inner template markup; instantiated elsewhere inside a
		/// TemplateContainer, whose type lets the page parser type Container in binding
		/// expressions.
		/// </summary>
		private ITemplate _template;
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[TemplateContainer(typeof(TemplateContainer))]
		public virtual ITemplate Template
		{
			get
			{
				return this._template;
			}

			set
			{
				this._template = value;
			}
		}

		/// <summary>
		/// Gets or sets the reference identifier for the server control. 
		/// </summary>
		/// <returns>The reference identifier used to refer to this server control</returns>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override String ID
		{
			get
			{
				return base.ID;
			}

			set
			{
				base.ID = value;
			}
		}

		/// <summary>
		/// Gets or sets the template ID.
		/// </summary>
		/// <value>The template ID.</value>
		public string TemplateID
		{
			get
			{
				// Stored in view state under "TID", so a value set after tracking starts survives
				// postback; an unset or non-string entry yields null.
				object templateId = this.ViewState["TID"];
				return templateId != null ? templateId as string : null;
			}

			set
			{
				this.ViewState["TID"] = value;
			}
		}
	}
}
