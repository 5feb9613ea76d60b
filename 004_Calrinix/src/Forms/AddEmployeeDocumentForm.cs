/*
 * A modal dialog for picking one document to attach. The document is either a .doc stationery
 * template chosen from a folder tree, or any file chosen through a file dialog, and it comes with
 * a document type and optional open and modify passwords. Callers set the option manager, the
 * stationery location and, if wanted, stationery-only mode before showing the form. Load fills the
 * type lists, and each change of stationery type rebuilds the tree. The OK handler checks that the
 * chosen file exists, copies control values into private fields and closes with DialogResult.OK.
 * The get methods then read those fields, which stay empty strings if the dialog is cancelled.
 */
#region Namespaces

using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calrinix.Data;
using System.IO;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Utils;
using Infragistics.Win.UltraWinTree;

#endregion

namespace Calrinix.Forms
{
    /// <summary>
    /// DocumentForm (User Interface Layout File: AddEmployeeDocumentForm.cs)
    /// </summary>
    public class AddEmployeeDocumentForm : Form
    {
        // Private member variables

        private OptionManagerData optionManager = new OptionManagerData();
        /// <summary>
        /// Root folder of the stationery tree, made absolute by setDocumentsLocation; it stays
        /// empty if that method is never called or is given null.
        /// </summary>
        private string stationeryLocation = string.Empty;
        /// <summary>
        /// This and the string fields below hold the dialog's results; only okButton_Click writes
        /// them, and the get methods return them.
        /// </summary>
        private string documentType = string.Empty;
        private string documentStationery = string.Empty;
        private string filename = string.Empty;
        private string stationeryName = string.Empty;
        private string openPassword = string.Empty;
        private string modifyPassword = string.Empty;
        /// <summary>
        /// Read in AddEmployeeDocumentForm_Load, so setStationeryOnly must be called before the
        /// form is shown to have any effect.
        /// </summary>
        private bool stationeryOnly; // if stationery only is turned on, the documentSelection control and 
        // stationeryTypeLabel control and their other components will be disabled.
        #region Windows Form Designer generated code
        private UltraButton cancelButton;
        private UltraOptionSet documentSelection;
        /// <summary>
        /// Starts true to match the selector's CheckedIndex of 0 ("stationery"); it decides which
        /// branch okButton_Click takes.
        /// </summary>
        private bool stationery = true;
        private UltraGroupBox stationeryGroupBox;
        /// <summary>
        /// Every node's Key holds the full path while its Text shows only the last path segment;
        /// okButton_Click reads the Key to find the file.
        /// </summary>
        private UltraTree documentTree;
        private UltraGroupBox fileGroupBox;
        private UltraLabel linkLocationLabel;
        private UltraTextEditor linkLocation;
        private UltraButton linkLocationButton;
        private UltraLabel typeLabel;
        private DataDocumentTypeComboBox docTypeComboBox;
        /// <summary>
        /// Image index 0 is given to folder nodes, 1 to expanded folder nodes and 2 to file nodes
        /// by the tree-building methods.
        /// </summary>
        private ImageList treeImageList;
        private UltraButton okButton;
        private DataDocumentTypeComboBox stationeryType;
        private UltraLabel stationeryTypeLabel;
        private UltraTextEditor passwordModify;
        private UltraTextEditor passwordOpen;
        private UltraLabel passwordModifyLabel;
        private UltraLabel passwordOpenLabel;
        private UltraLabel setPasswordsLabel;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public AddEmployeeDocumentForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Public methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both group boxes get the same location and size (8,32, 438x284), so showStationeryGroup
        /// swaps them by visibility; until then both are visible, and the stationery box, added
        /// earlier to Controls, is drawn on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEmployeeDocumentForm));
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.documentSelection = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.stationeryGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.setPasswordsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.passwordModify = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.passwordOpen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.passwordModifyLabel = new Infragistics.Win.Misc.UltraLabel();
            this.passwordOpenLabel = new Infragistics.Win.Misc.UltraLabel();
            this.stationeryType = new Calrinix.Forms.Controls.DropDownLists.DataDocumentTypeComboBox();
            this.stationeryTypeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.documentTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.fileGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.linkLocationButton = new Infragistics.Win.Misc.UltraButton();
            this.linkLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.linkLocationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.docTypeComboBox = new Calrinix.Forms.Controls.DropDownLists.DataDocumentTypeComboBox();
            this.typeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.okButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.documentSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stationeryGroupBox)).BeginInit();
            this.stationeryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stationeryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileGroupBox)).BeginInit();
            this.fileGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTypeComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;            
            this.cancelButton.Location = new System.Drawing.Point(371, 321);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            // 
            // documentSelection
            // 
            this.documentSelection.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.documentSelection.CheckedIndex = 0;
            this.documentSelection.ItemAppearance = appearance1;
            valueListItem1.DataValue = "stationery";
            valueListItem1.DisplayText = "Stationery Pack";
            valueListItem2.DataValue = "file";
            valueListItem2.DisplayText = "File";
            this.documentSelection.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.documentSelection.ItemSpacingHorizontal = 10;
            this.documentSelection.Location = new System.Drawing.Point(8, 8);
            this.documentSelection.Name = "documentSelection";
            this.documentSelection.Size = new System.Drawing.Size(204, 16);
            this.documentSelection.TabIndex = 0;
            this.documentSelection.Text = "Stationery Pack";
            this.documentSelection.ValueChanged += new System.EventHandler(this.documentSelection_ValueChanged);
            // 
            // stationeryGroupBox
            // 
            this.stationeryGroupBox.Controls.Add(this.setPasswordsLabel);
            this.stationeryGroupBox.Controls.Add(this.passwordModify);
            this.stationeryGroupBox.Controls.Add(this.passwordOpen);
            this.stationeryGroupBox.Controls.Add(this.passwordModifyLabel);
            this.stationeryGroupBox.Controls.Add(this.passwordOpenLabel);
            this.stationeryGroupBox.Controls.Add(this.stationeryType);
            this.stationeryGroupBox.Controls.Add(this.stationeryTypeLabel);
            this.stationeryGroupBox.Controls.Add(this.documentTree);
            this.stationeryGroupBox.Location = new System.Drawing.Point(8, 32);
            this.stationeryGroupBox.Name = "stationeryGroupBox";
            this.stationeryGroupBox.Size = new System.Drawing.Size(438, 284);
            this.stationeryGroupBox.SupportThemes = false;
            this.stationeryGroupBox.TabIndex = 1;
            this.stationeryGroupBox.Text = "Stationery Pack:";
            // 
            // setPasswordsLabel
            // 
            this.setPasswordsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setPasswordsLabel.Location = new System.Drawing.Point(6, 226);
            this.setPasswordsLabel.Name = "setPasswordsLabel";
            this.setPasswordsLabel.Size = new System.Drawing.Size(304, 16);
            this.setPasswordsLabel.TabIndex = 3;
            this.setPasswordsLabel.Text = "Set the Passwords if you want to protect the document:";
            // 
            // passwordModify
            // 
            this.passwordModify.Location = new System.Drawing.Point(330, 246);
            this.passwordModify.Name = "passwordModify";
            this.passwordModify.PasswordChar = '*';
            this.passwordModify.Size = new System.Drawing.Size(100, 21);
            this.passwordModify.TabIndex = 7;
            // 
            // passwordOpen
            // 
            this.passwordOpen.Location = new System.Drawing.Point(108, 246);
            this.passwordOpen.Name = "passwordOpen";
            this.passwordOpen.PasswordChar = '*';
            this.passwordOpen.Size = new System.Drawing.Size(100, 21);
            this.passwordOpen.TabIndex = 5;
            // 
            // passwordModifyLabel
            // 
            this.passwordModifyLabel.Location = new System.Drawing.Point(222, 248);
            this.passwordModifyLabel.Name = "passwordModifyLabel";
            this.passwordModifyLabel.Size = new System.Drawing.Size(106, 16);
            this.passwordModifyLabel.TabIndex = 6;
            this.passwordModifyLabel.Text = "Password to modify:";
            // 
            // passwordOpenLabel
            // 
            this.passwordOpenLabel.Location = new System.Drawing.Point(8, 248);
            this.passwordOpenLabel.Name = "passwordOpenLabel";
            this.passwordOpenLabel.Size = new System.Drawing.Size(98, 16);
            this.passwordOpenLabel.TabIndex = 4;
            this.passwordOpenLabel.Text = "Password to open:";
            // 
            // stationeryType
            // 
            this.stationeryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.stationeryType.Location = new System.Drawing.Point(72, 24);
            this.stationeryType.Name = "stationeryType";
            this.stationeryType.Size = new System.Drawing.Size(165, 21);
            this.stationeryType.TabIndex = 1;
            this.stationeryType.ValueChanged += new System.EventHandler(this.stationeryType_ValueChanged);
            // 
            // stationeryTypeLabel
            // 
            this.stationeryTypeLabel.Location = new System.Drawing.Point(8, 26);
            this.stationeryTypeLabel.Name = "stationeryTypeLabel";
            this.stationeryTypeLabel.Size = new System.Drawing.Size(59, 16);
            this.stationeryTypeLabel.TabIndex = 0;
            this.stationeryTypeLabel.Text = "Type:";
            // 
            // documentTree
            // 
            this.documentTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.documentTree.HideSelection = false;
            this.documentTree.ImageList = this.treeImageList;
            this.documentTree.Location = new System.Drawing.Point(8, 50);
            this.documentTree.Name = "documentTree";
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            this.documentTree.Override = override1;
            this.documentTree.Size = new System.Drawing.Size(422, 170);
            this.documentTree.TabIndex = 2;
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "");
            this.treeImageList.Images.SetKeyName(1, "");
            this.treeImageList.Images.SetKeyName(2, "");
            // 
            // fileGroupBox
            // 
            this.fileGroupBox.Controls.Add(this.linkLocationButton);
            this.fileGroupBox.Controls.Add(this.linkLocation);
            this.fileGroupBox.Controls.Add(this.linkLocationLabel);
            this.fileGroupBox.Controls.Add(this.docTypeComboBox);
            this.fileGroupBox.Controls.Add(this.typeLabel);
            this.fileGroupBox.Location = new System.Drawing.Point(8, 32);
            this.fileGroupBox.Name = "fileGroupBox";
            this.fileGroupBox.Size = new System.Drawing.Size(438, 284);
            this.fileGroupBox.SupportThemes = false;
            this.fileGroupBox.TabIndex = 2;
            this.fileGroupBox.Text = "File Documents:";
            // 
            // linkLocationButton
            // 
            this.linkLocationButton.Location = new System.Drawing.Point(406, 22);
            this.linkLocationButton.Name = "linkLocationButton";
            this.linkLocationButton.Size = new System.Drawing.Size(24, 21);
            this.linkLocationButton.TabIndex = 2;
            this.linkLocationButton.Text = "...";
            this.linkLocationButton.Click += new System.EventHandler(this.linkLocationButton_Click);
            // 
            // linkLocation
            // 
            this.linkLocation.Location = new System.Drawing.Point(72, 22);
            this.linkLocation.Name = "linkLocation";
            this.linkLocation.Size = new System.Drawing.Size(330, 21);
            this.linkLocation.TabIndex = 1;
            // 
            // linkLocationLabel
            // 
            this.linkLocationLabel.Location = new System.Drawing.Point(8, 24);
            this.linkLocationLabel.Name = "linkLocationLabel";
            this.linkLocationLabel.Size = new System.Drawing.Size(59, 16);
            this.linkLocationLabel.TabIndex = 0;
            this.linkLocationLabel.Text = "Location:";
            // 
            // docTypeComboBox
            // 
            this.docTypeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.docTypeComboBox.Location = new System.Drawing.Point(72, 48);
            this.docTypeComboBox.Name = "docTypeComboBox";
            this.docTypeComboBox.Size = new System.Drawing.Size(165, 21);
            this.docTypeComboBox.TabIndex = 4;
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new System.Drawing.Point(8, 50);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(59, 16);
            this.typeLabel.TabIndex = 3;
            this.typeLabel.Text = "Type:";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(292, 321);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // AddEmployeeDocumentForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = Color.FromArgb(239, 247, 253);
            this.ClientSize = new System.Drawing.Size(456, 350);
            this.ControlBox = false;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.stationeryGroupBox);
            this.Controls.Add(this.fileGroupBox);
            this.Controls.Add(this.documentSelection);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddEmployeeDocumentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Document";
            this.Load += new System.EventHandler(this.AddEmployeeDocumentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.documentSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stationeryGroupBox)).EndInit();
            this.stationeryGroupBox.ResumeLayout(false);
            this.stationeryGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stationeryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileGroupBox)).EndInit();
            this.fileGroupBox.ResumeLayout(false);
            this.fileGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docTypeComboBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Sets the option manager that will be used to access data from the database.
        /// </summary>
        /// <param name="om">Calrinix.Data.OptionManagerData om</param>
        public void setOptionManager(
            Calrinix.Data.OptionManagerData om)
        {
            // Replaces the default instance; Load hands this object to both type combo boxes, so
            // it must be set before the form is shown.
            this.optionManager = om;
        }


        /// <summary>
        /// Sets the path where document stationery is kept.
        /// </summary>
        /// <param name="data">Calrinix.Data.DocumentSettingsData data</param>
        public void setDocumentsLocation(DocumentSettingsData data)
        {
            if (data != null)
            {
                this.stationeryLocation = data.getStationeryLocation();
                if (!Path.IsPathRooted(this.stationeryLocation))
                {
                    // A relative stationery path is resolved against the folder holding the
                    // executable, e.g. "C:\App\Calrinix.exe" with "Stationery" gives
                    // "C:\App\Stationery".
                    this.stationeryLocation = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1) + this.stationeryLocation;
                }
            }
        }

        private void documentSelection_ValueChanged(object sender, System.EventArgs e)
        {
            // The selector's data values are "stationery" and "file"; any value other than
            // "stationery" puts the form in file mode.
            this.stationery = this.documentSelection.Value.ToString().ToLower().Equals("stationery");
            this.showStationeryGroup(this.stationery);
        }

        private void showStationeryGroup(bool show)
        {
            this.stationeryGroupBox.Visible = show;
            this.fileGroupBox.Visible = !show;
        }

        /// <summary>
        /// Selecting the first item of stationeryType raises stationeryType_ValueChanged, which
        /// builds the tree; if the list comes back empty, the tree stays empty.
        /// </summary>
        private void AddEmployeeDocumentForm_Load(object sender, System.EventArgs e)
        {
            // In stationery-only mode only the stationery type list is loaded here and the mode
            // selector stays on its default, stationery.
            if (stationeryOnly)
            {
                this.documentSelection.Enabled = false; //disable the document option radio buttons
                this.stationeryTypeLabel.Enabled = false;
                this.stationeryType.Enabled = false;
                this.stationeryType.setOptionManager(optionManager);
                this.stationeryType.getOptions(false, false);
                if (this.stationeryType.Items.Count > 0) this.stationeryType.SelectedIndex = 0;
            }
            else
            {
                // In stationery-only mode docTypeComboBox is never loaded, which matters little
                // because the disabled selector keeps the file group from being reached.
                this.docTypeComboBox.setOptionManager(optionManager);
                this.docTypeComboBox.getOptions(false, false);
                if (this.docTypeComboBox.Items.Count > 0) this.docTypeComboBox.SelectedIndex = 0;

                this.stationeryType.setOptionManager(optionManager);
                this.stationeryType.getOptions(false, false);
                if (this.stationeryType.Items.Count > 0) this.stationeryType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds only files directly inside dir (no recursion), keyed by full path; "*.doc" also
        /// matches longer extensions such as .docx. An exception stops the loop, shows a warning,
        /// and keeps nodes already added.
        /// </summary>
        private void addFileNodes(Infragistics.Win.UltraWinTree.UltraTreeNode node, string dir)
        {
            try
            {
                string[] files = Directory.GetFiles(dir, "*.doc");
                Infragistics.Win.UltraWinTree.UltraTreeNode newNode;
                foreach (string file in files)
                {
                    newNode = node.Nodes.Add(file);
                    newNode.Text = this.formatNodeName(file);
                    newNode.Override.NodeAppearance.Image = 2;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Depth-first: each subfolder is added and filled before the next, and this folder's own
        /// files come last. rootNode.Key is used because every folder node here is keyed by its
        /// path, e.g. Key "C:\App\Stationery\Letters" lists that folder's .doc files.
        /// </summary>
        private void addDirectoryNodes(Infragistics.Win.UltraWinTree.UltraTreeNode rootNode, string parentDir)
        {
            try
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode newNode;
                string[] dirs = Directory.GetDirectories(parentDir);
                foreach (string dir in dirs)
                {
                    newNode = rootNode.Nodes.Add(dir);
                    newNode.Text = this.formatNodeName(dir);
                    newNode.Override.NodeAppearance.Image = 0;
                    newNode.Override.ExpandedNodeAppearance.Image = 1;
                    this.addDirectoryNodes(newNode, dir);
                }

                // If GetDirectories throws, this line is skipped too, so a folder that cannot be
                // listed shows neither subfolders nor files.
                this.addFileNodes(rootNode, rootNode.Key);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Keeps only the last path segment, e.g. "C:\App\Stationery\Offer.doc" gives "Offer.doc".
        /// </summary>
        private string formatNodeName(string node)
        {
            return Path.GetFileName(node);
        }

        /// <summary>
        /// A missing folder leaves whatever tree was shown before, since ResetNodes runs only when
        /// the folder exists.
        /// </summary>
        private void fillTree(string parentDir)
        {
            if (Directory.Exists(parentDir))
            {
                this.documentTree.ResetNodes();
                Infragistics.Win.UltraWinTree.UltraTreeNode newNode = this.documentTree.Nodes.Add(parentDir);
                newNode.Text = this.formatNodeName(parentDir);
                newNode.Override.NodeAppearance.Image = 0;
                newNode.Override.ExpandedNodeAppearance.Image = 1;
                this.addDirectoryNodes(newNode, parentDir);
                // The root is expanded after all nodes are added; deeper folders stay collapsed.
                newNode.Expanded = true;
            }
        }

        /// <summary>
        /// Builds a two-level tree: the stationery root, then one named subfolder holding only its
        /// own .doc files; the root's other contents and deeper folders are not shown. An empty
        /// name leaves the tree unchanged.
        /// </summary>
        private void fillTreeCustom(string folderName)
        {
            if (!string.IsNullOrEmpty(folderName))
            {
                this.documentTree.ResetNodes();
                AddRootNode();
                // After ResetNodes the root added by AddRootNode is the only top-level node, so
                // index 0 is always it.
                AddParentNode(this.documentTree.Nodes[0], folderName);
            }
        }

        private void AddParentNode(UltraTreeNode rootNode, string folder)
        {
            if (rootNode != null && !string.IsNullOrEmpty(folder))
            {
                // Unlike folder nodes from fillTree, this node's Key and Text are the bare folder
                // name, while its file nodes still get full paths from Path.Combine.
                Infragistics.Win.UltraWinTree.UltraTreeNode newNode = rootNode.Nodes.Add(folder);
                newNode.Text = folder;
                newNode.Override.NodeAppearance.Image = 0;
                newNode.Override.ExpandedNodeAppearance.Image = 1;
                rootNode.Expanded = true;
                this.addFileNodes(newNode, Path.Combine(this.stationeryLocation, folder));
            }
        }
        
        private void AddRootNode()
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode newNode = this.documentTree.Nodes.Add(this.stationeryLocation);
            newNode.Text = this.formatNodeName(this.stationeryLocation);
            newNode.Override.NodeAppearance.Image = 0;
            newNode.Override.ExpandedNodeAppearance.Image = 1;
        }

        private void linkLocationButton_Click(object sender, System.EventArgs e)
        {
            // Cancelling the dialog leaves the location text as it was.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Documents (*.doc)|*.doc|Text Files (*.txt)|*.txt|All Files|*.*";
            dlg.Title = "Select File";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.linkLocation.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// With no tree node selected, file stays "", File.Exists fails, and the warning keeps the
        /// dialog open. Selecting a folder node fails the same way because its key is a directory,
        /// not a file.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            string file = "";

            if (this.stationery)
            {
                if (this.documentTree.ActiveNode != null)
                {
                    file = documentTree.ActiveNode.Key;
                }
            }
            else
            {
                file = this.linkLocation.Text;
            }

            if (!File.Exists(file))
            {
                MessageBox.Show("Invalid file selection.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (this.stationery)
            {
                if (this.documentTree.ActiveNode != null)
                {
                    // Stationery mode stores the full path here but only the display name in
                    // filename, e.g. "C:\App\Stationery\Letters\Offer.doc" gives filename
                    // "Offer.doc" and stationeryName "Letters".
                    this.documentStationery = file;
                    // A file node always sits under a folder node, so it has a parent; the check
                    // only guards a node without one.
                    if (this.documentTree.ActiveNode.Parent != null)
                    {
                        this.stationeryName = this.documentTree.ActiveNode.Parent.Text;
                    }
                    this.documentType = this.stationeryType.Text;
                    this.filename = this.documentTree.ActiveNode.Text;
                    this.openPassword = this.passwordOpen.Text;
                    this.modifyPassword = this.passwordModify.Text;
                }
            }
            else
            {
                // File mode keeps the full path as filename, leaves stationeryName and both
                // passwords untouched, and clears documentStationery.
                this.documentType = this.docTypeComboBox.Text;
                this.documentStationery = string.Empty;
                this.filename = file;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Gets the type of the document. This value is set after clicking the "OK" button.
        /// </summary>
        /// <returns>string that descibes the document type (e.g Disclosure Report)</returns>
        public string getDocumentType()
        {
            // Holds the stationery type text in stationery mode and the docTypeComboBox text in
            // file mode.
            return this.documentType;
        }

        /// <summary>
        /// Gets the document stationery. This value is set after clicking the "OK" button.
        /// </summary>
        /// <returns>string that contains the document path</returns>
        public string getDocumentStationery()
        {
            // Full path of the chosen template in stationery mode; empty in file mode.
            return this.documentStationery;
        }

        /// <summary>
        /// Gets the document title. This value is set after clicking the "OK" button.
        /// </summary>
        /// <returns>string that contains the document title</returns>
        public string getStationeryName()
        {
            // Display name of the folder holding the chosen template; file mode does not set it.
            return this.stationeryName;
        }

        /// <summary>
        /// Gets the filename. This will be the similar to the description field of the DocumentData class.
        /// This value is set after clicking the "OK" button.
        /// </summary>
        /// <returns>string that contains a related description of the document</returns>
        public string getFilename()
        {
            // Bare file name in stationery mode, full path in file mode.
            return this.filename;
        }

        /// <summary>
        /// Gets the password set to open the document
        /// </summary>
        public string getOpenPassword()
        {
            // Set only in stationery mode, as typed; an empty string means no password was
            // entered.
            return this.openPassword;
        }

        /// <summary>
        /// Gets the password set to modify the document
        /// </summary>
        public string getModifyPassword()
        {
            return this.modifyPassword;
        }

        #region stationeryOnly implementation
        public void setStationeryOnly(bool stationeryOnly)
        {
            // Has no effect once the form has loaded, because only the Load handler reads the
            // flag.
            this.stationeryOnly = stationeryOnly;
        }
        #endregion stationeryOnly implementation

        private void stationeryType_ValueChanged(object sender, EventArgs e)
        {
            // DataValue is compared with the Description of each StationeryType member to choose
            // how the tree is built.
            string selectedStationeryType = this.stationeryType.SelectedItem.DataValue.ToString();

            // Only this comparison ignores case; the Borrower, Collateral and Consolidated checks
            // below use the default case-sensitive comparison.
            if (selectedStationeryType.Equals(StationeryType.Employee.ToDescription(), StringComparison.InvariantCultureIgnoreCase))
            {
                this.fillTree(this.stationeryLocation);
            }
            else if (selectedStationeryType.Equals(StationeryType.Borrower.ToDescription()))
            {
                // The member's DocumentFilterAttribute names the single stationery subfolder to
                // show for this type.
                DocumentFilterAttribute borrowerDocFilterAttribute = StationeryType.Borrower.ExtractAttribute<DocumentFilterAttribute>();
                this.fillTreeCustom(borrowerDocFilterAttribute.FolderFilter);
            }
            else if (selectedStationeryType.Equals(StationeryType.Collateral.ToDescription()))
            {
                DocumentFilterAttribute collateralDocFilterAttribute = StationeryType.Collateral.ExtractAttribute<DocumentFilterAttribute>();
                this.fillTreeCustom(collateralDocFilterAttribute.FolderFilter);
            }
            else if (selectedStationeryType.Equals(StationeryType.Consolidated.ToDescription()))
            {
                DocumentFilterAttribute consolidatedDocFilterAttribute = StationeryType.Consolidated.ExtractAttribute<DocumentFilterAttribute>();
                this.fillTreeCustom(consolidatedDocFilterAttribute.FolderFilter);
            }
            else
            {
                // Any type that matches none of the named members shows the full stationery tree,
                // the same as Employee.
                this.fillTree(this.stationeryLocation);
            }
        }
    }
}
