/*
 * Supplies a modal design-time editor for a ToolbarDropDownItemCollection. EditValue opens
 * DropDownItemsForm on the collection, and on OK returns the form's Items, which is the same
 * collection object refilled by the form.
 */
namespace Infragistics.WebUI.WebHtmlEditor {
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Web.UI;

	internal class DropDownItems : UITypeEditor {
		public DropDownItems() {}

		#region Overriden methods
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if (context != null && context.Instance != null && provider != null) {
				DropDownItemsForm dropDownItemsForm = new DropDownItemsForm((ToolbarDropDownItemCollection)value);

				if (dropDownItemsForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					value = dropDownItemsForm.Items;
				}

				dropDownItemsForm.Dispose();
				// Change notification is raised whether the dialog was accepted or cancelled.
				context.OnComponentChanged();
			}

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.Modal;
			}
			
			return base.GetEditStyle (context);
		}
		#endregion
	}
}
