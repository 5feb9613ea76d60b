/*
 * Business-layer front for Sage employee mappings that forwards each call to an
 * ISageEmployeeMappingManagerAdo supplied through setMappingManagerAdo. Until that object is set,
 * reads return null and writes return false without doing anything. save and update first validate
 * the data, which can throw ArgumentException, and only then pass it to the ado object. save
 * passes data on by ref, and the ADO save in SageEmployeeMappingManagerAdoOdbc sets the new ID on
 * it.
 */
namespace Calrinix.Data
{
	using System;
    using System.Collections;
    using System.Collections.Generic;

	using Calrinix.Data.Interfaces;
	using Calrinix.SageLink.Payroll;

    public class SageEmployeeMappingManagerData
    {
        /// <summary>
        /// Stays null until setMappingManagerAdo is called, and every data method checks it first.
        /// </summary>
        ISageEmployeeMappingManagerAdo mAdo;

        public SageEmployeeMappingManagerData()
        {}

        public void setMappingManagerAdo(ISageEmployeeMappingManagerAdo m)
        {
            this.mAdo = m;
        }

        public ISageEmployeeMappingManagerAdo getMappingManagerAdo()
        {
            return this.mAdo;
        }

        public SageEmployeeMappingData getMapping(long mappingID)
        {            
            if (this.getMappingManagerAdo() != null)
            {
                return this.getMappingManagerAdo().getMapping(mappingID);
            }
            return null;
        }
		
        public SageEmployeeMappingData getMappingForEmployee(long employeeID)
        {
            if(this.getMappingManagerAdo() != null)
            {
                return this.getMappingManagerAdo().getMappingForEmployee(employeeID);
            }
            return null;
        }

        public List<SageEmployeeMappingData> getMappingList()
        {
            if (this.getMappingManagerAdo() != null)
            {
                // The ado layer returns an untyped ArrayList, which is converted to a typed list
                // here.
                return Calrinix.Utils.Generics.ConvertToList<SageEmployeeMappingData>(this.getMappingManagerAdo().getMappingList());
            }
            return null;
        }

        public bool exportToXml(string file)
        {
            throw new NotImplementedException();
        }

        public ArrayList readFromXml(string file)
        {
            throw new NotImplementedException();
        }

        public bool save(ref SageEmployeeMappingData data)
        {
            bool result = false;

            if (this.getMappingManagerAdo() != null)
            {
                // Validation runs before any write, so a failing check throws and no save is
                // attempted.
                this.validateData(data);
                result = this.getMappingManagerAdo().save(ref data);
            }

            return result;
        }

        public bool update(SageEmployeeMappingData data)
        {
            bool result = false;

            if (this.getMappingManagerAdo() != null)
            {
                this.validateData(data);
                result = this.getMappingManagerAdo().update(data);
            }

            return result;
        }

        public bool delete(long id)
        {
            bool result = false;

            if (this.getMappingManagerAdo() != null)
            {
                try
                {
                    result = this.getMappingManagerAdo().delete(id);
                }
                catch (Exception ex)
                {                    
                    throw ex;
                }
            }

            return result;
        }

        /// <summary>
        /// Check that the data is valid
        /// </summary>
        /// <param name="data">Data for a mapping</param>
        /// <returns>Whether or not the data is valid</returns>
        private bool validateData(SageEmployeeMappingData data)
        {
            // The method either returns true or throws, so callers ignore its return value and
            // rely on the exception.
            bool result = true;

            if (data != null)
            {
                // A CalrinixId of 0 is rejected.
                if (data.getCalrinixId() == 0)
                {
                    throw new ArgumentException("The value cannot be zero.", "CalrinixID");
                }

                // Passes the mapping's own ID so the uniqueness query leaves that row out, which
                // stops an update from clashing with itself. For example, mapping 5 with employee
                // 12 and payroll 30 fails only if another row also has 12 and 30. isMappingUnique
                // also returns false when its query errors, so that case is rejected too.
                if (!this.getMappingManagerAdo().isMappingUnique(data.getCalrinixId(), data.getSagePayrollId(), data.getID()))
                {
                    throw new ArgumentException("The mapping must be unique.");
                }
            }
            else
            {
                // Null data is rejected here, so save and update never pass null to the ado layer.
                throw new ArgumentException("The object cannot be null.");
            }

            return result;
        }
    }
}
