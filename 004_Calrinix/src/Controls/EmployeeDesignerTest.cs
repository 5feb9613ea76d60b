/*
 * A minimal concrete subclass of EmployeeBaseControl whose overrides do no work: it names no menu
 * item, loads no employee, reports saves as successful and details as never changed. The
 * constructor runs the designer setup, which creates the components container that Dispose
 * releases.
 */
using System.Drawing;
using System.ComponentModel;
using Calrinix.Forms.Controls.Employee;

namespace Calrinix.Controls
{
	/// <summary>
	/// This class shows an example of the EmployeeBaseControl.
	/// </summary>
	public class EmployeeDesignerTest : EmployeeBaseControl
	{
		private System.ComponentModel.IContainer components;

		public EmployeeDesignerTest() : base()
		{
			InitializeComponent();
		}

		public override string getMenuItemName()
		{
			return null;
		}

		public override void showEmployee(long id)
		{

		}

		public override bool saveEmployee()
		{
			// Reports success even though nothing is stored.
			return true;
		}

		public override bool haveDetailsChanged()
		{
			return false;
		}

		public override void setChangedFlags(bool changed)
		{
		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
