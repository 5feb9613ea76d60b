/*
 * Builds hover-label text for a chart from rows of a DataTable, picked by the DATA_ROW (and
 * DATA_COLUMN) entries in the context the chart control passes. Each instance reuses one
 * StringBuilder, which every call clears before filling it.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using Infragistics.UltraChart.Resources;

namespace Calrinix
{
	public class ChartDaysEmployeesLabel : IRenderLabel
	{
		private DataTable dataTable;
		private StringBuilder returnLabel;

		public ChartDaysEmployeesLabel(DataTable data)
		{
			dataTable = data;
			returnLabel = new StringBuilder();
		}

		public string ToString(Hashtable context)
		{
			returnLabel.Length = 0;
			DataRow dr;

			int dataRow = (int)context["DATA_ROW"];

			if (dataRow < dataTable.Rows.Count)
			{
				dr = dataTable.Rows[dataRow];

				// Columns 0, 1 and 3 give the name, day count and employee count. The "s" is
				// dropped only when the text is exactly "1", so "1.0" still becomes plural.
				returnLabel.Append(string.Format("{0}: {1} Day{2} ({3} Employee{4})",
					dr[0].ToString(),
					dr[1].ToString(),
					(dr[1].ToString().CompareTo("1") == 0) ? string.Empty : "s",
					dr[3].ToString(),
					(dr[3].ToString().CompareTo("1") == 0) ? string.Empty : "s"));
			}

			return returnLabel.ToString();
		}
	}

	public class ChartPercentDaysLabel : IRenderLabel
	{
		private DataTable dataTable;
		private StringBuilder returnLabel;
		private bool monthDrillDown;

		public ChartPercentDaysLabel(DataTable data, bool drillDown)
		{
			dataTable = data;
			monthDrillDown = drillDown;
			returnLabel = new StringBuilder();
		}

		public string ToString(Hashtable context)
		{
			returnLabel.Length = 0;
			DataRow dr;

			int dataRow = (int)context["DATA_ROW"];
			int dataColumn = (int)context["DATA_COLUMN"];

			int clmnSlack;

			if (monthDrillDown)
			{
				// In drill-down mode the paired slack column lies half the other columns further
				// on; with 25 columns, (25-1)/2 = 12, so column 3 pairs with 15.
				clmnSlack = dataColumn + (dataTable.Columns.Count - 1) / 2;
			}
			else
			{
				clmnSlack = dataColumn + 12;
			}

			double uPct = 0;
			double slack = 0;

			if (dataRow < dataTable.Rows.Count &&
				dataColumn < dataTable.Columns.Count)
			{
				// This keeps the paired column from being read when it falls past the table's end.
				bool pieColumns = (clmnSlack < dataTable.Columns.Count);
				dr = dataTable.Rows[dataRow];

				if (dr[dataColumn] != DBNull.Value)
				{
					uPct = (double)dr[dataColumn];

					// For pie charts, the total # days available is populated at a later column
					// If this total is present, populate the slack variable so that it can be
					// displayed on the chart.
					if (pieColumns && dr[clmnSlack] != DBNull.Value)
					{
						slack = (double)dr[clmnSlack];
					}
				}
			}

			// An out-of-range row or column, or a null cell, leaves both values at 0, which gives
			// "0.00% (0.00 Days)".
			string slackDaysText = string.Format(" ({0} Day{1})",
				slack.ToString("0.00"),
				(slack == 1) ? string.Empty : "s"
				);

			returnLabel.Append(String.Format("{0}%{1}",
				uPct.ToString("0.00"),
				slackDaysText));

			return returnLabel.ToString();
		}
	}
}
