using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Word = Microsoft.Office.Interop.Word;
using Calrinix.Utils;
using Calrinix.Data;
using Calrinix.Ado;
using Calrinix.Data.EHS;

namespace Calrinix.Document
{
    /// <summary>
    /// A subclass of <see cref="BaseDocument"/> that contains methods to
    /// create EHS documents.
    /// </summary>
    public class EHSDocument : BaseDocument
    {
        #region Class variables

        private AdoConnectionManager adoManager;
        private EHSRiskAssessmentData riskData;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public EHSDocument()
        {
        }

        #endregion

        #region Class methods

        /// <summary>
        /// Sets up the document managers.
        /// </summary>
        /// <param name="ado">An instance of <seealso cref="AdoConnectionManager"/>.</param>
        public override void setManagers(AdoConnectionManager ado)
        {
            adoManager = ado;
            base.setManagers(ado);
        }

        /// <summary>
        /// Sets the <see cref="EHSRiskAssessmentData"/>.
        /// </summary>
        /// <param name="data">The <see cref="EHSRiskAssessmentData"/>.</param>
        public void setRiskData(EHSRiskAssessmentData data)
        {
            riskData = data;
        }

        /// <summary>
        /// Gets the document location.
        /// </summary>
        /// <returns>The document location if found; an empty string otherwise.</returns>
        public string getDocumentLocation()
        {
            string location = string.Empty;

            if (adoManager != null)
            {
                DocumentSettingsManagerData dsManager = new DocumentSettingsManagerData();
                dsManager.setDocumentSettingsManagerAdo(adoManager.getDocumentSettingsManagerAdo());
                // Settings are read from the record with ID 0; a missing record or an unset
                // manager gives an empty location.
                DocumentSettingsData dsData = dsManager.getDocumentSettings(0);
                if (dsData != null)
                {
                    location = dsData.getRiskAssessmentsLocation();
                }
            }
            return location;
        }

        /// <summary>
        /// Gets the full path and file name all documents in the location specified by the <see cref="DocumentSettingsData"/>.
        /// </summary>
        /// <returns>An array containing the full path and filenames all Word documents found in the specified
        /// directory.</returns>
        public string[] getEHSDocuments()
        {
            // Starts as an empty array so callers never receive null.
            string[] files = new string[0];
            try
            {
                string location = getDocumentLocation();
                // Only the top folder is searched; an empty or missing location throws, is traced,
                // and leaves an empty array.
                files = Directory.GetFiles(location, "*.doc", SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            return files;
        }

        /// <summary>
        /// Creates a file from any EHS data selected and saves a Word Document.
        /// </summary>
        /// <param name="filename">File path to save the EHS Document</param>
        /// <param name="viewDocument">Whether to view the created document or not.</param>
        /// <returns>True if the document was generated and saved; false otherwise.
        /// The reason for a false response will be displayed in a MessageBox.</returns>
        public bool createEHSDocument(string filename, bool viewDocument)
        {
            Trace.WriteLine("EHSDocument.createEHSDocument() called");
            try
            {
                Trace.WriteLine("Calling EHSDocument.createDocument()");
                // The trailing true is an extra option used only by EHS documents; no stationery
                // copy is made, so filename is opened directly.
                createDocument(filename, true, viewDocument, string.Empty, string.Empty, true);
            }
            catch (COMException ex)
            {
                Trace.WriteLine("COMException caught in EHSDocument.createEHSDocument(): " + ex.Message);
                // Word not being installed surfaces as a COM class-factory error, so its message
                // text is checked to give a clearer hint.
                if (ex.Message.IndexOf("factory", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    MessageBox.Show("There was an error creating a document. Do you have Microsoft Office installed?\n\n" + 
                        ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception caught in EHSDocument.createEHSDocument(): " + e.Message);
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion

        #region Overridden base methods

        /// <summary>
        /// Merges risk assessment and company data into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        protected override void mergeData(Word.Application oWord)
        {
            try
            {
                // Risk fields are only filled when risk data has been set; otherwise the risk
                // placeholders are left in the document.
                mergeRiskDetails(oWord);
                mergeCompanyDetails(oWord);
            }
            catch (COMException c)
            {
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Merges the specified risk details into the document.
        /// </summary>
        /// <param name="oWord">The Word document <see cref="Microsoft.Office.Interop.Word.Application"/>.</param>
        private void mergeRiskDetails(Word.Application oWord)
        {
            try
            {
                if (riskData != null)
                {
                    wordReplace(oWord, "[[RISK SUBJECT]]", riskData.getSubject());
                    OptionData optionData = optionManager.getOption(riskData.getLocationID());
                    wordReplace(oWord, "[[RISK LOCATION]]", optionData == null ? string.Empty : optionData.getName());
                    wordReplace(oWord, "[[RISK DATE ASSESSED]]", riskData.getDateAssessed() == DateTime.MinValue ? string.Empty : riskData.getDateAssessed().ToShortDateString());
                    // In Word's Find and Replace, ^0 followed by digits inserts the character with
                    // that code; shown in Wingdings it gives the tick mark.
                    const string tickOrCross = "^0252";
                    const string fontWingdings = "Wingdings";
                    // Unticked categories replace the placeholder with nothing, leaving an empty
                    // box in the form.
                    symbolReplace(oWord, "[[RISK EMPLOYEES]]", riskData.getEmployees() == true ? tickOrCross : string.Empty, fontWingdings);
                    symbolReplace(oWord, "[[RISK YOUNG PERSONS]]", riskData.getYoungPersons() == true ? tickOrCross : string.Empty, fontWingdings);
                    symbolReplace(oWord, "[[RISK CONTRACTORS VISITORS]]", riskData.getContractorsVisitors() == true ? tickOrCross : string.Empty, fontWingdings);
                    symbolReplace(oWord, "[[RISK GENERAL PUBLIC]]", riskData.getGeneralPublic() == true ? tickOrCross : string.Empty, fontWingdings);
                    symbolReplace(oWord, "[[RISK PREGNANT WORKERS]]", riskData.getPregnantWorkers() == true ? tickOrCross : string.Empty, fontWingdings);
                    // Others is free text, so any non-empty value counts as ticked.
                    symbolReplace(oWord, "[[RISK OTHERS]]", riskData.getOthers().Length > 0 ? tickOrCross : string.Empty, fontWingdings);
                }
            }
            catch (COMException c)
            {
                throw c;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
