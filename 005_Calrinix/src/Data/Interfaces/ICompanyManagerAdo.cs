/*
 * Company store contract: get by id, list all, save by ref, update, delete, and a uniqueness check
 * that takes both a name and an id.
 */
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface ICompanyManagerAdo
    {
        void setConnection(IDbConnection connection);

        CompanyData getCompany(long id);
        
        ArrayList getCompanyList();

        bool isCompanyUnique(string name, long id);

        bool save(ref CompanyData data);

        bool update(CompanyData data);

        bool delete(long id);
    }
}
