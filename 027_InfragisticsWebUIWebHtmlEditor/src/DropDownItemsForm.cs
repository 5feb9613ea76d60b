/*
 * Lets a user edit copies of a drop-down item collection and writes them back only on OK. The list
 * box shows each working item's Text at the same index as in workingItems, so both must always
 * change together. The property grid edits the selected working item directly.
 */
namespace Infragistics.WebUI.WebHtmlEditor {
	using System;

	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for DropDownItemsForm.
	/// </summary>
	public class DropDownItemsForm : System.Windows.Forms.Form {
		private System.Windows.Forms.Button cmdMoveDown;
		private System.Windows.Forms.ImageList imageList20x20;
		private System.Windows.Forms.Button cmdMoveUp;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.ListBox lstDropDownItems;
		private System.Windows.Forms.Button cmdRemoveDropDownItem;
		private System.Windows.Forms.Button cmdAddDropDownItem;
		private System.Windows.Forms.PropertyGrid propDropDownItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// items is the caller's collection and is changed only in cmdOK_Click; workingItems holds
		/// the cloned items the form edits.
		/// </summary>
		private ToolbarDropDownItemCollection items;
		private ToolbarDropDownItemCollection workingItems;

		/// <summary>
		/// Default contructor for dropdown items form
		/// </summary>
		/// <param name="items"></param>
		public DropDownItemsForm(ToolbarDropDownItemCollection items) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			workingItems = Clone(items);
			this.items = items;
		}

