/*
 * Defines a display-text/value pair for list controls and a modal dialog that asks whether to act
 * on one occurrence or on the whole series of a recurring appointment. The dialog constructor
 * rejects an appointment without a recurrence root, fills in localized texts for the open or
 * delete variant, and grows the description label and the form to fit the measured text. Clicking
 * OK sets a flag and closes the form. The Closing handler then turns that flag and the checked
 * option into Result, which the caller reads once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Text;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinSchedule
{
	#region SimpleListItem

	/// <summary>
	/// Pairs a label with an arbitrary value; list controls that draw items through ToString show
	/// the label.
	/// </summary>
	internal class SimpleListItem
	{
		private object dataValue;
		/// <summary>
		/// The empty default is always overwritten by the constructor, even with null.
		/// </summary>
		private string displayString = string.Empty;
		
		internal SimpleListItem(string displayString, object dataValue)
		{
			this.displayString = displayString;
			this.dataValue = dataValue;
		}

		internal string DisplayString
		{
			get { return this.displayString; }
		}

		internal object DataValue
		{
			get { return this.dataValue; }
		}

		public override string ToString()
		{
			return this.DisplayString;
		}

    }

	#endregion //SimpleListItem

	#region RecurrenceEditTypeDialog Class

	/// <summary>
	/// Dialog that asks whether an occurrence or the whole series of a recurring appointment should be opened or deleted.
	/// </summary>
	public partial class RecurrenceEditTypeDialog : System.Windows.Forms.Form
	{
		#region Private Variables

		private const int DESCRIPTION_LABEL_WIDTH = 200;
		/// <summary>
		/// Minimum label height; the form grows only by how far the measured text exceeds it.
		/// </summary>
		private const int DESCRIPTION_LABEL_MIN_HEIGHT = 48;

		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.PictureBox pictWarning;
		private System.Windows.Forms.Label lblDescription;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.RadioButton optSeries;
		private System.Windows.Forms.RadioButton optOccurrence;

		private Appointment appointment;
		/// <summary>
		/// Holds the enum's default value until the Closing handler assigns it.
		/// </summary>
		private RecurrenceEditTypeDialogResult result;
		/// <summary>
		/// Only the OK click sets this; the Closing handler reads it to choose between the checked
		/// option and Cancel.
		/// </summary>
		private bool applyChanges;
		private RecurrenceEditTypeDialogType dialogType;

		#endregion //Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="RecurrenceEditTypeDialog"/> class.
		/// </summary>
		/// <param name="appointment">The appointment that will be edited.</param>
		/// <param name="dialogType">The dialog type to present to the user</param>
		/// <exception cref="Exception">Thrown if the appointment is null or has no recurring appointment root</exception>
		public RecurrenceEditTypeDialog(Appointment appointment, RecurrenceEditTypeDialogType dialogType)
		{
			// Throw a more appropriate exception in case the appointment is null
			//
			if ( null == appointment || null == appointment.RecurringAppointmentRoot )
				throw new Exception( SR.GetString("RecurrenceEditTypeDialog_Exception_InvalidAppointment") );
            
			this.appointment = appointment;
			this.dialogType = dialogType;

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Display the standard warning icon.
			//
			this.pictWarning.Image = this.imageList1.Images[0];

			// Determine whether this is a delete or open dialog
			//
			bool isDelete = (this.dialogType == RecurrenceEditTypeDialogType.Delete);

			// Get the appointment subject, truncating if necessary
			//
			string apptSubject = (this.appointment.Subject.Length > 80) ? this.appointment.Subject.Substring(0, 80) + "..." : this.appointment.Subject;
			this.Text				= (isDelete) ? SR.GetString("RecurrenceEditTypeDialog_DeleteTitle") : SR.GetString("RecurrenceEditTypeDialog_OpenTitle");
			// The subject inserted here is cut to 80 characters plus "...", so a 100-character
			// subject appears as 83 characters.
			this.lblDescription.Text	= (isDelete) ? SR.GetString("RecurrenceEditTypeDialog_DeleteDescription", apptSubject) : SR.GetString("RecurrenceEditTypeDialog_OpenDescription", apptSubject);

			this.optOccurrence.Text = (isDelete) ? SR.GetString("RecurrenceEditTypeDialog_optOccurrence_DeleteText") : SR.GetString("RecurrenceEditTypeDialog_optOccurrence_OpenText");
			this.optSeries.Text		= (isDelete) ? SR.GetString("RecurrenceEditTypeDialog_optSeries_DeleteText") : SR.GetString("RecurrenceEditTypeDialog_optSeries_OpenText");

			// Set the command buttons text.
			//
			this.cmdOk.Text		= SR.GetString("RecurrenceEditTypeDialog_cmdOk_Text");
			this.cmdCancel.Text	= SR.GetString("RecurrenceEditTypeDialog_cmdCancel_Text");

			// Determine how tall the description control should be.
			//

			int descriptionLabelHeight = DESCRIPTION_LABEL_MIN_HEIGHT;

			// The Graphics object is used only to measure the description and is disposed right
			// after.
			Graphics g = this.CreateGraphics();
			if (g != null)
			{
				StringFormat format = new StringFormat();
				format.Trimming = StringTrimming.Word;

				// Measures at the label's fixed width of 200; for example, a measured height of 70
				// gives a 70-pixel label, and the form grows by 22.
				Size sz = DrawUtility.MeasureString(g, this.lblDescription.Text, this.Font, DESCRIPTION_LABEL_WIDTH, format).ToSize();
				if (sz.Height > descriptionLabelHeight)
					descriptionLabelHeight = sz.Height;

				g.Dispose();
			}
			this.lblDescription.Height = descriptionLabelHeight;

			// Adjust the size of the dialog and position the controls.
			//
			this.optOccurrence.Top	= this.lblDescription.Bottom + 10;
			this.optSeries.Top		= this.optOccurrence.Bottom + 2;
			// Each row is placed relative to the one above it: options 10 below the label, series
			// 2 below occurrence, buttons 10 below series. A taller label therefore pushes
			// everything below it down.
			this.cmdOk.Top = this.cmdCancel.Top	= this.optSeries.Bottom + 10;

			// Adds only the extra label height, so the bottom margin under the buttons stays the
			// same.
			if (descriptionLabelHeight > DESCRIPTION_LABEL_MIN_HEIGHT)
				this.Height += descriptionLabelHeight - DESCRIPTION_LABEL_MIN_HEIGHT;

			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ControlBox = false;

			// These later assignments are the ones that take effect: a fixed dialog border and a
			// control box without maximize or minimize buttons.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ControlBox = true;
		}

        #endregion //Constructor

		#region Output Properties

		/// <summary>
		/// Gets the <see cref="RecurrenceEditTypeDialogResult"/> that was the result of the open/delete.
		/// </summary>
        public RecurrenceEditTypeDialogResult Result
        {
            // Meaningful only after the form has closed, because the Closing handler sets it.
            get { return this.result; }
        }

		#endregion //Output Properties

		#region Overrides

		/// <summary>
		/// Overridden. Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns imageList1, so disposing it releases the warning image list.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion //Overrides

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecurrenceEditTypeDialog));
			this.pictWarning = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblDescription = new System.Windows.Forms.Label();
			this.optSeries = new System.Windows.Forms.RadioButton();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.optOccurrence = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// pictWarning
			// 
			this.pictWarning.Location = new System.Drawing.Point(9, 10);
			this.pictWarning.Name = "pictWarning";
			this.pictWarning.Size = new System.Drawing.Size(32, 32);
			this.pictWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictWarning.TabIndex = 0;
			this.pictWarning.TabStop = false;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Location = new System.Drawing.Point(56, 8);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(200, 48);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "lblDescription";
			// 
			// optSeries
			// 
			this.optSeries.Location = new System.Drawing.Point(56, 88);
			this.optSeries.Name = "optSeries";
			this.optSeries.Size = new System.Drawing.Size(192, 16);
			this.optSeries.TabIndex = 3;
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(52, 112);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.TabIndex = 4;
			this.cmdOk.Click += new System.EventHandler(this.cmd_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(140, 112);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Click += new System.EventHandler(this.cmd_Click);
			// 
			// optOccurrence
			// 
			this.optOccurrence.Checked = true;
			this.optOccurrence.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optOccurrence.Location = new System.Drawing.Point(56, 64);
			this.optOccurrence.Name = "optOccurrence";
			this.optOccurrence.Size = new System.Drawing.Size(192, 16);
			this.optOccurrence.TabIndex = 2;
			this.optOccurrence.TabStop = true;
			// 
			// RecurrenceEditTypeDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(262, 143);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdCancel,
																		  this.cmdOk,
																		  this.optSeries,
																		  this.optOccurrence,
																		  this.lblDescription,
																		  this.pictWarning});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "RecurrenceEditTypeDialog";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.RecurrenceEditTypeDialog_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// OK and Cancel share this handler; only OK marks the choice to be applied.
		/// </summary>
		private void cmd_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button clickedButton = sender as Button;

			// If the user clicked on the Ok button, then set a flag that will force us to
			// set the result before the dialog closes.
			//
			if (clickedButton == this.cmdOk)
				this.applyChanges = true;

			// Close raises Closing. Escape closes the form through CancelButton without setting
			// the flag, so that path also ends as Cancel.
			this.Close();
		}

        private void RecurrenceEditTypeDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
			// The occurrence option is checked by default, so confirming without changing anything
			// yields OpenOccurrence.
			if (this.applyChanges)
				this.result = this.optOccurrence.Checked ? RecurrenceEditTypeDialogResult.OpenOccurrence : RecurrenceEditTypeDialogResult.OpenSeries;
			else
				this.result = RecurrenceEditTypeDialogResult.Cancel;
        }

		#endregion //Event Handlers
	}

	#endregion // RecurrenceEditTypeDialog Class
}
