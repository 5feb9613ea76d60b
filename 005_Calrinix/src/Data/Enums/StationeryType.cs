/*
 * Stationery kinds as long values 0 to 3, each tagged with a display Description and a
 * DocumentFilter string. DocumentAttribute holds a single string for attribute classes that derive
 * from it.
 */
using System;
using System.ComponentModel;

namespace Calrinix.Data.Enums
{
    public enum StationeryType : long {
        [Description("Company Information")]
        [DocumentFilter("All")]
        CompanyInformation = (long)0,

        [Description("Contract")]
        [DocumentFilter("New Starter")]
        Contract = (long)1,

        [Description("Disciplinary")]
        [DocumentFilter("Disciplinary")]
        Disciplinary = (long)2,

        [Description("Grievance")]
        [DocumentFilter("Grievance")]
        Grievance = (long)3,

        // Names the callers use for the members above.
        [Description("Company Information")]
        [DocumentFilter("All")]
        Employee = CompanyInformation,
        /// <summary>
        /// Each alias repeats the attributes of the member it equals, so a lookup by either name
        /// finds the same text.
        /// </summary>
        [Description("Contract")]
        [DocumentFilter("New Starter")]
        Borrower = Contract,
        [Description("Disciplinary")]
        [DocumentFilter("Disciplinary")]
        Collateral = Disciplinary,
        [Description("Grievance")]
        [DocumentFilter("Grievance")]
        Consolidated = Grievance
    };//eenum

    internal class DocumentAttribute : Attribute
    {
        private string m_value;

        /// <summary>
        /// Protected, so only a subclass can create one, and the value is fixed at construction.
        /// </summary>
        protected DocumentAttribute(String value)
        {
            m_value = value;
        }

        /// <summary>
        /// Read-only, with no setter.
        /// </summary>
        public string Value
        {
            get
            {
                return m_value;
            }
        }
    }//DocumentAttribute

}//namespace
