/*
 * Shows a system-maintenance menu page in which each entry is a picture button and a hot-tracked
 * title label that share one click handler, with a grey description under them. Apart from the
 * home entry, each click handler calls a public show method, which can also be called from
 * outside. Each show method builds a dialog form, hands most of them the stored connection
 * manager, shows the dialog modally and then restores the cursor. Call setConnectionManager before
 * opening those dialogs so that they receive a manager. The home button and label raise ShowHome
 * instead of opening a dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.UserAdministration;
using DeployLX.Licensing.v3;

namespace Calrinix.Forms.Controls
{
	/// <summary>
	/// Summary description for SystemMaintenanceControl.
	/// </summary>
	public class SystemMaintenanceControl : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraLabel titleLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox titlePicture;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared by every show method except showLicenceForm and passed to each form unchanged. It
		/// is unset until setConnectionManager is called.
		/// </summary>
		private Calrinix.Ado.AdoConnectionManager adoManager;
		private Infragistics.Win.Misc.UltraLabel userDescLabel;
		private Infragistics.Win.Misc.UltraLabel userLabel;
		private Infragistics.Win.Misc.UltraButton userButton;
		private Infragistics.Win.Misc.UltraLabel companyDescLabel;
		private Infragistics.Win.Misc.UltraLabel companyLabel;
		private Infragistics.Win.Misc.UltraButton companyButton;
		private Infragistics.Win.Misc.UltraButton licenceButton;
		private Infragistics.Win.Misc.UltraLabel licenceDescLabel;
		private Infragistics.Win.Misc.UltraLabel licenceLabel;
		private Infragistics.Win.Misc.UltraLabel optionDescLabel;
		private Infragistics.Win.Misc.UltraLabel optionLabel;
		private Infragistics.Win.Misc.UltraButton optionButton;
		private Infragistics.Win.Misc.UltraButton documentButton;
		private Infragistics.Win.Misc.UltraLabel documentDescLabel;
		private Infragistics.Win.Misc.UltraLabel documentLabel;
		private Infragistics.Win.Misc.UltraButton holidayButton;
		private Infragistics.Win.Misc.UltraLabel holidayDescLabel;
		private Infragistics.Win.Misc.UltraLabel holidayLabel;
		private Infragistics.Win.Misc.UltraButton attendanceButton;
		private Infragistics.Win.Misc.UltraLabel attendanceDescLabel;
		private Infragistics.Win.Misc.UltraLabel attendanceLabel;
		private CalrinixGroupBox homeBox;
		private Infragistics.Win.Misc.UltraButton homeButton;
		private Infragistics.Win.Misc.UltraLabel homeLabel;
		private Infragistics.Win.Misc.UltraButton userProfileButton;
		private Infragistics.Win.Misc.UltraLabel userProfileDescLabel;
		private Infragistics.Win.Misc.UltraLabel userProfileLabel;
		private Infragistics.Win.Misc.UltraButton holidayYearButton;
		private Infragistics.Win.Misc.UltraLabel holidayYearDescLabel;
		private Infragistics.Win.Misc.UltraLabel holidayYearLabel;
		private Infragistics.Win.Misc.UltraButton entitlementButton;
		private Infragistics.Win.Misc.UltraLabel entitlementDescLabel;
		private Infragistics.Win.Misc.UltraLabel entitlementLabel;
		private Infragistics.Win.Misc.UltraButton uploadButton;
		private Infragistics.Win.Misc.UltraLabel uploadDescLabel;
		private Infragistics.Win.Misc.UltraLabel uploadLabel;
    private Infragistics.Win.Misc.UltraButton absenceEventsButton;
    private Infragistics.Win.Misc.UltraLabel absenceEventsDescLabel;
    private Infragistics.Win.Misc.UltraLabel absenceEventsLabel;

    /// <summary>
    /// Backing delegate for ShowHome. The explicit add and remove accessors combine subscribers
    /// into it, and backHome_Click invokes it directly.
    /// </summary>
    private ShowHomeEventHandler ShowHomeEvent;

		/// <summary>
		/// Raised when the home button or the "Back To Home" label is clicked, so the host can
		/// leave this page.
		/// </summary>
		public event ShowHomeEventHandler ShowHome
		{
			add { ShowHomeEvent += value; }
			remove { ShowHomeEvent -= value; }
		}

	  /// <summary>
	  /// Only builds the controls. No connection manager is set here.
	  /// </summary>
	  public SystemMaintenanceControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when called through Dispose(), not from a finalizer.
			// The base call runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemMaintenanceControl));
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
      this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
      this.titlePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.userDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.userLabel = new Infragistics.Win.Misc.UltraLabel();
      this.userButton = new Infragistics.Win.Misc.UltraButton();
      this.companyDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.companyLabel = new Infragistics.Win.Misc.UltraLabel();
      this.companyButton = new Infragistics.Win.Misc.UltraButton();
      this.licenceButton = new Infragistics.Win.Misc.UltraButton();
      this.licenceDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.licenceLabel = new Infragistics.Win.Misc.UltraLabel();
      this.optionDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.optionLabel = new Infragistics.Win.Misc.UltraLabel();
      this.optionButton = new Infragistics.Win.Misc.UltraButton();
      this.documentButton = new Infragistics.Win.Misc.UltraButton();
      this.documentDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.documentLabel = new Infragistics.Win.Misc.UltraLabel();
      this.holidayButton = new Infragistics.Win.Misc.UltraButton();
      this.holidayDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.holidayLabel = new Infragistics.Win.Misc.UltraLabel();
      this.attendanceButton = new Infragistics.Win.Misc.UltraButton();
      this.attendanceDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.attendanceLabel = new Infragistics.Win.Misc.UltraLabel();
      this.homeBox = new CalrinixGroupBox();
      this.homeButton = new Infragistics.Win.Misc.UltraButton();
      this.homeLabel = new Infragistics.Win.Misc.UltraLabel();
      this.userProfileButton = new Infragistics.Win.Misc.UltraButton();
      this.userProfileDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.userProfileLabel = new Infragistics.Win.Misc.UltraLabel();
      this.holidayYearButton = new Infragistics.Win.Misc.UltraButton();
      this.holidayYearDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.holidayYearLabel = new Infragistics.Win.Misc.UltraLabel();
      this.entitlementButton = new Infragistics.Win.Misc.UltraButton();
      this.entitlementDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.entitlementLabel = new Infragistics.Win.Misc.UltraLabel();
      this.uploadButton = new Infragistics.Win.Misc.UltraButton();
      this.uploadDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.uploadLabel = new Infragistics.Win.Misc.UltraLabel();
      this.absenceEventsButton = new Infragistics.Win.Misc.UltraButton();
      this.absenceEventsDescLabel = new Infragistics.Win.Misc.UltraLabel();
      this.absenceEventsLabel = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.homeBox)).BeginInit();
      this.homeBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // titleLabel
      // 
      appearance10.ForeColor = System.Drawing.Color.RoyalBlue;
      this.titleLabel.Appearance = appearance10;
      this.titleLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.titleLabel.Location = new System.Drawing.Point(64, 10);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Size = new System.Drawing.Size(362, 33);
      this.titleLabel.TabIndex = 1;
      this.titleLabel.Text = "System Maintenance";
      // 
      // titlePicture
      // 
      this.titlePicture.BorderShadowColor = System.Drawing.Color.Empty;
      this.titlePicture.Image = ((object)(resources.GetObject("titlePicture.Image")));
      this.titlePicture.Location = new System.Drawing.Point(16, 4);
      this.titlePicture.Name = "titlePicture";
      this.titlePicture.Size = new System.Drawing.Size(48, 48);
      this.titlePicture.TabIndex = 0;
      // 
      // userDescLabel
      // 
      appearance12.ForeColor = System.Drawing.Color.DimGray;
      this.userDescLabel.Appearance = appearance12;
      this.userDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.userDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.userDescLabel.Location = new System.Drawing.Point(176, 120);
      this.userDescLabel.Name = "userDescLabel";
      this.userDescLabel.Size = new System.Drawing.Size(275, 28);
      this.userDescLabel.TabIndex = 4;
      this.userDescLabel.Text = "Add or delete users and change their passwords.";
      // 
      // userLabel
      // 
      this.userLabel.BackColor = System.Drawing.Color.Transparent;
      this.userLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.userLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance13.FontData.UnderlineAsString = "True";
      this.userLabel.HotTrackAppearance = appearance13;
      this.userLabel.HotTracking = true;
      this.userLabel.Location = new System.Drawing.Point(176, 92);
      this.userLabel.Name = "userLabel";
      this.userLabel.Size = new System.Drawing.Size(275, 28);
      this.userLabel.TabIndex = 3;
      this.userLabel.Text = "User Maintenance";
      this.userLabel.Click += new System.EventHandler(this.userMaintenance_Click);
      // 
      // userButton
      // 
      appearance14.Image = ((object)(resources.GetObject("appearance4.Image")));
      this.userButton.Appearance = appearance14;
      this.userButton.BackColor = System.Drawing.Color.Transparent;
      this.userButton.ImageSize = new System.Drawing.Size(48, 48);
      this.userButton.Location = new System.Drawing.Point(104, 92);
      this.userButton.Name = "userButton";
      this.userButton.Size = new System.Drawing.Size(56, 56);
      this.userButton.TabIndex = 2;
      this.userButton.Click += new System.EventHandler(this.userMaintenance_Click);
      // 
      // companyDescLabel
      // 
      appearance16.ForeColor = System.Drawing.Color.DimGray;
      this.companyDescLabel.Appearance = appearance16;
      this.companyDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.companyDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.companyDescLabel.Location = new System.Drawing.Point(606, 195);
      this.companyDescLabel.Name = "companyDescLabel";
      this.companyDescLabel.Size = new System.Drawing.Size(275, 28);
      this.companyDescLabel.TabIndex = 13;
      this.companyDescLabel.Text = "Set or modify the company details.";
      // 
      // companyLabel
      // 
      this.companyLabel.BackColor = System.Drawing.Color.Transparent;
      this.companyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.companyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance25.FontData.UnderlineAsString = "True";
      this.companyLabel.HotTrackAppearance = appearance25;
      this.companyLabel.HotTracking = true;
      this.companyLabel.Location = new System.Drawing.Point(606, 167);
      this.companyLabel.Name = "companyLabel";
      this.companyLabel.Size = new System.Drawing.Size(275, 28);
      this.companyLabel.TabIndex = 12;
      this.companyLabel.Text = "Company Information";
      this.companyLabel.Click += new System.EventHandler(this.companyInformation_Click);
      // 
      // companyButton
      // 
      appearance26.Image = ((object)(resources.GetObject("appearance7.Image")));
      this.companyButton.Appearance = appearance26;
      this.companyButton.BackColor = System.Drawing.Color.Transparent;
      this.companyButton.ImageSize = new System.Drawing.Size(48, 48);
      this.companyButton.Location = new System.Drawing.Point(534, 167);
      this.companyButton.Name = "companyButton";
      this.companyButton.Size = new System.Drawing.Size(56, 56);
      this.companyButton.TabIndex = 11;
      this.companyButton.Click += new System.EventHandler(this.companyInformation_Click);
      // 
      // licenceButton
      // 
      appearance28.Image = ((object)(resources.GetObject("appearance8.Image")));
      this.licenceButton.Appearance = appearance28;
      this.licenceButton.BackColor = System.Drawing.Color.Transparent;
      this.licenceButton.ImageSize = new System.Drawing.Size(48, 48);
      this.licenceButton.Location = new System.Drawing.Point(104, 167);
      this.licenceButton.Name = "licenceButton";
      this.licenceButton.Size = new System.Drawing.Size(56, 56);
      this.licenceButton.TabIndex = 8;
      this.licenceButton.Click += new System.EventHandler(this.licenceDetails_Click);
      // 
      // licenceDescLabel
      // 
      appearance31.ForeColor = System.Drawing.Color.DimGray;
      this.licenceDescLabel.Appearance = appearance31;
      this.licenceDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.licenceDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.licenceDescLabel.Location = new System.Drawing.Point(176, 195);
      this.licenceDescLabel.Name = "licenceDescLabel";
      this.licenceDescLabel.Size = new System.Drawing.Size(275, 28);
      this.licenceDescLabel.TabIndex = 10;
      this.licenceDescLabel.Text = "Amend the licence details.";
      // 
      // licenceLabel
      // 
      this.licenceLabel.BackColor = System.Drawing.Color.Transparent;
      this.licenceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.licenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance34.FontData.UnderlineAsString = "True";
      this.licenceLabel.HotTrackAppearance = appearance34;
      this.licenceLabel.HotTracking = true;
      this.licenceLabel.Location = new System.Drawing.Point(176, 167);
      this.licenceLabel.Name = "licenceLabel";
      this.licenceLabel.Size = new System.Drawing.Size(275, 28);
      this.licenceLabel.TabIndex = 9;
      this.licenceLabel.Text = "Licence Details";
      this.licenceLabel.Click += new System.EventHandler(this.licenceDetails_Click);
      // 
      // optionDescLabel
      // 
      appearance35.ForeColor = System.Drawing.Color.DimGray;
      this.optionDescLabel.Appearance = appearance35;
      this.optionDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.optionDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.optionDescLabel.Location = new System.Drawing.Point(606, 270);
      this.optionDescLabel.Name = "optionDescLabel";
      this.optionDescLabel.Size = new System.Drawing.Size(275, 28);
      this.optionDescLabel.TabIndex = 19;
      this.optionDescLabel.Text = "Add or delete options to the drop down lists in Employee Maintenance.";
      // 
      // optionLabel
      // 
      this.optionLabel.BackColor = System.Drawing.Color.Transparent;
      this.optionLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.optionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance37.FontData.UnderlineAsString = "True";
      this.optionLabel.HotTrackAppearance = appearance37;
      this.optionLabel.HotTracking = true;
      this.optionLabel.Location = new System.Drawing.Point(606, 242);
      this.optionLabel.Name = "optionLabel";
      this.optionLabel.Size = new System.Drawing.Size(275, 28);
      this.optionLabel.TabIndex = 18;
      this.optionLabel.Text = "Option Maintenance";
      this.optionLabel.Click += new System.EventHandler(this.optionMaintenance_Click);
      // 
      // optionButton
      // 
      appearance39.Image = ((object)(resources.GetObject("appearance13.Image")));
      this.optionButton.Appearance = appearance39;
      this.optionButton.BackColor = System.Drawing.Color.Transparent;
      this.optionButton.ImageSize = new System.Drawing.Size(48, 48);
      this.optionButton.Location = new System.Drawing.Point(534, 242);
      this.optionButton.Name = "optionButton";
      this.optionButton.Size = new System.Drawing.Size(56, 56);
      this.optionButton.TabIndex = 17;
      this.optionButton.Click += new System.EventHandler(this.optionMaintenance_Click);
      // 
      // documentButton
      // 
      appearance40.Image = ((object)(resources.GetObject("appearance14.Image")));
      this.documentButton.Appearance = appearance40;
      this.documentButton.BackColor = System.Drawing.Color.Transparent;
      this.documentButton.ImageSize = new System.Drawing.Size(48, 48);
      this.documentButton.Location = new System.Drawing.Point(104, 242);
      this.documentButton.Name = "documentButton";
      this.documentButton.Size = new System.Drawing.Size(56, 56);
      this.documentButton.TabIndex = 14;
      this.documentButton.Click += new System.EventHandler(this.documentMaintenance_Click);
      // 
      // documentDescLabel
      // 
      appearance41.ForeColor = System.Drawing.Color.DimGray;
      this.documentDescLabel.Appearance = appearance41;
      this.documentDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.documentDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.documentDescLabel.Location = new System.Drawing.Point(176, 270);
      this.documentDescLabel.Name = "documentDescLabel";
      this.documentDescLabel.Size = new System.Drawing.Size(275, 28);
      this.documentDescLabel.TabIndex = 16;
      this.documentDescLabel.Text = "Set the locations of the stationery packs and the saved documents.";
      // 
      // documentLabel
      // 
      this.documentLabel.BackColor = System.Drawing.Color.Transparent;
      this.documentLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.documentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance42.FontData.UnderlineAsString = "True";
      this.documentLabel.HotTrackAppearance = appearance42;
      this.documentLabel.HotTracking = true;
      this.documentLabel.Location = new System.Drawing.Point(176, 242);
      this.documentLabel.Name = "documentLabel";
      this.documentLabel.Size = new System.Drawing.Size(275, 28);
      this.documentLabel.TabIndex = 15;
      this.documentLabel.Text = "Document Maintenance";
      this.documentLabel.Click += new System.EventHandler(this.documentMaintenance_Click);
      // 
      // holidayButton
      // 
      appearance43.Image = ((object)(resources.GetObject("appearance17.Image")));
      this.holidayButton.Appearance = appearance43;
      this.holidayButton.BackColor = System.Drawing.Color.Transparent;
      this.holidayButton.ImageSize = new System.Drawing.Size(48, 48);
      this.holidayButton.Location = new System.Drawing.Point(104, 392);
      this.holidayButton.Name = "holidayButton";
      this.holidayButton.Size = new System.Drawing.Size(56, 56);
      this.holidayButton.TabIndex = 26;
      this.holidayButton.Click += new System.EventHandler(this.holidayMaintenance_Click);
      // 
      // holidayDescLabel
      // 
      appearance44.ForeColor = System.Drawing.Color.DimGray;
      this.holidayDescLabel.Appearance = appearance44;
      this.holidayDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.holidayDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.holidayDescLabel.Location = new System.Drawing.Point(176, 420);
      this.holidayDescLabel.Name = "holidayDescLabel";
      this.holidayDescLabel.Size = new System.Drawing.Size(275, 28);
      this.holidayDescLabel.TabIndex = 28;
      this.holidayDescLabel.Text = "Define the statutory holidays and whether or not they are included in the employe" +
          "e\'s entitlment.";
      // 
      // holidayLabel
      // 
      this.holidayLabel.BackColor = System.Drawing.Color.Transparent;
      this.holidayLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.holidayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance45.FontData.UnderlineAsString = "True";
      this.holidayLabel.HotTrackAppearance = appearance45;
      this.holidayLabel.HotTracking = true;
      this.holidayLabel.Location = new System.Drawing.Point(176, 392);
      this.holidayLabel.Name = "holidayLabel";
      this.holidayLabel.Size = new System.Drawing.Size(275, 28);
      this.holidayLabel.TabIndex = 27;
      this.holidayLabel.Text = "Holiday Maintenance";
      this.holidayLabel.Click += new System.EventHandler(this.holidayMaintenance_Click);
      // 
      // attendanceButton
      // 
      appearance46.Image = ((object)(resources.GetObject("appearance20.Image")));
      this.attendanceButton.Appearance = appearance46;
      this.attendanceButton.BackColor = System.Drawing.Color.Transparent;
      this.attendanceButton.ImageSize = new System.Drawing.Size(48, 48);
      this.attendanceButton.Location = new System.Drawing.Point(104, 317);
      this.attendanceButton.Name = "attendanceButton";
      this.attendanceButton.Size = new System.Drawing.Size(56, 56);
      this.attendanceButton.TabIndex = 20;
      this.attendanceButton.Click += new System.EventHandler(this.attendanceMaintenance_Click);
      // 
      // attendanceDescLabel
      // 
      appearance47.ForeColor = System.Drawing.Color.DimGray;
      this.attendanceDescLabel.Appearance = appearance47;
      this.attendanceDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.attendanceDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.attendanceDescLabel.Location = new System.Drawing.Point(176, 345);
      this.attendanceDescLabel.Name = "attendanceDescLabel";
      this.attendanceDescLabel.Size = new System.Drawing.Size(275, 28);
      this.attendanceDescLabel.TabIndex = 22;
      this.attendanceDescLabel.Text = "Set the properties of each attendance option such as the colour it appears on the" +
          " summary chart.";
      // 
      // attendanceLabel
      // 
      this.attendanceLabel.BackColor = System.Drawing.Color.Transparent;
      this.attendanceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.attendanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance48.FontData.UnderlineAsString = "True";
      this.attendanceLabel.HotTrackAppearance = appearance48;
      this.attendanceLabel.HotTracking = true;
      this.attendanceLabel.Location = new System.Drawing.Point(176, 317);
      this.attendanceLabel.Name = "attendanceLabel";
      this.attendanceLabel.Size = new System.Drawing.Size(275, 28);
      this.attendanceLabel.TabIndex = 21;
      this.attendanceLabel.Text = "Attendance Maintenance";
      this.attendanceLabel.Click += new System.EventHandler(this.attendanceMaintenance_Click);
      // 
      // homeBox
      // 
      appearance49.FontData.BoldAsString = "True";
      this.homeBox.Appearance = appearance49;
      this.homeBox.BackColor = System.Drawing.Color.Transparent;
      appearance50.BorderColor = System.Drawing.Color.SteelBlue;
      this.homeBox.ContentAreaAppearance = appearance50;
      this.homeBox.Controls.Add(this.homeButton);
      this.homeBox.Controls.Add(this.homeLabel);
      this.homeBox.Location = new System.Drawing.Point(790, 576);
      this.homeBox.Name = "homeBox";
      this.homeBox.Size = new System.Drawing.Size(203, 50);
      this.homeBox.SupportThemes = false;
      this.homeBox.TabIndex = 35;
      // 
      // homeButton
      // 
      appearance51.Image = ((object)(resources.GetObject("appearance25.Image")));
      appearance51.ImageHAlign = Infragistics.Win.HAlign.Center;
      appearance51.ImageVAlign = Infragistics.Win.VAlign.Middle;
      this.homeButton.Appearance = appearance51;
      this.homeButton.ImageSize = new System.Drawing.Size(24, 24);
      this.homeButton.Location = new System.Drawing.Point(8, 8);
      this.homeButton.Name = "homeButton";
      this.homeButton.Size = new System.Drawing.Size(34, 34);
      this.homeButton.TabIndex = 0;
      this.homeButton.Click += new System.EventHandler(this.backHome_Click);
      // 
      // homeLabel
      // 
      this.homeLabel.BackColor = System.Drawing.Color.Transparent;
      this.homeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.homeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance52.FontData.UnderlineAsString = "True";
      this.homeLabel.HotTrackAppearance = appearance52;
      this.homeLabel.HotTracking = true;
      this.homeLabel.Location = new System.Drawing.Point(48, 11);
      this.homeLabel.Name = "homeLabel";
      this.homeLabel.Size = new System.Drawing.Size(146, 24);
      this.homeLabel.TabIndex = 1;
      this.homeLabel.Text = "Back To Home";
      this.homeLabel.Click += new System.EventHandler(this.backHome_Click);
      // 
      // userProfileButton
      // 
      appearance53.Image = ((object)(resources.GetObject("appearance27.Image")));
      this.userProfileButton.Appearance = appearance53;
      this.userProfileButton.BackColor = System.Drawing.Color.Transparent;
      this.userProfileButton.ImageSize = new System.Drawing.Size(48, 48);
      this.userProfileButton.Location = new System.Drawing.Point(534, 92);
      this.userProfileButton.Name = "userProfileButton";
      this.userProfileButton.Size = new System.Drawing.Size(56, 56);
      this.userProfileButton.TabIndex = 5;
      this.userProfileButton.Click += new System.EventHandler(this.userProfile_Click);
      // 
      // userProfileDescLabel
      // 
      appearance54.ForeColor = System.Drawing.Color.DimGray;
      this.userProfileDescLabel.Appearance = appearance54;
      this.userProfileDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.userProfileDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.userProfileDescLabel.Location = new System.Drawing.Point(606, 120);
      this.userProfileDescLabel.Name = "userProfileDescLabel";
      this.userProfileDescLabel.Size = new System.Drawing.Size(275, 28);
      this.userProfileDescLabel.TabIndex = 7;
      this.userProfileDescLabel.Text = "Add, change or delete user profiles to allow or restrict access to features of th" +
          "e program.";
      // 
      // userProfileLabel
      // 
      this.userProfileLabel.BackColor = System.Drawing.Color.Transparent;
      this.userProfileLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.userProfileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance55.FontData.UnderlineAsString = "True";
      this.userProfileLabel.HotTrackAppearance = appearance55;
      this.userProfileLabel.HotTracking = true;
      this.userProfileLabel.Location = new System.Drawing.Point(606, 92);
      this.userProfileLabel.Name = "userProfileLabel";
      this.userProfileLabel.Size = new System.Drawing.Size(275, 28);
      this.userProfileLabel.TabIndex = 6;
      this.userProfileLabel.Text = "User Profile Maintenance";
      this.userProfileLabel.Click += new System.EventHandler(this.userProfile_Click);
      // 
      // holidayYearButton
      // 
      appearance56.Image = ((object)(resources.GetObject("appearance30.Image")));
      this.holidayYearButton.Appearance = appearance56;
      this.holidayYearButton.BackColor = System.Drawing.Color.Transparent;
      this.holidayYearButton.ImageSize = new System.Drawing.Size(48, 48);
      this.holidayYearButton.Location = new System.Drawing.Point(534, 317);
      this.holidayYearButton.Name = "holidayYearButton";
      this.holidayYearButton.Size = new System.Drawing.Size(56, 56);
      this.holidayYearButton.TabIndex = 23;
      this.holidayYearButton.Click += new System.EventHandler(this.holidayYearMaintenance_Click);
      // 
      // holidayYearDescLabel
      // 
      appearance57.ForeColor = System.Drawing.Color.DimGray;
      this.holidayYearDescLabel.Appearance = appearance57;
      this.holidayYearDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.holidayYearDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.holidayYearDescLabel.Location = new System.Drawing.Point(606, 345);
      this.holidayYearDescLabel.Name = "holidayYearDescLabel";
      this.holidayYearDescLabel.Size = new System.Drawing.Size(275, 28);
      this.holidayYearDescLabel.TabIndex = 25;
      this.holidayYearDescLabel.Text = "Create the holiday years used by the company.";
      // 
      // holidayYearLabel
      // 
      this.holidayYearLabel.BackColor = System.Drawing.Color.Transparent;
      this.holidayYearLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.holidayYearLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance58.FontData.UnderlineAsString = "True";
      this.holidayYearLabel.HotTrackAppearance = appearance58;
      this.holidayYearLabel.HotTracking = true;
      this.holidayYearLabel.Location = new System.Drawing.Point(606, 317);
      this.holidayYearLabel.Name = "holidayYearLabel";
      this.holidayYearLabel.Size = new System.Drawing.Size(275, 28);
      this.holidayYearLabel.TabIndex = 24;
      this.holidayYearLabel.Text = "Holiday Year Maintenance";
      this.holidayYearLabel.Click += new System.EventHandler(this.holidayYearMaintenance_Click);
      // 
      // entitlementButton
      // 
      appearance59.Image = ((object)(resources.GetObject("appearance33.Image")));
      this.entitlementButton.Appearance = appearance59;
      this.entitlementButton.BackColor = System.Drawing.Color.Transparent;
      this.entitlementButton.ImageSize = new System.Drawing.Size(48, 48);
      this.entitlementButton.Location = new System.Drawing.Point(534, 392);
      this.entitlementButton.Name = "entitlementButton";
      this.entitlementButton.Size = new System.Drawing.Size(56, 56);
      this.entitlementButton.TabIndex = 29;
      this.entitlementButton.Click += new System.EventHandler(this.holidayEntitlement_Click);
      // 
      // entitlementDescLabel
      // 
      appearance60.ForeColor = System.Drawing.Color.DimGray;
      this.entitlementDescLabel.Appearance = appearance60;
      this.entitlementDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.entitlementDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.entitlementDescLabel.Location = new System.Drawing.Point(606, 420);
      this.entitlementDescLabel.Name = "entitlementDescLabel";
      this.entitlementDescLabel.Size = new System.Drawing.Size(275, 28);
      this.entitlementDescLabel.TabIndex = 31;
      this.entitlementDescLabel.Text = "Configure the holiday entitlements for calculating a new employee\'s allocation fo" +
          "r the current year.";
      // 
      // entitlementLabel
      // 
      this.entitlementLabel.BackColor = System.Drawing.Color.Transparent;
      this.entitlementLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.entitlementLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance61.FontData.UnderlineAsString = "True";
      this.entitlementLabel.HotTrackAppearance = appearance61;
      this.entitlementLabel.HotTracking = true;
      this.entitlementLabel.Location = new System.Drawing.Point(606, 392);
      this.entitlementLabel.Name = "entitlementLabel";
      this.entitlementLabel.Size = new System.Drawing.Size(275, 28);
      this.entitlementLabel.TabIndex = 30;
      this.entitlementLabel.Text = "Holiday Entitlement";
      this.entitlementLabel.Click += new System.EventHandler(this.holidayEntitlement_Click);
      // 
      // uploadButton
      // 
      appearance62.Image = ((object)(resources.GetObject("appearance36.Image")));
      this.uploadButton.Appearance = appearance62;
      this.uploadButton.BackColor = System.Drawing.Color.Transparent;
      this.uploadButton.ImageSize = new System.Drawing.Size(48, 48);
      this.uploadButton.Location = new System.Drawing.Point(104, 467);
      this.uploadButton.Name = "uploadButton";
      this.uploadButton.Size = new System.Drawing.Size(56, 56);
      this.uploadButton.TabIndex = 32;
      this.uploadButton.Click += new System.EventHandler(this.uploadDetails_Click);
      // 
      // uploadDescLabel
      // 
      appearance63.ForeColor = System.Drawing.Color.DimGray;
      this.uploadDescLabel.Appearance = appearance63;
      this.uploadDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.uploadDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.uploadDescLabel.Location = new System.Drawing.Point(176, 495);
      this.uploadDescLabel.Name = "uploadDescLabel";
      this.uploadDescLabel.Size = new System.Drawing.Size(275, 28);
      this.uploadDescLabel.TabIndex = 34;
      this.uploadDescLabel.Text = "Upload information so the CALRINIX consultants can view it. Also downloads new station" +
          "ery pack documents.";
      // 
      // uploadLabel
      // 
      this.uploadLabel.BackColor = System.Drawing.Color.Transparent;
      this.uploadLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.uploadLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance64.FontData.UnderlineAsString = "True";
      this.uploadLabel.HotTrackAppearance = appearance64;
      this.uploadLabel.HotTracking = true;
      this.uploadLabel.Location = new System.Drawing.Point(176, 467);
      this.uploadLabel.Name = "uploadLabel";
      this.uploadLabel.Size = new System.Drawing.Size(275, 28);
      this.uploadLabel.TabIndex = 33;
      this.uploadLabel.Text = "Upload Information";
      this.uploadLabel.Click += new System.EventHandler(this.uploadDetails_Click);
      // 
      // absenceEventsButton
      // 
      appearance65.Image = global::Calrinix.Controls.Properties.Resources.icon_footycalendar_48;
      this.absenceEventsButton.Appearance = appearance65;
      this.absenceEventsButton.BackColor = System.Drawing.Color.Transparent;
      this.absenceEventsButton.ImageSize = new System.Drawing.Size(48, 48);
      this.absenceEventsButton.Location = new System.Drawing.Point(534, 467);
      this.absenceEventsButton.Name = "absenceEventsButton";
      this.absenceEventsButton.Size = new System.Drawing.Size(56, 56);
      this.absenceEventsButton.TabIndex = 36;
      this.absenceEventsButton.Click += new System.EventHandler(this.absenceEvents_Click);
      // 
      // absenceEventsDescLabel
      // 
      appearance66.ForeColor = System.Drawing.Color.DimGray;
      this.absenceEventsDescLabel.Appearance = appearance66;
      this.absenceEventsDescLabel.BackColor = System.Drawing.Color.Transparent;
      this.absenceEventsDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.absenceEventsDescLabel.Location = new System.Drawing.Point(606, 495);
      this.absenceEventsDescLabel.Name = "absenceEventsDescLabel";
      this.absenceEventsDescLabel.Size = new System.Drawing.Size(275, 28);
      this.absenceEventsDescLabel.TabIndex = 38;
      this.absenceEventsDescLabel.Text = "Add, remove, or edit events in the Absence Events feature.";
      // 
      // absenceEventsLabel
      // 
      this.absenceEventsLabel.BackColor = System.Drawing.Color.Transparent;
      this.absenceEventsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.absenceEventsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      appearance67.FontData.UnderlineAsString = "True";
      this.absenceEventsLabel.HotTrackAppearance = appearance67;
      this.absenceEventsLabel.HotTracking = true;
      this.absenceEventsLabel.Location = new System.Drawing.Point(606, 467);
      this.absenceEventsLabel.Name = "absenceEventsLabel";
      this.absenceEventsLabel.Size = new System.Drawing.Size(275, 28);
      this.absenceEventsLabel.TabIndex = 37;
      this.absenceEventsLabel.Text = "Absence Events Maintenance";
      this.absenceEventsLabel.Click += new System.EventHandler(this.absenceEvents_Click);
      // 
      // SystemMaintenanceControl
      // 
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.absenceEventsButton);
      this.Controls.Add(this.absenceEventsDescLabel);
      this.Controls.Add(this.absenceEventsLabel);
      this.Controls.Add(this.uploadButton);
      this.Controls.Add(this.uploadDescLabel);
      this.Controls.Add(this.uploadLabel);
      this.Controls.Add(this.entitlementButton);
      this.Controls.Add(this.entitlementDescLabel);
      this.Controls.Add(this.entitlementLabel);
      this.Controls.Add(this.holidayYearButton);
      this.Controls.Add(this.holidayYearDescLabel);
      this.Controls.Add(this.holidayYearLabel);
      this.Controls.Add(this.userProfileButton);
      this.Controls.Add(this.userProfileDescLabel);
      this.Controls.Add(this.userProfileLabel);
      this.Controls.Add(this.homeBox);
      this.Controls.Add(this.attendanceButton);
      this.Controls.Add(this.attendanceDescLabel);
      this.Controls.Add(this.attendanceLabel);
      this.Controls.Add(this.holidayButton);
      this.Controls.Add(this.holidayDescLabel);
      this.Controls.Add(this.holidayLabel);
      this.Controls.Add(this.documentButton);
      this.Controls.Add(this.documentDescLabel);
      this.Controls.Add(this.documentLabel);
      this.Controls.Add(this.optionButton);
      this.Controls.Add(this.optionDescLabel);
      this.Controls.Add(this.optionLabel);
      this.Controls.Add(this.licenceDescLabel);
      this.Controls.Add(this.licenceLabel);
      this.Controls.Add(this.licenceButton);
      this.Controls.Add(this.companyButton);
      this.Controls.Add(this.companyDescLabel);
      this.Controls.Add(this.companyLabel);
      this.Controls.Add(this.userButton);
      this.Controls.Add(this.userDescLabel);
      this.Controls.Add(this.userLabel);
      this.Controls.Add(this.titleLabel);
      this.Controls.Add(this.titlePicture);
      this.Name = "SystemMaintenanceControl";
      this.Size = new System.Drawing.Size(1000, 630);
      ((System.ComponentModel.ISupportInitialize)(this.homeBox)).EndInit();
      this.homeBox.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stores the manager that the show methods later hand to their dialogs. Calling this again
		/// affects only dialogs opened after the call.
		/// </summary>
		public void setConnectionManager(AdoConnectionManager ado)
		{
			adoManager=ado;
		}

    /// <summary>
    /// Both userButton and userLabel are wired to this handler, so either one opens the same
    /// dialog. The other entries follow the same pairing.
    /// </summary>
    private void userMaintenance_Click(object sender, System.EventArgs e)
    {
      showUserMaintenanceForm();
    }

    /// <summary>
    /// The wait cursor stays on while the form is built and configured. ShowDialog blocks until the
    /// user closes the dialog, so the default cursor returns only after that.
    /// </summary>
    public void showUserMaintenanceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      UserMaintenanceForm form=new UserMaintenanceForm();
      form.setManagers(adoManager);
      // The mode is set after the managers are handed over and before the dialog opens.
      form.setPersonnelMode();
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void userProfile_Click(object sender, System.EventArgs e)
    {
      showUserProfileMaintenanceForm();
    }

    public void showUserProfileMaintenanceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      UserProfileMaintenanceForm form=new UserProfileMaintenanceForm();
      form.setManagers(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void optionMaintenance_Click(object sender, System.EventArgs e)
    {
      showOptionMaintenanceForm();
    }

    public void showOptionMaintenanceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      OptionMaintenanceForm form=new OptionMaintenanceForm();
      form.setManagers(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void companyInformation_Click(object sender, System.EventArgs e)
    {
      showCompanyInformationForm();
    }

    public void showCompanyInformationForm()
    {
      this.Cursor = Cursors.WaitCursor;
      CompanyInformationForm form=new CompanyInformationForm();
      form.setManagers(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void documentMaintenance_Click(object sender, System.EventArgs e)
    {
      showDocumentMaintenanceForm();
    }

    public void showDocumentMaintenanceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      DocumentMaintenanceForm form=new DocumentMaintenanceForm();
      form.setManagers(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void holidayMaintenance_Click(object sender, System.EventArgs e)
    {
      showHolidayMaintenanceForm();
    }

    public void showHolidayMaintenanceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      HolidayMaintenanceForm form=new HolidayMaintenanceForm();
      form.setManagers(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void holidayYearMaintenance_Click(object sender, System.EventArgs e)
    {
      showHolidayYearMaintenanceForm();
    }

    public void showHolidayYearMaintenanceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      HolidayYearMaintenanceForm form=new HolidayYearMaintenanceForm();
      // This form takes the manager through setConnectionManager rather than setManagers, as does
      // the holiday entitlement form.
      form.setConnectionManager(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void attendanceMaintenance_Click(object sender, System.EventArgs e)
    {
      showAttendanceMaintenanceForm();
    }

    public void showAttendanceMaintenanceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      AttendanceMaintenanceForm form=new AttendanceMaintenanceForm();
      form.setManagers(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

    private void licenceDetails_Click(object sender, System.EventArgs e)
    {
      showLicenceForm();
    }

    public void showLicenceForm()
    {
      this.Cursor = Cursors.WaitCursor;
      Calrinix.Forms.Licence.LicenceForm form = new Calrinix.Forms.Licence.LicenceForm();
      // Receives no connection manager. Unlike the other dialogs, it is shown with the form
      // hosting this control as its owner.
      form.ShowDialog(this.ParentForm);
      this.Cursor = Cursors.Default;
    }

    private void backHome_Click(object sender, System.EventArgs e)
    {
      // Passes this control as sender and forwards the click's EventArgs unchanged.
      ShowHomeEvent(this,e);
    }

    private void holidayEntitlement_Click(object sender, System.EventArgs e)
    {
      showHolidayEntitlementForm();
    }

    private void absenceEvents_Click(object sender, EventArgs e)
    {
      showAbsenceEventsForm();
    }

    public void showAbsenceEventsForm()
    {
      // The finally block restores the default cursor even if building, configuring or showing the
      // dialog throws.
      try
      {
        this.Cursor = Cursors.WaitCursor;
        var form = new AbsenceEventsMaintenanceForm();
        form.setManagers(adoManager);
        // The hosting form's Tag is read with an "as" cast, so any Tag that is not ApplicationData
        // reaches the form as null.
        form.SetApplicationData(this.ParentForm.Tag as Calrinix.Data.ApplicationData);
        form.ShowDialog();
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }

    public void showHolidayEntitlementForm()
    {
      this.Cursor = Cursors.WaitCursor;
      HolidayEntitlementMaintenanceForm form=new HolidayEntitlementMaintenanceForm();
      form.setConnectionManager(adoManager);
      form.ShowDialog();
      this.Cursor = Cursors.Default;
    }

		private void uploadDetails_Click(object sender, EventArgs e)
		{
			showUploadForm();
		}

		public void showUploadForm()
		{
			this.Cursor = Cursors.WaitCursor;
			// This dialog comes from the Calrinix.Controls namespace and takes the manager through
			// SetManager.
			Calrinix.Controls.DataTransferSettingsForm form=new Calrinix.Controls.DataTransferSettingsForm();
			form.SetManager(adoManager);
			form.ShowDialog();

			this.Cursor = Cursors.Default;
		}


	}
}
