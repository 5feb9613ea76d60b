/*
 * A user control that shows a traffic-light warning for pending tasks, either for one employee or
 * for all employees of a location or department. setManager must be called first, because the
 * level lookup reads adoManager and the shared workflow object. updateLightColour(long, long,
 * long) works out the highest warning from workflow tasks and database task counts. It then
 * colours the group box border and starts or stops a timer. While the timer runs, each tick either
 * clears the light picture or reloads it from a gif beside the executable, so the light blinks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using ADODB;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Utils;
using Calrinix.Workflow;
using Calrinix.Forms.Controls;

namespace Calrinix.Forms.Controls
{
public class TaskWarningControlClass : System.Windows.Forms.UserControl
{
    #region Form Names and Members
    protected AdoConnectionManager adoManager;
    /// <summary>
    /// Shared by every workflow lookup in this control; its managers are only set by setManager.
    /// </summary>
    Calrinix.Workflow.Workflow workflow = new Calrinix.Workflow.Workflow();
    /// <summary>
    /// Tick counter whose parity decides whether the light is shown; it is reset on each status
    /// update, so the first tick (count 1, odd) shows the image.
    /// </summary>
    protected int timerCount = 0;
    /// <summary>
    /// Appended to the colour to form the image file name, e.g. "red" + "48" gives red48.gif.
    /// </summary>
    protected string lightSize = "48";
    protected string lightColour = string.Empty;
    protected UltraGroupBox ultraGroupBox1;
    protected UltraPictureBox lightsPicture;
    public TaskWarningControlClass()
	{
        InitializeComponent();
	}

    protected System.Windows.Forms.Timer timerLights;
    protected System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        // Stopping the timer first keeps Tick from loading images into a control that is being
        // disposed.
        timerLights.Stop();
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
    #region Methods
    /// <summary>
    /// Must run before any status update, since getMaxWarningLevel uses adoManager and the workflow
    /// needs its managers.
    /// </summary>
    public void setManager(AdoConnectionManager ado)
    {
        adoManager = ado;
        workflow.setManagers(ado);
    }

    /// <summary>
    /// The result starts from the workflow check, and the database counts can then only raise it.
    /// If the workflow gives Yellow and the counts find nothing, it stays Yellow; if the workflow
    /// gives Green and a yellow count exists, it becomes Yellow.
    /// </summary>
    protected TaskWarning getMaxWarningLevel(long employeeID, long locationID, long departmentID)
    {
        //Get the warning level
        List<long> empIDList = null;
        
        EmployeeManagerData manager = new EmployeeManagerData();
        manager.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());

        // With both IDs at zero or below the list stays null, so only employeeID is checked and
        // the counts get an empty ID string.
        if (locationID > 0 || departmentID > 0)
        {
            empIDList = GetCurrentLocationEmployeeIDs(locationID, departmentID, manager);
        }

        TaskWarning warningValue = getWorkflowWarning(employeeID, empIDList);
        if (adoManager != null && warningValue != TaskWarning.Red) //Saves an extra database roundtrip
        {
            string empIDs = string.Empty;
            if (empIDList != null)
            {
                // The ID list is turned into one string with ToCSV for the count queries.
                empIDs = empIDList.ToCSV();
            }
            if (getRedTask(manager, employeeID, empIDs))
            {
                warningValue = TaskWarning.Red;
            }
            else if (getYellowTask(manager, employeeID, empIDs))
            {
                warningValue = TaskWarning.Yellow;
            }
        }
        return warningValue;
    }

    /// <summary>
    /// Location takes priority when both IDs are set. It returns null only without a manager;
    /// otherwise the list may be empty, which makes getWorkflowWarning check nobody and return
    /// Green.
    /// </summary>
    private List<long> GetCurrentLocationEmployeeIDs(long locationID, long departmentID, EmployeeManagerData employeeManager)
    {
        if (employeeManager == null) return null;
        List<EmployeeData> employeeList = null;

        if (locationID > 0)
        {
            employeeList = employeeManager.getEmployeeSearchList(String.Empty, String.Empty, String.Empty, false, 0, locationID, 0, 0, null).ConvertToList<EmployeeData>();
        }
        else if (departmentID > 0)
        {
            employeeList = employeeManager.getEmployeeSearchList(String.Empty, String.Empty, String.Empty, false, departmentID, 0, 0, 0, null).ConvertToList<EmployeeData>();
        }

        List<long> empIDList = new List<long>();

        if (employeeList != null && employeeList.Count > 0)
        {
            foreach (EmployeeData employee in employeeList)
            {
                empIDList.Add(employee.getID());
            }
        }

        return empIDList;
    }

    /// <summary>
    /// A null list checks only employeeID; a non-null list checks each listed employee instead and
    /// ignores employeeID. The level is carried across employees and the loop stops at the first
    /// Red. Any exception is shown in a message box and the level reached so far is returned.
    /// </summary>
    private TaskWarning getWorkflowWarning(long employeeID, List<long> latestEmployeeIDs)
    {
        TaskWarning warning = TaskWarning.Green;
        try
        {
            Recordset rs = null;
            if (latestEmployeeIDs == null)
            {
                rs = workflow.getProcedures(employeeID, "INSTAGE", "");
                warning = GetWarning(warning, rs);
            }
            else
            {
                foreach (long empID in latestEmployeeIDs)
                {
                    rs = workflow.getProcedures(empID, "INSTAGE", "");
                    warning = GetWarning(warning, rs);
                    if (warning == TaskWarning.Red) break;
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        return warning;
    }

    /// <summary>
    /// The incoming level is never lowered, because rows due later than a week leave it unchanged.
    /// A Red row breaks out before MoveNext, ending the scan.
    /// </summary>
    private TaskWarning GetWarning(TaskWarning warning, Recordset rs)
    {
        if (rs != null)
        {
            while (!rs.EOF)
            {
                string tf_id = rs.Fields["InstanceID"].Value.ToString();
                DateTime completionDate = workflow.getWaitTaskCompletionDate(tf_id);
                // A MinValue date from the workflow is treated as Red.
                if (completionDate == DateTime.MinValue)
                {
                    warning = TaskWarning.Red;
                    break;
                }

                // Dates are compared with midnight today, so a task due in 2 days gives Red and
                // one due in 5 days gives Yellow. The first test is already covered by the second.
                if (completionDate <= DateTime.Today || completionDate <= DateTime.Today + new TimeSpan(3, 0, 0, 0))
                {
                    warning = TaskWarning.Red;
                    break;
                }
                else if (completionDate <= DateTime.Today + new TimeSpan(7, 0, 0, 0))
                {
                    warning = TaskWarning.Yellow;
                }
                rs.MoveNext();
            }
        }
        return warning;
    }

    private bool getRedTask(EmployeeManagerData manager, long employeeID, string latestEmployeeIDs)
    {
        return (manager.getRedTaskCount(employeeID, latestEmployeeIDs) > 0);
    }

    private bool getYellowTask(EmployeeManagerData manager, long employeeID, string latestEmployeeIDs)
    {
        return (manager.getYellowTaskCount(employeeID, latestEmployeeIDs) > 0);
    }

    /// <summary>
    /// Maps the current border colour to a fixed ARGB value; any other border colour leaves colour
    /// unchanged.
    /// </summary>
    public void getWarningColour(ref Color colour)
    {
        Color borderColour = ultraGroupBox1.ContentAreaAppearance.BorderColor;

        if (borderColour == Color.Red)
        {
            colour = Color.FromArgb(-65536);
        }
        else if (borderColour == Color.Yellow)
        {
            colour = Color.FromArgb(-214764);
        }
        else if (borderColour == Color.Green)
        {
            colour = Color.FromArgb(-9322653);
        }
    }

    #endregion

    #region Interface Methods

    /// <summary>
    /// Loads the image at once but does not start or stop the timer. Load failures are only traced.
    /// </summary>
    protected void updateLightColour(string alertColour)
    {
        lightColour = alertColour;
        try
        {
            // LastIndexOf + 1 keeps the trailing backslash, so the folder name joins directly with
            // images\lights\.
            string pathName = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);
            pathName = pathName + "images\\lights\\" + lightColour + lightSize + ".gif";
            lightsPicture.Image = Image.FromFile(pathName);
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }

    }

    /// <summary>
    /// For Red and Yellow the old image stays visible until the first tick, 500 ms later. Green
    /// loads its image directly, and the timer is stopped only if that load succeeds.
    /// </summary>
    protected Color updateLightColour(long employeeID, long locationID, long departmentID)
    {
        TaskWarning currentStatus = getMaxWarningLevel(employeeID, locationID, departmentID);
        
        timerCount = 0;
        if (currentStatus == TaskWarning.Red)
        {
            ultraGroupBox1.ContentAreaAppearance.BorderColor = Color.Red;
            lightColour = "red";
            timerLights.Start();
        }

        else if (currentStatus == TaskWarning.Yellow)
        {
            ultraGroupBox1.ContentAreaAppearance.BorderColor = Color.Yellow;
            lightColour = "yellow";
            timerLights.Start();
        }

        else
        {
            ultraGroupBox1.ContentAreaAppearance.BorderColor = Color.Green;

            try
            {
                string pathName = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);
                pathName = pathName + "images\\lights\\" + "green" + lightSize + ".gif";
                lightsPicture.Image = Image.FromFile(pathName);
                timerLights.Stop();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        // The returned colour is built from TaskWarning's underlying integer value, so it depends
        // on how that enum is numbered.
        return Color.FromArgb((int)currentStatus);
    }



    /// <summary>
    /// Every 500 ms, odd counts load the light and even counts clear it, giving one on/off blink
    /// per second.
    /// </summary>
    private void timerLights_Tick(object sender, EventArgs e)
    {
        timerCount++;
        Image oldImage = lightsPicture.Image as Image;
        if (timerCount % 2 == 0)
        {
            lightsPicture.Image = null;
            // The replaced image is disposed only after the picture box stops referring to it.
            // This releases the file that Image.FromFile keeps open.
            if (oldImage != null) oldImage.Dispose();
        }
        else
        {
            try
            {
                string pathName = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1);
                pathName = pathName + "images\\lights\\" + lightColour + lightSize + ".gif";
                lightsPicture.Image = Image.FromFile(pathName);
                if (oldImage != null) oldImage.Dispose();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

        }
    }

    #endregion

    /// <summary>
    /// The timer is created with the components container, so Dispose releases it along with the
    /// other components.
    /// </summary>
    private void InitializeComponent()
    {
        ResourceManager resources = new ResourceManager(typeof(TaskWarningControlClass));
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        this.components = new System.ComponentModel.Container();
        this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
        this.lightsPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
        this.timerLights = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
        this.ultraGroupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // ultraGroupBox1
        // 
        appearance1.BackColor = System.Drawing.Color.Gainsboro;
        this.ultraGroupBox1.ContentAreaAppearance = appearance1;
        this.ultraGroupBox1.Controls.Add(this.lightsPicture);
        this.ultraGroupBox1.Name = "ultraGroupBox1";
        this.ultraGroupBox1.SupportThemes = false;
        // 
        // lightsPicture
        // 
        this.lightsPicture.BackColor = System.Drawing.Color.Transparent;
        this.lightsPicture.BorderShadowColor = System.Drawing.Color.Empty;
        this.lightsPicture.Name = "lightsPicture";
        // 
        // timerLights
        // 
        this.timerLights.Interval = 500;
        this.timerLights.Tick += new System.EventHandler(this.timerLights_Tick);
        // 
        // TaskWarningControlClass
        // 
        this.Controls.Add(this.ultraGroupBox1);
        this.Name = "TaskWarningControlClass";
        ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
        this.ultraGroupBox1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
}
