using Calrinix.Data ;
using DeployLX.Licensing.v3;

namespace Calrinix
{
    #region ICalrinixForm interface
    /// <summary>
    /// Gives a form both database access and the licence object through one contract.
    /// </summary>
    public interface ICalrinixForm
    {
        /// <summary>CompanyManagerData instance. With this, it is able to talk to the database</summary>
        CompanyManagerData CompanyManager { get; }

        /// <summary>License Component</summary>
        SecureLicense DeployLXLicence{get;}
    }
    #endregion
}
