using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a filter rule based on DateTime criteria.
    /// </summary>
    public class RuleDateNode : FilteringNode
    {
        #region PeriodOffset
        /// <summary>
        /// Selects the period relative to today: This is the current period, while Next and Last
        /// are one period on either side.
        /// </summary>
        private enum PeriodOffset
        {
            This,
            Next,
            Last
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of RuleDateNode
        /// </summary>
        public RuleDateNode() : base() { } 

        /// <summary>
        /// Initializes a new instance of RuleDateNode with the specified values.
        /// </summary>
        /// <param name="rule">DateTime Filter rule value</param>
        /// <param name="value">Specifies the value.</param>
        public RuleDateNode(DateTimeFilterRules rule, DateTime value) : base()
        {
            // The rule goes into slot 0 and the date into slot 1, matching PropCount of 2.
            this.Rule = rule;
            this.Value = value;            
        }

        [DefaultValue(DateTimeFilterRules.All)]
        [LocalizedDescription("LD_P_ConditionRule")]
        /// <summary>
        /// Gets or sets the FilterRule for the column.
        /// </summary>
        public DateTimeFilterRules Rule
        {
            get
            {
                return (DateTimeFilterRules)GetValue((int)RuleDateNodeProps.Rule, (object)DateTimeFilterRules.All);
            }
            set { SetValue((int)RuleDateNodeProps.Rule, value); }
        }

        [LocalizedDescription("LD_P_ConditionValue")]
        /// <summary>
        /// Gets or sets the date value for the filter rule.
        /// </summary>
        public DateTime Value
        {
            get
            {
                DateTime dt;
                // The stored value is round-tripped through ToString and TryParse, so if the text
                // fails to parse the result is DateTime.MinValue.
                string dtStr = GetValue((int)RuleDateNodeProps.Value, DateTime.MinValue).ToString();
                DateTime.TryParse(dtStr, out dt);             
                return dt;
            }
            set { SetValue((int)RuleDateNodeProps.Value, value); }
        }

        /// <summary>
        /// Gets the SQL filter string.
        /// </summary>
        /// <param name="columnKey">The column the FilterRule applies to.</param>
        /// <returns>A SQL filter string.</returns>
        public override string GetFilterRuleString(string columnKey)
        {
            // Only After, Before and Equals use a user date. For every relative rule the stored
            // value is reset to MinValue, so a stale date never lingers in the node.
            if (this.Rule != DateTimeFilterRules.All && this.Rule != DateTimeFilterRules.After &&
                this.Rule != DateTimeFilterRules.Before && this.Rule != DateTimeFilterRules.Equals)
            {
                this.Value = DateTime.MinValue;
            }

            // normalize the column name for the SQL bracket notation 
            columnKey = SQLEncodeColumnName(columnKey);

            DateTime fromDate, toDate;
            switch (Rule)
            {
                // return an empty string since no filtering is to take place.
                case DateTimeFilterRules.All :
                    return string.Empty;

                // return a greater than statement based on the Value property
                case DateTimeFilterRules.After :
                    // MinValue stands for "no date chosen", so the rule adds no filter instead of
                    // comparing against year 1.
                    if (Value == DateTime.MinValue)
                        return string.Empty;

                    return columnKey + ">" + SQLEncodeDate(Value);

                // return a less than statement based on the Value property
                case DateTimeFilterRules.Before :
                    if (Value == DateTime.MinValue)
                        return string.Empty;

                    return columnKey + "<" + SQLEncodeDate(Value);

                // return an equals statement to the specified date.
                case DateTimeFilterRules.Equals :
                    if (Value == DateTime.MinValue)
                        return string.Empty;

                    return columnKey + "=" + SQLEncodeDate(Value);

                #region Time sensitive filter rules
                // Return the filtering for DateTime values that are today 00:00:00 to 23:59:59 
                case DateTimeFilterRules.Today:
                    // The day runs from midnight to 23:59:59 plus 59 ms, both ends inclusive. A
                    // value with 60 to 999 ms in the last second falls outside the range.
                    return columnKey + ">=" + SQLEncodeDate(DateTime.Today) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(59));


                // Return the filtering for DateTime values that are tomorrow 00:00:00 to 23:59:59 
                case DateTimeFilterRules.Tomorrow:
                    return columnKey + ">=" + SQLEncodeDate(DateTime.Today.AddDays(1)) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(DateTime.Today.AddDays(1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(59));

                // Return the filtering for DateTime values that are yesterday 00:00:00 to 23:59:59 
                case DateTimeFilterRules.Yesterday:
                    return columnKey + ">=" + SQLEncodeDate(DateTime.Today.AddDays(-1)) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(DateTime.Today.AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(59));
                #endregion
                
                #region Range sensitive filter rules

                #region Week
                // Returns the filtering for DateTime values that are this week, Sunday 00:00:00 to Saturday 23:59:59
                case DateTimeFilterRules.ThisWeek:
                    GetWeekSpan(PeriodOffset.This, out fromDate, out toDate);
                    // Every relative period produces the same inclusive pattern: column >= start
                    // AND column <= end.
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are last week
                case DateTimeFilterRules.LastWeek:
                    GetWeekSpan(PeriodOffset.Last, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are next week
                case DateTimeFilterRules.NextWeek:
                    GetWeekSpan(PeriodOffset.Next, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                #endregion
                #region Month
                // Returns the filtering for DateTime values that are this month 
                case DateTimeFilterRules.ThisMonth:
                    GetMonthSpan(PeriodOffset.This, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are next month 
                case DateTimeFilterRules.NextMonth:
                    GetMonthSpan(PeriodOffset.Next, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are last month 
                case DateTimeFilterRules.LastMonth:
                    GetMonthSpan(PeriodOffset.Last, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                #endregion
                #region Quarter
                // Returns the filtering for DateTime values that are this quarter
                case DateTimeFilterRules.ThisQuarter:
                    GetQuarterSpan(PeriodOffset.This, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are next quarter
                case DateTimeFilterRules.NextQuarter:
                    GetQuarterSpan(PeriodOffset.Next, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are last quarter
                case DateTimeFilterRules.LastQuarter:
                    GetQuarterSpan(PeriodOffset.Last, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                #endregion
                #region Year
                // Returns the filtering for DateTime values that are this year 
                case DateTimeFilterRules.ThisYear:
                    GetYearSpan(PeriodOffset.This, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are next year 
                case DateTimeFilterRules.NextYear:
                    GetYearSpan(PeriodOffset.Next, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);
                // Returns the filtering for DateTime values that are last year
                case DateTimeFilterRules.LastYear:
                    GetYearSpan(PeriodOffset.Last, out fromDate, out toDate);
                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(toDate);

                // Returns the filtering for DateTime values from the beginning of this year to today
                case DateTimeFilterRules.YearToDate:
                    // The range starts on January 1 of the current year and runs to the end of
                    // today.
                    DateTime dtNow = DateTime.Today;
                    fromDate = new DateTime(dtNow.Year, 1, 1);

                    return columnKey + ">=" + SQLEncodeDate(fromDate) + " AND " + columnKey + "<=" +
                        SQLEncodeDate(DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(59));
                #endregion

                #endregion
                
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds a SQL string based on the specified DateTime value.
        /// </summary>
        /// <param name="date">The date time value to represent in SQL.</param>
        /// <returns>A properly formatted SQL filter string, based on specified DateTime.</returns>
        private string SQLEncodeDate(DateTime date)
        {
            // The date is wrapped in # delimiters and written with the invariant culture, so the
            // result does not depend on the server's locale.
            return "#" + date.ToString(System.Globalization.CultureInfo.InvariantCulture) + "#";
        }

        /// <summary>
        /// Gets the DateTime values for a year based on the current DateTime value.
        /// </summary>
        /// <param name="offset">Based on the current DateTime value, if "next year" or "last year" is needed.</param>
        /// <param name="fromDate">The start date of the year.</param>
        /// <param name="toDate">The end date of the year.</param>
        private void GetYearSpan(PeriodOffset offset, out DateTime fromDate, out DateTime toDate)
        {
            int year;
            year = DateTime.Today.Year;

            switch(offset)
            {
                case PeriodOffset.Next :
                    // Only the year shifts here. Next and Last move it by exactly one and This
                    // leaves it unchanged.
                    year+=1;
                    break ;
                case PeriodOffset.Last :
                    year-=1;
                    break ;
            }            

            fromDate = new DateTime(year, 1, 1);
            // December always has 31 days, so this is Dec 31 at 23:59:59 plus 59 ms.
            toDate = new DateTime(year, 12, DateTime.DaysInMonth(year , 12)).
                     AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(59);
        }

        /// <summary>
        /// Gets the DateTime values for a quarter based on the current DateTime value.
        /// </summary>
        /// <param name="offset">Based on the current DateTime value, if "next quarter" or "last quarter" is needed.</param>
        /// <param name="fromDate">The start date of the quarter.</param>
        /// <param name="toDate">The end date of the quarter.</param>
        private void GetQuarterSpan(PeriodOffset offset , out DateTime fromDate, out DateTime toDate)
        {
            double quarter;
            int year, toMonth, fromMonth;
            // This maps the month to a quarter from 1 to 4. For example, May gives Ceiling(5/3.0)
            // = 2.
            quarter = Math.Ceiling(DateTime.Today.Month/3.0);
            year = DateTime.Today.Year;

            switch(offset)
            {
                case PeriodOffset.Next :                    
                    // Stepping past quarter 4 or before quarter 1 wraps the quarter and carries
                    // into the year.
                    if(quarter == 4)
                    {
                        quarter = 1;
                        year+=1;
                    }
                    else
                    {
                        quarter+=1;
                    }
                    break;
                case PeriodOffset.Last :                    
                    if(quarter == 1)
                    {
                        quarter = 4;
                        year-=1;
                    }
                    else
                    {
                        quarter-=1;
                    }                        
                    break;
            }            
            // The last month of the quarter is quarter*3, so quarter 2 spans months 4 to 6.
            toMonth = ((int)quarter) * 3;
            fromMonth = toMonth - 2;
 
            fromDate = new DateTime(year, fromMonth, 1);
            toDate = new DateTime(year, toMonth, DateTime.DaysInMonth(year,toMonth)).AddHours(23).AddMinutes(59).
                     AddSeconds(59).AddMilliseconds(59);
        }

        /// <summary>
        /// Gets the DateTime values for a month based on the current DateTime value.
        /// </summary>
        /// <param name="offset">Based on the current DateTime value, if "next month" or "last month" is needed.</param>
        /// <param name="fromDate">The start date of the month.</param>
        /// <param name="toDate">The end date of the month.</param>
        private void GetMonthSpan(PeriodOffset offset, out DateTime fromDate, out DateTime toDate)
        {
            // get the current month and year
            int month, year, daysInMonth;
            month = DateTime.Today.Month;
            year = DateTime.Today.Year;

            switch(offset)
            {
                case PeriodOffset.Next :                    
                    // Stepping past December or before January wraps the month and carries into
                    // the year.
                    if(month == 12)
                    {
                        month = 1;
                        year+=1;
                    }
                    else
                    {
                        month+=1;
                    }
                    break ;
                case PeriodOffset.Last :                    
                    if(month == 1)
                    {
                        month = 12;
                        year-=1;
                    }
                    else
                    {
                        month-=1;
                    }                        
                    break ;
            }

            // This is computed after the year and month change, so February reflects the target
            // year's leap status.
            daysInMonth = DateTime.DaysInMonth(year , month);

            fromDate = new DateTime(year, month, 1);
            toDate = new DateTime(year, month, daysInMonth).AddHours(23).AddMinutes(59).
                     AddSeconds(59).AddMilliseconds(59);
        }

        /// <summary>
        /// Gets the DateTime values for a week based on the current DateTime value.
        /// </summary>
        /// <param name="offset">Based on the current DateTime value, if "next week" or "last week" is needed.</param>
        /// <param name="fromDate">The start date of the week.</param>
        /// <param name="toDate">The end date of the week.</param>
        private void GetWeekSpan(PeriodOffset offset, out DateTime fromDate, out DateTime toDate)
        {            
            int dayOfWeek, daysToOffset;            

            // get the current DayOfWeek value ( Sunday = 0, Monday = 1, etc.)
            dayOfWeek = -(int)DateTime.Today.DayOfWeek;

            // if we're getting next week or last week. adjust accordingly
            switch (offset)
            {
                case PeriodOffset.Next :
                    daysToOffset = 7;
                    break;
                case PeriodOffset.Last :
                    daysToOffset = -7;
                    break;
                default :
                    daysToOffset = 0;
                    break;
            }

            // Weeks start on Sunday. For example, on Wednesday dayOfWeek is -3, so This gives the
            // previous Sunday and Next gives the Sunday after it.
            fromDate = DateTime.Today.AddDays(dayOfWeek + daysToOffset);
            // The week ends on Saturday at 23:59:59 plus 59 ms, six days after the start date.
            toDate = fromDate.AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(59);
        }

        /// <summary>
        /// Returns the number of properties supported by this type of filter node
        /// </summary>
        protected override int PropCount
        {
            get { return (int)RuleDateNodeProps.Count; }
        }
    }
}
