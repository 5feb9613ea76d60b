/*
 * Shows an employee's holiday balance on an Infragistics radial gauge, where scale 0 of the first
 * gauge holds the needle as marker 0 and up to three ranges. SetEmployeeHolidayMode reads today's
 * entitlement and remaining days, sets the scale end to the entitlement, and then sets the needle
 * to the remaining days. Every needle change lays out the ranges from zero to the needle, from the
 * needle across future authorised holiday days, and from there to the scale end. Without an
 * assigned holiday year the ranges are cleared and the needle set to 0.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ResourceManager;
using Calrinix.Ado;
using PelreRia.Common.Classes;

using Infragistics.UltraGauge.Resources;
using Inf = Infragistics.UltraGauge.Resources;

namespace PelreRia.UserControls
{
    public class HalfRadialGauge : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set only when the employee has a holiday year; read through isHolidayYearAssigned.
        /// </summary>
        private bool _isHolidayYearAssigned=false;
        /// <summary>
        /// Stays null until SetEmployeeHolidayMode gets a non-zero id; while null, allocated days
        /// are counted for the session's employee.
        /// </summary>
        private Int64? _employeeId;

        protected Infragistics.WebUI.UltraWebGauge.UltraGauge UltraGauge1;


        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void SetEmployeeHolidayMode(AdoConnectionManager ado, Int64 employeeID)
        {
            // A null manager or id 0 leaves the gauge and _employeeId untouched.
            if (ado == null)
                return;
            
            if (employeeID == 0) // new employee
                return;

            _employeeId = employeeID;

            //get assigned holiday year
            Calrinix.Data.Interfaces.IEmployeeHolidayYearManagerAdo empHolidayYearAdo = ado.getEmployeeHolidayYearManagerAdo();
            if (empHolidayYearAdo.isHolidayYearAssignedToEmployee(employeeID))
            {
                _isHolidayYearAssigned = true;
                //get entitlement
                double entitlement = empHolidayYearAdo.getHolidayEntitlement(employeeID, System.DateTime.Today);
                //get remaining
                double remaining = empHolidayYearAdo.getDaysHolidayRemaining(employeeID, System.DateTime.Today);

                try
                {
                    // The scale end is set before the needle, so the needle is clipped to the
                    // new end rather than the old one.
                    ScaleMaxValue = entitlement;
                    NeedleValue = remaining;
                }
                catch (Exception exc)
                {
                    // On failure the exception goes to the trace and the needle is reset to 0.
                    Trace.Write(exc.ToString());
                    ZeroGauge();
                }
            }
            else
            {
                //no holiday year assigned
                RadialGauge gauge = UltraGauge1.Gauges[0] as RadialGauge;
                // Clearing the ranges leaves only the needle; the range count checks in
                // SetNeedleValue then skip the range updates.
                gauge.Scales[0].Ranges.Clear();
                //maintains reference to the needle when all ranges cleared
                this.SetNeedleValue(0);
            }
        }

        private void ZeroGauge()
        {
            this.NeedleValue = 0;
            this.ScaleMaxValue = 0;
        }
        

        public double NeedleValue
        {
            get
            {
                RadialGauge gauge = UltraGauge1.Gauges[0] as RadialGauge;
                // The needle is marker 0 of scale 0 of the first gauge.
                return (double)gauge.Scales[0].Markers[0].Value;
            }
            set
            {
                this.SetNeedleValue(value);
            }


        }

        public double ScaleMaxValue
        {
            get
            {
                RadialGauge rg = UltraGauge1.Gauges[0] as RadialGauge;
                // Range 2 ends at the scale end, so with fewer than three ranges, for example
                // after they were cleared, the maximum reads as 0.
                if (rg.Scales[0].Ranges != null && rg.Scales[0].Ranges.Count >= 3)
                {
                    return (double)rg.Scales[0].Ranges[2].EndValue;
                }
                return 0;
            }

            set
            { 
                this.SetMaxScaleValue(value);
            }
        }
        /// <summary>
        /// Sum of authorised holiday requests for the displayed employee (the session employee if
        /// none was set) that start after now, in days.
        /// </summary>
        public double AllocatedDays //holidays in future which have been authorised.
        {
            get
            {
                return this.getAllocatedHolidays();   
            }

        }

        private void SetNeedleValue(double value)
        {
            RadialGauge gauge = UltraGauge1.Gauges[0] as RadialGauge;

            // The value is clamped to the range from 0 to the scale end; for example, 30 on a
            // 25-day scale becomes 25 and -2 becomes 0.
            double endScaleValue = (double)gauge.Scales[0].Axis.GetEndValue();
            if (value > endScaleValue)
                value = endScaleValue;
            else if (value < 0) value = 0;

            RadialGaugeMarker needle = gauge.Scales[0].Markers[0];
            needle.Value = value;
            // The ranges are laid end to end. For example, end 25, needle 10 and 3 allocated days
            // give range 0 ending at 10, range 1 from 10 to 13 and range 2 from 13 to 25. Each
            // range is updated only if it exists, and every call reloads the request rows.
            double marker2 = value + this.getAllocatedHolidays();
            RadialGaugeScale scale = gauge.Scales[0];
            if (scale.Ranges.Count >= 1)
                scale.Ranges[0].EndValue = value;
            if (scale.Ranges.Count >= 2)
            {
                scale.Ranges[1].StartValue = value;
                scale.Ranges[1].EndValue = marker2;
            }
            if (scale.Ranges.Count >= 3)
            {
                scale.Ranges[2].StartValue = marker2;
                scale.Ranges[2].EndValue = endScaleValue;
            }
            
        }

        private void SetMaxScaleValue(double value)
        {
            // Zero or negative values return without changing the axis, ranges or needle.
            if (value <= 0) return;

            RadialGauge gauge = UltraGauge1.Gauges[0] as RadialGauge;

            gauge.Scales[0].Axis.SetEndValue(value);
                    gauge.Scales[0].Ranges[2].EndValue = value;
            // A needle past the new end is pulled back to it, which also recomputes the three
            // ranges.
            if ((double)gauge.Scales[0].Markers[0].Value > value)
                SetNeedleValue(value);
            
        }

        /// <summary>
        /// Loads every holiday request row and filters in memory. It uses the employeeID passed to
        /// SetEmployeeHolidayMode, or the session's employee id if none was passed.
        /// </summary>
        private double getAllocatedHolidays()
        {
            //find allocated holidays for this employee
            DataAccess.Authorization.clsEmployeeHolidaysRequestDB eHolReqDB = new DataAccess.Authorization.clsEmployeeHolidaysRequestDB();
            double allocatedHolidays = 0;
            if (eHolReqDB != null)
            {
                DataAccess.Authorization.clsEmployeeHolidaysRequestRow[] eHolReqs = eHolReqDB.GetAsArray("", "");

                if (eHolReqs != null && eHolReqs.Length > 0)
                {

                    for (int i = 0; i < eHolReqs.Length; i++)
                    {
                        DataAccess.Authorization.clsEmployeeHolidaysRequestRow eHolReq = eHolReqs[i];

                        // StartDate is compared with the current date and time, so an authorised
                        // request that started earlier today is already excluded.
                        if (_employeeId.HasValue ? eHolReq.EmployeeId == _employeeId.Value : eHolReq.EmployeeId == SessionManager.Instance.EmployeeId)
                        {
                            BusinessRules.Common.clsRequestStatusType reqStatType = new BusinessRules.Common.clsRequestStatusType(eHolReq.RequestStatusTypeId);
                            if (eHolReq.StartDate.CompareTo(System.DateTime.Now) > 0 && reqStatType.IsAuthorised)
                                allocatedHolidays += eHolReq.DurationDays;
                        }
                    }
                }
            }
            return allocatedHolidays;
        }

        public bool isHolidayYearAssigned
        {
            get 
            {
                return _isHolidayYearAssigned; 
            }
        }
    }
}
