/*
 * Holds one benefit record of an employee on top of the shared fields of BaseExtendedData: which
 * benefit, its value, and a follow-up flag, date and notes. Equals and GetHashCode both build on
 * the base class's versions, and CopyTo copies the base and own fields into another instance.
 */
using System;

namespace Calrinix.Data
{
    /// <summary>
    /// Summary description for EmployeeBenefitData.
    /// </summary>
    public class EmployeeBenefitData : BaseExtendedData
    {
        protected long benefitID;
        protected double benefitValue;
        protected bool followUp;
        /// <summary>
        /// DateTime.MinValue marks an unset follow-up date, and the notes start empty rather than
        /// null.
        /// </summary>
        protected DateTime followUpDate = DateTime.MinValue;
        protected string followUpNotes = string.Empty;

        public EmployeeBenefitData()
        {

        }

        /// <summary>
        /// Equal only when base.Equals holds and obj is an EmployeeBenefitData with the same five
        /// benefit fields. Notes compare by string value and the value by exact double equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;

            if (base.Equals(obj))
            {
                EmployeeBenefitData data = obj as EmployeeBenefitData;
                if(data != null)
                {
                    result = ((getBenefitID() == data.getBenefitID()) &&
                        (getBenefitValue() == data.getBenefitValue()) &&
                        (getFollowUp() == data.getFollowUp()) &&
                        (getFollowUpDate() == data.getFollowUpDate()) &&
                        (getFollowUpNotes() == data.getFollowUpNotes()));
                }
            }
            return (result);

        }

        public override int GetHashCode()
        {
            // Both halves of the 64-bit benefitID are folded in. Convert.ToInt32 rounds
            // benefitValue half to even (2.5 gives 2) and throws OverflowException beyond the int
            // range. Notes add only their length, so equal objects still get equal hashes.
            return (base.GetHashCode() ^ (int) benefitID ^ (int) (benefitID >> 32) ^ Convert.ToInt32(benefitValue)
                        ^ Convert.ToInt32(followUp) ^ followUpDate.GetHashCode() ^ (followUpNotes == null ? 0 : followUpNotes.Length));
        }

        /// <summary>
        /// A null target is ignored. Otherwise base.CopyTo sets the target's base fields before the
        /// benefit fields are copied.
        /// </summary>
        public void CopyTo(EmployeeBenefitData data)
        {
            if (data != null)
            {
                base.CopyTo(data);
                data.setBenefitID(getBenefitID());
                data.setBenefitValue(getBenefitValue());
                data.setFollowUp(getFollowUp());
                data.setFollowUpDate(getFollowUpDate());
                data.setFollowUpNotes(getFollowUpNotes());
            }
        }

        public long getBenefitID()
        {
            return (benefitID);
        }

        public void setBenefitID(long id)
        {
            benefitID = id;
        }

        public double getBenefitValue()
        {
            return (benefitValue);
        }

        public void setBenefitValue(double d)
        {
            benefitValue = d;
        }

        public bool getFollowUp()
        {
            return (followUp);
        }

        public void setFollowUp(bool b)
        {
            followUp = b;
        }

        public DateTime getFollowUpDate()
        {
            return (followUpDate);
        }

        public void setFollowUpDate(DateTime date)
        {
            followUpDate = date;
        }

        public string getFollowUpNotes()
        {
            return (followUpNotes);
        }

        public void setFollowUpNotes(string txt)
        {
            followUpNotes = txt;
        }
    }
}
