/*
 * Holds one mapping between a Calrinix employee id and a Sage payroll employee id, together with
 * the TransferOptions value for that employee, on top of BaseData.
 */
using Calrinix.SageLink.Payroll;

namespace Calrinix.Data
{
    /// <summary>
    /// Data object for SageEmployeeMapping table.
    /// </summary>
    public class SageEmployeeMappingData : BaseData
    {
        protected long calrinixID;
        protected long sagePayrollID;
        protected TransferOptions transferOption;

        public SageEmployeeMappingData()
            : base()
        {

        }

        public long getCalrinixId()
        {
            return (this.calrinixID);
        }

        public void setCalrinixId(long l)
        {
            this.calrinixID = l;
        }

        public long getSagePayrollId()
        {
            return (this.sagePayrollID);
        }

        public void setSagePayrollId(long l)
        {
            this.sagePayrollID = l;
        }

        public TransferOptions getTransferOption()
        {
            return (this.transferOption);
        }

        public void setTransferOption(TransferOptions t)
        {
            this.transferOption = t;
        }

        /// <summary>
        /// Prints all three fields in a fixed labelled layout, with the option shown through its
        /// own ToString, for display or tracing.
        /// </summary>
        public override string ToString()
        {
            return ("CalrinixId: " + this.calrinixID + "   SageId: " + this.sagePayrollID + "  TransferOption: " + this.transferOption);
        }
    }
}