		/// <summary>
		/// Release used resources
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DropDownItemsForm));
			this.cmdMoveDown = new System.Windows.Forms.Button();
			this.imageList20x20 = new System.Windows.Forms.ImageList(this.components);
			this.cmdMoveUp = new System.Windows.Forms.Button();
			this.cmdRemoveDropDownItem = new System.Windows.Forms.Button();
			this.cmdAddDropDownItem = new System.Windows.Forms.Button();
			this.propDropDownItem = new System.Windows.Forms.PropertyGrid();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lstDropDownItems = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// cmdMoveDown
			// 
			this.cmdMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdMoveDown.Image")));
			this.cmdMoveDown.ImageIndex = 1;
			this.cmdMoveDown.ImageList = this.imageList20x20;
			this.cmdMoveDown.Location = new System.Drawing.Point(136, 28);
			this.cmdMoveDown.Name = "cmdMoveDown";
			this.cmdMoveDown.Size = new System.Drawing.Size(20, 20);
			this.cmdMoveDown.TabIndex = 4;
			this.cmdMoveDown.Click += new System.EventHandler(this.cmdMoveDown_Click);
			// 
			// imageList20x20
			// 
			this.imageList20x20.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList20x20.ImageSize = new System.Drawing.Size(20, 20);
			this.imageList20x20.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList20x20.ImageStream")));
			this.imageList20x20.TransparentColor = System.Drawing.Color.White;
			// 
			// cmdMoveUp
			// 
			this.cmdMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdMoveUp.Image")));
			this.cmdMoveUp.ImageIndex = 0;
			this.cmdMoveUp.ImageList = this.imageList20x20;
			this.cmdMoveUp.Location = new System.Drawing.Point(136, 4);
			this.cmdMoveUp.Name = "cmdMoveUp";
			this.cmdMoveUp.Size = new System.Drawing.Size(20, 20);
			this.cmdMoveUp.TabIndex = 3;
			this.cmdMoveUp.Click += new System.EventHandler(this.cmdMoveUp_Click);
			// 
			// cmdRemoveDropDownItem
			// 
			this.cmdRemoveDropDownItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdRemoveDropDownItem.Location = new System.Drawing.Point(72, 208);
			this.cmdRemoveDropDownItem.Name = "cmdRemoveDropDownItem";
			this.cmdRemoveDropDownItem.Size = new System.Drawing.Size(60, 24);
			this.cmdRemoveDropDownItem.TabIndex = 2;
			this.cmdRemoveDropDownItem.Text = "Remove";
			this.cmdRemoveDropDownItem.Click += new System.EventHandler(this.cmdRemoveDropDownItem_Click);
			// 
			// cmdAddDropDownItem
			// 
			this.cmdAddDropDownItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdAddDropDownItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdAddDropDownItem.Location = new System.Drawing.Point(4, 208);
			this.cmdAddDropDownItem.Name = "cmdAddDropDownItem";
			this.cmdAddDropDownItem.Size = new System.Drawing.Size(60, 24);
			this.cmdAddDropDownItem.TabIndex = 1;
			this.cmdAddDropDownItem.Text = "Add";
			this.cmdAddDropDownItem.Click += new System.EventHandler(this.cmdAddDropDownItem_Click);
			// 
			// propDropDownItem
			// 
			this.propDropDownItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
			this.propDropDownItem.CommandsVisibleIfAvailable = true;
			this.propDropDownItem.LargeButtons = false;
			this.propDropDownItem.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propDropDownItem.Location = new System.Drawing.Point(164, 4);
			this.propDropDownItem.Name = "propDropDownItem";
			this.propDropDownItem.Size = new System.Drawing.Size(288, 228);
			this.propDropDownItem.TabIndex = 5;
			this.propDropDownItem.Text = "propertyGrid1";
			this.propDropDownItem.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propDropDownItem.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdCancel.Location = new System.Drawing.Point(380, 240);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(70, 24);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Cancel";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdOK.Location = new System.Drawing.Point(304, 240);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(70, 24);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// lstDropDownItems
			// 
			this.lstDropDownItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lstDropDownItems.HorizontalScrollbar = true;
			this.lstDropDownItems.IntegralHeight = false;
			this.lstDropDownItems.Location = new System.Drawing.Point(4, 4);
			this.lstDropDownItems.Name = "lstDropDownItems";
			this.lstDropDownItems.Size = new System.Drawing.Size(128, 196);
			this.lstDropDownItems.TabIndex = 0;
			this.lstDropDownItems.SelectedIndexChanged += new System.EventHandler(this.lstDropDownItems_SelectedIndexChanged);
			// 
			// DropDownItemsForm
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(456, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdMoveUp,
																		  this.cmdRemoveDropDownItem,
																		  this.cmdAddDropDownItem,
																		  this.propDropDownItem,
																		  this.cmdCancel,
																		  this.cmdOK,
																		  this.lstDropDownItems,
																		  this.cmdMoveDown});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DropDownItemsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DropDown Items";
			this.Load += new System.EventHandler(this.DropDownItemsForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Return items
		/// </summary>
		public ToolbarDropDownItemCollection Items {
			get {
				return items;
			}
		}

		/// <summary>
		/// Fills the list box from workingItems in order and selects the first entry, which through
		/// SelectedIndexChanged loads it into the property grid.
		/// </summary>
		private void DropDownItemsForm_Load(object sender, System.EventArgs e) {
			foreach (ToolbarDropDownItem item in workingItems) {
				lstDropDownItems.Items.Add(item.Text);
			}

			if (lstDropDownItems.Items.Count > 0) {
				lstDropDownItems.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Replaces the caller's contents in place, so Items keeps returning the same collection
		/// object; Cancel skips this and leaves it untouched.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e) {
			items.Clear();

			foreach (ToolbarDropDownItem item in workingItems) {
				items.Add(item);
			}
		}

		private void lstDropDownItems_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (lstDropDownItems.SelectedItems.Count > 0) {
				propDropDownItem.SelectedObject = workingItems[lstDropDownItems.SelectedIndex];
			}
			else {
				propDropDownItem.SelectedObject = null;
			}
		}

		private void cmdAddDropDownItem_Click(object sender, System.EventArgs e) {
			NewDropDownItemForm newDropDownItemForm = new NewDropDownItemForm();
		
			if (newDropDownItemForm.ShowDialog() == DialogResult.OK) {
				// The new item is appended to both lists so their indices stay aligned.
				workingItems.Add(new ToolbarDropDownItem(newDropDownItemForm.txtText.Text, ""));
				lstDropDownItems.Items.Add(newDropDownItemForm.txtText.Text);
			}
		}

		private void cmdRemoveDropDownItem_Click(object sender, System.EventArgs e) {
			if (lstDropDownItems.SelectedItems.Count > 0) {
				// The working item is removed first, because removing the list box entry first
				// would change SelectedIndex before the second removal reads it.
				workingItems.RemoveAt(lstDropDownItems.SelectedIndex);
				lstDropDownItems.Items.RemoveAt(lstDropDownItems.SelectedIndex);
			}
		}

		/// <summary>
		/// Moves the selection up by moving the item above it down one place. For A,B,C with
		/// selection at 2, B is removed from 1 and reinserted at 2, giving A,C,B in both lists.
		/// </summary>
		private void cmdMoveUp_Click(object sender, System.EventArgs e) {
			if (lstDropDownItems.SelectedItem != null && lstDropDownItems.SelectedIndex > 0) {
				int selectedIndex = lstDropDownItems.SelectedIndex;
				ToolbarDropDownItem item = workingItems[selectedIndex - 1];

				lstDropDownItems.Items.RemoveAt(selectedIndex - 1);
				lstDropDownItems.Items.Insert(selectedIndex, item.Text);

				workingItems.Remove(item);
				workingItems.Insert(selectedIndex, item);
			}
		}

		/// <summary>
		/// Mirror of cmdMoveUp_Click: for A,B,C with selection at 0, B is removed from 1 and
		/// reinserted at 0, giving B,A,C.
		/// </summary>
		private void cmdMoveDown_Click(object sender, System.EventArgs e) {
			if (lstDropDownItems.SelectedItem != null && lstDropDownItems.SelectedIndex < lstDropDownItems.Items.Count - 1) {
				int selectedIndex = lstDropDownItems.SelectedIndex;
				ToolbarDropDownItem item = workingItems[selectedIndex + 1];

				lstDropDownItems.Items.RemoveAt(selectedIndex + 1);
				lstDropDownItems.Items.Insert(selectedIndex, item.Text);

				workingItems.Remove(item);
				workingItems.Insert(selectedIndex, item);
			}
		}

		/// <summary>
		/// Builds a new collection from what each item's Clone returns, in source order.
		/// </summary>
		private ToolbarDropDownItemCollection Clone(ToolbarDropDownItemCollection source) {
			ToolbarDropDownItemCollection items = new ToolbarDropDownItemCollection();

			foreach (ToolbarDropDownItem item in source) {
				items.Add(item.Clone());
			}

			return items;
		}
	}
}
