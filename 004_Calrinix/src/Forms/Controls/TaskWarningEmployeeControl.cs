using System.Drawing;
using Calrinix.Data;
using Calrinix.Document;
using Calrinix.Utils;
using Calrinix.Workflow;
using Calrinix.SageLink;
using System;
using System.Windows.Forms;

namespace Calrinix.Forms.Controls
{
	public partial class TaskWarningEmployeeControl : TaskWarningControlClass
	{
        /// <summary>
        /// Constructor
        /// </summary>
        public TaskWarningEmployeeControl()
		{
			// Runs the designer setup, which wires the light and label click handlers, so it must
			// come before the image is cleared below.
			InitializeComponent();
			// The light size is kept as a string.
			lightSize = "32";
			// make initial picture equal to nothing so that Initial update looks like light has changed
            lightsPicture.Image = null;
		}

	    public event ShowTasksEventHandler ShowTasks;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



	    /// <summary>
		/// Updates the warning light for an employee
		/// </summary>
		/// <param name="employeeID"></param>
		/// <returns>the light color</returns>
	    public Color updateWarningLight(long employeeID)
		{
			// The two zeros are passed unchanged to updateLightColour; only the colour it returns
			// decides the message, and any colour other than the two matched values shows "Nothing
			// Outstanding".
			Color lightColor = updateLightColour(employeeID, 0, 0);

			// change the message according to the light colour
			if (lightColor == Color.FromArgb(-65536))
				attentionLabel.Text = "Attention Required";
			else if (lightColor == Color.FromArgb(-214764))
				attentionLabel.Text = "Upcoming Deadlines";
			else
				attentionLabel.Text = "Nothing Outstanding";

			return lightColor;
		}

		private void attentionLabel_Click(object sender, EventArgs e)
		{

		}

		private void lightsPicture_Click(object sender, EventArgs e)
        {
            if (ShowTasks != null)
                ShowTasks(sender, e);
		}

		public void setEmployee(string employee)
		{
			// The employee is kept on the picture's Tag, and the picture is the sender passed to
			// ShowTasks, so handlers can read the employee from it.
			lightsPicture.Tag = employee;
		}
	}
}
