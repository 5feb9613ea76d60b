/*
 * Builds training-profile summaries and need lists for one employee from clsTrainingProfilesDB.
 * GetTrainingProfiles copies each profile row into a new table and adds need counts and a
 * completion percentage. It gets the counts from the standard or non-standard query, as the row's
 * StandardProfile flag directs. The two status methods return the data layer's need rows, with any
 * blank Status set to "Outstanding".
 */
using System;
using System.Data;

using BusinessRules.Common;
using DataAccess.Employee;

namespace BusinessRules.Employee
{
    public class clsTrainingProfiles : clsBusinessBase
    {
        public static DataTable GetTrainingProfiles(long empId)
        {
            clsTrainingProfilesDB item = new clsTrainingProfilesDB();
            DataTable desc = item.GetTrainingProfiles(empId);
            // Clone copies the columns but no rows. The three added columns are given no type, so
            // they hold strings, which is why the counts are stored with ToString.
            DataTable dt = desc.Clone();
            dt.Columns.Add("NumOfNeeds");
            dt.Columns.Add("CompletedNeeds");
            dt.Columns.Add("PercentCompleted");

            foreach (DataRow dr in desc.Rows)
            {
                string profileName = dr["TNAProfile"].ToString();
                // ItemArray covers only the source columns, so the three added columns start
                // empty. The row is added now and fetched back below as the last row.
                dt.Rows.Add(dr.ItemArray);
                Boolean standard = false;
                // A DBNull or false StandardProfile counts as non-standard.
                if (dr["StandardProfile"] != DBNull.Value)
                {
                    if (Convert.ToBoolean(dr["StandardProfile"])) standard = true;
                }

                DataTable dtCalculated = null;

                if (standard == true)
                {
                    dtCalculated = item.GetCalculatedValuesForStandardProfile(empId, profileName);
                }
                else
                {
                    dtCalculated = item.GetCalculatedValuesForNonStandardProfile(empId, profileName);
                }

                int numOfNeeds = 0;
                int compNeeds = 0;

                // The first result row is read by position: column 0 is the need count and column
                // 1 the completed count. An empty result or a DBNull leaves that count at 0.
                if (dtCalculated.Rows.Count > 0)
                {
                    if (dtCalculated.Rows[0][0] != DBNull.Value)
                    {
                        numOfNeeds = Convert.ToInt32(dtCalculated.Rows[0][0]);
                    }

                    if (dtCalculated.Rows[0][1] != DBNull.Value)
                    {
                        compNeeds = Convert.ToInt32(dtCalculated.Rows[0][1]);
                    }
                }

                DataRow newDR = dt.Rows[dt.Rows.Count - 1];
                newDR["NumOfNeeds"] = numOfNeeds.ToString();
                newDR["CompletedNeeds"] = compNeeds.ToString();
                // With no needs, PercentCompleted stays empty rather than dividing by zero. For
                // example, 3 of 8 completed gives 300 / 8.0 = 37.5, shown with N2 as 37.50.
                if (numOfNeeds != 0)
                {
                    double d = ((compNeeds) * 100 / (double)(numOfNeeds));
                    newDR["PercentCompleted"] = d.ToString("N2");
                }

            }
            return dt;
        }

        public static DataTable GetStandardProfileNeedsStatus(long empId, string profileName)
        {
            clsTrainingProfilesDB item = new clsTrainingProfilesDB();
            DataTable dtNeedsOne = item.GetStandardProfileNeedsStatus(empId, profileName);

            foreach (DataRow dr in dtNeedsOne.Rows)
            {
                // Null, empty or whitespace-only statuses become "Outstanding"; all others are
                // kept.
                if (dr["Status"] == DBNull.Value || dr["Status"].ToString().Trim() == "")
                {
                    dr["Status"] = "Outstanding";
                }
            }

            return dtNeedsOne;
        }


        public static DataTable GetNonStandardProfileNeedsStatus(long empId, string profileName)
        {
            clsTrainingProfilesDB item = new clsTrainingProfilesDB();
            DataTable dtNeedsOne = item.GetNonStandardProfileNeedsStatus(empId, profileName);

            foreach (DataRow dr in dtNeedsOne.Rows)
            {
                if (dr["Status"] == DBNull.Value || dr["Status"].ToString().Trim() == "")
                {
                    dr["Status"] = "Outstanding";
                }
            }
            return dtNeedsOne;
        }
    }
}
