/*
 * A modal dialog that collects a holiday's name, start and end dates, duration, category and
 * reason, and saves them as one HolidayStatutoryData record. The caller must call setManagers
 * before showing it: that gives the data manager its data access object, fills the category list
 * and then fills the reason list to match. Date changes recompute the duration as a weekday count,
 * and focusing a zero duration fills it by counting weekdays locally. OK saves and closes with
 * DialogResult.OK only when the save succeeds, while Cancel closes through the designer-set
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Controls;
using Calrinix.Data;
using Calrinix.Utils;

namespace Calrinix.Forms
{
	public class HolidayMaintenanceAddForm : System.Windows.Forms.Form
	{
        #region Winform Generated

        private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton okButton;
        private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox;
        private Infragistics.Win.Misc.UltraLabel nameLabel;
        private Infragistics.Win.Misc.UltraLabel endLabel;
        private Infragistics.Win.Misc.UltraLabel startLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor name;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
        private Infragistics.Win.Misc.UltraLabel durationLabel;
        private Calrinix.Controls.CalrinixNumericEditor duration;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
        private Infragistics.Win.Misc.UltraLabel categoryLabel;
        private Infragistics.Win.Misc.UltraLabel reasonLabel;
        private Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox category;
        private Calrinix.Forms.Controls.DropDownLists.DataAbsenceReasonComboBox reason;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

		/// <summary>
		/// Target of saveData; it is created with the form but receives its data access object only
		/// in setManagers.
		/// </summary>
		HolidayStatutoryManagerData manager = new HolidayStatutoryManagerData();

        /// <summary>
        /// Duration starts at 0.0, which duration_Enter treats as unset and replaces with a weekday
        /// count from the dates.
        /// </summary>
        public HolidayMaintenanceAddForm()
        {
            InitializeComponent();

            //Initialize Inputs
            this.duration.Value  = 0.0;
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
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
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.okButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.reason = new Calrinix.Forms.Controls.DropDownLists.DataAbsenceReasonComboBox();
            this.category = new Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox();
            this.categoryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.reasonLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.duration = new Calrinix.Controls.CalrinixNumericEditor();
            this.durationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.nameLabel = new Infragistics.Win.Misc.UltraLabel();
            this.name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.startLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.name)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(187, 196);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(108, 196);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ultraGroupBox
            // 
            appearance1.FontData.BoldAsString = "True";
            this.ultraGroupBox.Appearance = appearance1;
            this.ultraGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox.ContentAreaAppearance = appearance2;
            this.ultraGroupBox.Controls.Add(this.reason);
            this.ultraGroupBox.Controls.Add(this.category);
            this.ultraGroupBox.Controls.Add(this.categoryLabel);
            this.ultraGroupBox.Controls.Add(this.reasonLabel);
            this.ultraGroupBox.Controls.Add(this.endDate);
            this.ultraGroupBox.Controls.Add(this.duration);
            this.ultraGroupBox.Controls.Add(this.durationLabel);
            this.ultraGroupBox.Controls.Add(this.startDate);
            this.ultraGroupBox.Controls.Add(this.nameLabel);
            this.ultraGroupBox.Controls.Add(this.name);
            this.ultraGroupBox.Controls.Add(this.startLabel);
            this.ultraGroupBox.Controls.Add(this.endLabel);
            this.ultraGroupBox.Location = new System.Drawing.Point(8, 8);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(254, 183);
            this.ultraGroupBox.SupportThemes = false;
            this.ultraGroupBox.TabIndex = 0;
            this.ultraGroupBox.Text = "Holiday Details:";
            // 
            // reason
            // 
            this.reason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.reason.Location = new System.Drawing.Point(70, 154);
            this.reason.Name = "reason";
            this.reason.Size = new System.Drawing.Size(176, 21);
            this.reason.TabIndex = 11;
            // 
            // category
            // 
            this.category.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.category.Location = new System.Drawing.Point(70, 128);
            this.category.Name = "category";
            this.category.Size = new System.Drawing.Size(176, 21);
            this.category.TabIndex = 9;
            this.category.ValueChanged += new System.EventHandler(this.category_ValueChanged);
            // 
            // categoryLabel
            // 
            this.categoryLabel.BackColor = System.Drawing.Color.Transparent;
            this.categoryLabel.Location = new System.Drawing.Point(8, 130);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new System.Drawing.Size(60, 16);
            this.categoryLabel.TabIndex = 8;
            this.categoryLabel.Text = "Category:";
            // 
            // reasonLabel
            // 
            this.reasonLabel.BackColor = System.Drawing.Color.Transparent;
            this.reasonLabel.Location = new System.Drawing.Point(8, 156);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new System.Drawing.Size(60, 16);
            this.reasonLabel.TabIndex = 10;
            this.reasonLabel.Text = "Reason:";
            // 
            // endDate
            // 
            this.endDate.AllowNull = false;
            this.endDate.BackColor = System.Drawing.SystemColors.Window;
            this.endDate.DateButtons.Add(dateButton1);
            this.endDate.Location = new System.Drawing.Point(70, 76);
            this.endDate.Name = "endDate";
            this.endDate.NonAutoSizeHeight = 23;
            this.endDate.Size = new System.Drawing.Size(88, 21);
            this.endDate.TabIndex = 5;
            this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
            // 
            // duration
            // 
            this.duration.Location = new System.Drawing.Point(70, 102);
            this.duration.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.duration.MaxValue = ((object)(366));
            this.duration.MinValue = ((object)(-366));
            this.duration.Name = "duration";
            this.duration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.duration.PromptChar = ' ';
            this.duration.Size = new System.Drawing.Size(110, 21);
            this.duration.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.duration.TabIndex = 7;
            this.duration.Enter += new System.EventHandler(this.duration_Enter);
            // 
            // durationLabel
            // 
            this.durationLabel.BackColor = System.Drawing.Color.Transparent;
            this.durationLabel.Location = new System.Drawing.Point(8, 104);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(60, 16);
            this.durationLabel.TabIndex = 6;
            this.durationLabel.Text = "Duration:";
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            this.startDate.DateButtons.Add(dateButton2);
            this.startDate.Location = new System.Drawing.Point(70, 50);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 23;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 3;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // nameLabel
            // 
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Location = new System.Drawing.Point(8, 26);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(60, 16);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name:";
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(70, 24);
            this.name.MaxLength = 50;
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(176, 21);
            this.name.TabIndex = 1;
            // 
            // startLabel
            // 
            this.startLabel.BackColor = System.Drawing.Color.Transparent;
            this.startLabel.Location = new System.Drawing.Point(8, 52);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(60, 16);
            this.startLabel.TabIndex = 2;
            this.startLabel.Text = "Start Date:";
            // 
            // endLabel
            // 
            this.endLabel.BackColor = System.Drawing.Color.Transparent;
            this.endLabel.Location = new System.Drawing.Point(8, 78);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(60, 16);
            this.endLabel.TabIndex = 4;
            this.endLabel.Text = "End Date:";
            // 
            // HolidayMaintenanceAddForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(270, 225);
            this.ControlBox = false;
            this.Controls.Add(this.ultraGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "HolidayMaintenanceAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Holiday";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.name)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		//*****************************************************************
		//Methods
		//*****************************************************************
		public void setManagers(AdoConnectionManager ado)
		{
            // With a null ado nothing is wired, so both lists stay empty and the manager has no
            // data access object.
            if (ado != null)
            {
                manager.setHolidayStatutoryManagerAdo(ado.getHolidayStatutoryManagerAdo());

                OptionManagerData optionManager = new OptionManagerData();
                optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

                // The category list is loaded from the option manager and its first entry is
                // selected when there is one.
                category.setOptionManager(optionManager);
                category.getOptions(false,false);
                if (category.Items.Count > 0)
                    category.SelectedIndex = 0;

                // The reason list needs its option manager before category_ValueChanged loads it,
                // so this line must come before that call.
                reason.setOptionManager(optionManager);
                // Called directly so the reason list matches the chosen category, whether or not
                // setting SelectedIndex raised ValueChanged.
                category_ValueChanged(this, new System.EventArgs());
            }
		}

		//*****************************************************************
		//Events
		//*****************************************************************
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// On a failed save the form stays open, so the user can correct the input and press OK
			// again.
			if(saveData())
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		//*****************************************************************
		//Validation
		//*****************************************************************
        private void validateControls(String control)
		{
			// Maps an ArgumentException's ParamName to a control, ignoring case; any other name
			// leaves focus where it is.
			if(control.ToLower().CompareTo("name") == 0)
				name.Focus();
			else if(control.ToLower().CompareTo("start date") == 0)
                startDate.Focus();
			else if(control.ToLower().CompareTo("end date") == 0)
                endDate.Focus(); 
		}
		
		private bool saveData()
		{
			bool rc = false;

            if (manager != null)
            {
                try
                {
                    // The casts rely on both date combos having AllowNull set to false, so each
                    // always holds a DateTime.
                    HolidayStatutoryData data = new HolidayStatutoryData();

                    data.setName(name.Text);
                    data.setStartDate((DateTime)startDate.Value);
                    data.setEndDate((DateTime)endDate.Value);
                    data.setDuration(Convert.ToDouble(duration.Value));
                    data.setCategoryID(category.getSelectedItem());
                    data.setReasonID(reason.getSelectedItem());

                    // The record is passed by ref, so the manager may replace it; rc is the
                    // manager's own success flag.
                    rc = manager.save(ref data);
                }
                catch(System.ArgumentException err)
                {
                    // This catch comes before the general one so that its ParamName can move focus
                    // to the field at fault.
                    MessageBox.Show(err.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    
                    //Determine where error is and set focus//validate
                    this.validateControls(err.ParamName);
                }
                catch(Exception err)
                {
                    MessageBox.Show(err.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }  
            }

			return rc;
		}

		private void startDate_ValueChanged(object sender, System.EventArgs e)
		{
			DateTime startDT = (DateTime)startDate.Value;
			DateTime endDT = (DateTime)endDate.Value;
			int duration;

			// Keeps the range from being inverted. For example, with start on the 10th and end on
			// the 8th, end becomes the 10th.
			if(startDT.CompareTo(endDT) > 0)
				endDate.Value = startDT;

			// Duration changes only when WeekDaysBetween reports success; otherwise the earlier
			// value stays.
			if(DateTimeUtils.WeekDaysBetween(startDate.Value, endDate.Value, out duration))
				this.duration.Value = duration;
		}

        private void category_ValueChanged(object sender, EventArgs e)
        {
            OptionData optionData = category.getSelectedItemData();
            reason.ResetItems();

            // Only a category named exactly "Holiday" gives holiday reasons. Any other category,
            // or no selection, gives absence reasons.
            if (optionData != null && optionData.getName().CompareTo("Holiday") == 0)
                reason.getHolidayOptions(false,false);
            else
                reason.getAbsenceOptions(false,false);

            if (reason.Items.Count > 0)
                reason.SelectedIndex = 0;
        }

        private void duration_Enter(object sender, EventArgs e)
        {
            double dur = Convert.ToDouble(duration.Value);

            // Counts weekdays inclusively from start to end. For example, Friday to Monday visits
            // Fri, Sat, Sun and Mon, giving 2. If start is after end, the loop never runs and the
            // value stays 0.
            if (dur == 0)
            {
                DateTime stDate = (DateTime)startDate.Value;
                DateTime enDate = (DateTime)endDate.Value;
                TimeSpan dayTS = new TimeSpan(1, 0, 0, 0);

                while (stDate <= enDate)
                {
                    if (stDate.DayOfWeek != DayOfWeek.Saturday && stDate.DayOfWeek != DayOfWeek.Sunday)
                        dur++;

                    stDate += dayTS;
                }

                duration.Value = dur;
            }
        }

        private void endDate_ValueChanged(object sender, EventArgs e)
        {
            DateTime startDT = (DateTime)startDate.Value;
            DateTime endDT = (DateTime)endDate.Value;

            int duration;

            // Unlike the start handler, this does not reorder the dates, so an end before the
            // start is left as entered.
            if (DateTimeUtils.WeekDaysBetween(startDate.Value, endDate.Value, out duration))
                this.duration.Value = duration;;
        }
    }
}
