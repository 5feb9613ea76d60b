/*
 * Routes employee bank detail calls to an IEmployeeBankManagerAdo supplied through
 * setEmployeeBankManagerAdo. Until one is set, reads return null and writes return false. save and
 * update run validateData before the ado call, so a bad sort code or a null record stops the write
 * with an ArgumentException. delete goes straight to the ado.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;

namespace Calrinix.Data
{
    /**************************************************************************
     * 
     * Class: EmployeeBankManagerData
     * Description: This class controls bank detail changes for the employee.
     * It validates changes before passing them on.
     * 
     * Initial:  6 November 2006 : First Written
     *
     ***************************************************************************/
    public class EmployeeBankManagerData
    {
        /// <summary>
        /// This stays null until the setter is called, and every public method checks it before
        /// use.
        /// </summary>
        private IEmployeeBankManagerAdo         mAdo;

        public EmployeeBankManagerData()
        {
        }

        public void setEmployeeBankManagerAdo(IEmployeeBankManagerAdo m)
        {
            mAdo = m;
        }
        public IEmployeeBankManagerAdo getEmployeeBankManagerAdo()
        {
            return mAdo;
        }
        public EmployeeBankData getBankDetails(long id)
        {
            if (getEmployeeBankManagerAdo() != null)
                return getEmployeeBankManagerAdo().getBankDetails(id);
            return null;
        }
        /// <summary>
        /// The ado's list is converted to a typed List&lt;EmployeeBankData&gt; through
        /// Generics.ConvertToList.
        /// </summary>
        public List<EmployeeBankData> getBankDetailsList()
        {
            if (getEmployeeBankManagerAdo() != null)
                return Generics.ConvertToList<EmployeeBankData>(getEmployeeBankManagerAdo().getBankDetailsList());
            return null;
        }
        public ArrayList getEmployeeBankDetailsList(long calrinixID)
        {
            if (getEmployeeBankManagerAdo() != null)
                return getEmployeeBankManagerAdo().getEmployeeBankDetailsList(calrinixID);
            return null;
        }
        /// <summary>
        /// validateData runs first, so the ado's save is reached only with valid data. Exceptions
        /// from either step reach the caller through the rethrow.
        /// </summary>
        public bool save(ref EmployeeBankData data)
        {
            bool OK = false;
            if (getEmployeeBankManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    OK = getEmployeeBankManagerAdo().save(ref data);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return OK;
        }
        public bool update(EmployeeBankData data)
        {
            bool OK = false;
            if (getEmployeeBankManagerAdo() != null)
            {
                try
                {
                    validateData(data);
                    OK = getEmployeeBankManagerAdo().update(data);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return OK;
        }
        /// <summary>
        /// No validation is done here; only the ado decides whether the delete succeeds.
        /// </summary>
        public bool delete(long id)
        {
            bool OK = false;
            if (getEmployeeBankManagerAdo() != null)
            {
                try
                {
                    OK = getEmployeeBankManagerAdo().delete(id);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return OK;
        }

        /// <summary>
        /// Returns true or throws. For example, "12-34-56" passes, "123456" fails the length test,
        /// and "12-3a-56" fails the digit test. An empty sort code is skipped entirely.
        /// </summary>
        private bool validateData(EmployeeBankData data)
        {
            if (data != null)
            {
                if (data.getSortCode().Length > 0)
                {
                    string tmp = data.getSortCode();
                    bool valid = (tmp.Length == 8);
                    if (valid)
                    {
                        // The dashes must be at positions 2 and 5, and each of the other six
                        // characters must be numeric.
                        if ((tmp[2] != '-')
                            || (tmp[5] != '-')
                            || !Char.IsNumber(tmp[0])
                            || !Char.IsNumber(tmp[1])
                            || !Char.IsNumber(tmp[3])
                            || !Char.IsNumber(tmp[4])
                            || !Char.IsNumber(tmp[6])
                            || !Char.IsNumber(tmp[7])
                            )
                            valid = false;
                    }
                    if (!valid)
                        throw new ArgumentException("Invalid Sort Code format (##-##-##).", "Sort Code");
                }
            }
            else
                throw new ArgumentException("The object cannot be null.");
            return true;
        }
    }
}
