/*
 * Holds an entitlement record, made of a month and a day together with a pro-rata amount and a
 * normal entitlement amount, on top of the fields in BaseData.
 */
using Calrinix.Xml;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EntitlementsData.
	/// </summary>
	public class EntitlementsData : BaseData
	{
        protected int month;
        protected int day;
        protected double proRataEntitlement;
        protected double normalEntitlement;

        public EntitlementsData() : base()
        {
        }

        /// <summary>
        /// Copies the base fields and then all four fields into the target, and a null target is
        /// ignored so that nothing is copied.
        /// </summary>
        public void CopyTo(EntitlementsData data)
        {
            if (data != null)
            {
                base.CopyTo(data);
                data.setMonth(getMonth());
                data.setDay(getDay());
                data.setProRataEntitlement(getProRataEntitlement());
								data.setNormalEntitlement(getNormalEntitlement());
            }
        }
        public int getMonth()
        {
            return month;
        }

        /// <summary>
        /// There is no range check and any int is stored, so keeping month and day valid rests with
        /// callers.
        /// </summary>
        public void setMonth(int n)
        {
            month = n;
        }

        public int getDay()
        {
            return day;
        }

        public void setDay(int n)
        {
            day = n;
        }

        public double getProRataEntitlement()
        {
            return proRataEntitlement;
        }

        public void setProRataEntitlement(double d)
        {
            proRataEntitlement = d;
        }

				public double getNormalEntitlement()
				{
					return normalEntitlement;
				}

				public void setNormalEntitlement( double d )
				{
					normalEntitlement = d;
				}
	}
}
