/*
 * Fills placeholder text in Word documents through COM automation, then saves, prints or shows
 * them, and also opens any file in its default viewer. createDocument opens a file with
 * openWordDocument, runs the overridable mergeData hook, then saves and/or quits Word depending on
 * the flags. Replacements go through wordReplace, which runs findReplace over the main text and
 * the primary and first-page headers and footers of each section. Company details are read from
 * the first record of companyManager, so setManagers must be called before merging. Errors while
 * opening or printing are shown in message boxes; errors during replacement are rethrown to the
 * caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;

using System.Diagnostics;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Utils;

using Word = Microsoft.Office.Interop.Word;

namespace Calrinix.Document
{
	/// <summary>
	/// Base class for documents: subclasses override mergeData and call the protected replace
	/// helpers to fill in their own placeholders.
	/// </summary>
	public class BaseDocument
	{
		/// <summary>
		/// Both managers are created empty here and only get their ADO objects in setManagers, so
		/// any data read before that call runs on unwired managers.
		/// </summary>
		protected CompanyManagerData companyManager = new CompanyManagerData();
		protected OptionManagerData optionManager = new OptionManagerData();

		public BaseDocument()
		{}

		/// <summary>
		/// A null connection manager is ignored, which leaves both managers without ADO objects.
		/// </summary>
		public virtual void setManagers(AdoConnectionManager ado)
		{
			if (ado != null)
			{
				companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
				optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			}
		}
		
		/// <summary>
		/// Replace a symbol (e.g. ®) with another font.
		/// </summary>
		/// <param name="oWord"></param>
		/// <param name="findText"></param>
		/// <param name="replaceWith"></param>
		/// <param name="fontName"></param>
		/// <returns></returns>
		protected bool symbolReplace(Word.Application oWord, object findText, string replaceWith, string fontName)
		{
			// The replacement font is set only when there is replacement text, and it stays on
			// Find.Replacement across the whole wordReplace call, because findReplace clears only
			// the search formatting, not the replacement formatting.
			if (replaceWith.Length > 0) 
			{
				((Word._Font)((Word._Application)oWord).Selection.Find.Replacement.Font).Name = fontName;
			}

			bool b = true;

			try 
			{
				// The replacement formatting is cleared only after a successful replace; if
				// wordReplace throws, the font set above stays on the Replacement object.
				b = wordReplace(oWord, findText, replaceWith);
		 
				((Word._Application)oWord).Selection.Find.Replacement.ClearFormatting();

			} 
			catch (System.Runtime.InteropServices.COMException com)
			{
				b = false;
				throw com;
			}
			catch (Exception ex) 
			{
				b = false;
				throw ex;
			}
			return b;
		}
		
		/// <summary>
		/// A Word search and replace for the whole document.
		/// </summary>
		/// <param name="oWord"></param>
		/// <param name="findText"></param>
		/// <param name="replaceWith"></param>
		/// <returns></returns>
		protected bool wordReplace(
			Word.Application oWord, object findText, object replaceWith)
		{			
			try 
			{
				// If any argument is null, nothing is searched and the method still returns true.
				if (oWord != null && findText != null && replaceWith != null) 
				{
					// The selection is searched first, covering the main text; headers and footers
					// are separate ranges, so they have to be searched one by one.
					findReplace(oWord.Selection, null, findText, replaceWith);

					if (oWord.ActiveDocument != null)
					{
						foreach (Word.Section section in oWord.ActiveDocument.Sections)
						{
							findReplace(null, section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range, findText, replaceWith);
							findReplace(null, section.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range, findText, replaceWith);
							
							// First-page headers and footers are searched only when the section
							// uses a different first page; otherwise only the primary ones are
							// processed.
							if (section.PageSetup.DifferentFirstPageHeaderFooter == 1)
							{
								findReplace(null, section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range, findText, replaceWith);
								findReplace(null, section.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range, findText, replaceWith);
							}
						}
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException com)
			{
				throw com;
			}
			catch (Exception ex) 
			{
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Exactly one of selection or range is used, with selection taking priority; if both are
		/// null, nothing happens and true is returned.
		/// </summary>
		protected bool findReplace(Word.Selection selection, Word.Range range, object findText, object replaceWith)
		{
			try
			{
				Word.Find find = null;

				if (selection != null)
				{
					find = selection.Find;
				}
				else if (range != null)
				{
					find = range.Find;
				}

				if (find != null && findText != null && replaceWith != null) 
				{
					// Only the search formatting is reset here, so replacement formatting set by a
					// caller such as symbolReplace still applies.
					find.ClearFormatting();

					// FIND/REPLACE PARAMETERS
					object matchCase       = Type.Missing;
					object matchWholeWord  = Type.Missing;
					object matchWildcards  = Type.Missing;
					object matchSoundsLike = Type.Missing;
					object matchAllForms   = Type.Missing;
					object forward         = Type.Missing;
					// Wrap is set to continue and replace to one occurrence, so each Execute call
					// replaces a single match; the loop below repeats until Find reports no
					// further match.
					object wrap            = Word.WdFindWrap.wdFindContinue;
					object format          = Type.Missing;
					object replace         = Word.WdReplace.wdReplaceOne;
					object matchKashida    = Type.Missing;
					object matchDiacritics = Type.Missing;
					object matchAlefHamza  = Type.Missing;
					object matchControl    = Type.Missing;
      
					object missing = Type.Missing;

					// replace text in chunks to avoid buffer overflows
					int startAt = 0;
					// Replacement text goes into Find in pieces of at most 254 characters,
					// matching the length limit noted below. For example, a 600-character value
					// puts characters 0–253 in the first replace, and the loop appends the
					// remaining 254 and 92 characters.
					int bufferMaxLength = 254;
					string replaceWithString = replaceWith.ToString();
					// An empty replacement gives Substring(0, 0), an empty chunk, so a match is
					// simply deleted.
					string chunk = replaceWithString.Substring(startAt, Math.Min(replaceWithString.Length-startAt, bufferMaxLength));
					object replaceWith2 = chunk;

					// Max text length for 8.0 are 255 characters.
					bool oldWord = double.Parse(find.Application.Version) < 9.0;
					bool found;
					if (oldWord)
					{
						found = find.ExecuteOld(ref findText, ref matchCase, ref matchWholeWord, ref matchWildcards,
							ref matchSoundsLike, ref matchAllForms, ref forward, ref wrap, ref format,
							ref replaceWith2, ref replace);
					}
					else
					{
						found = find.Execute(ref findText, ref matchCase, ref matchWholeWord, ref matchWildcards,
							ref matchSoundsLike, ref matchAllForms, ref forward, ref wrap, ref format,
							ref replaceWith2, ref replace, ref matchKashida, ref matchDiacritics,
							ref matchAlefHamza, ref matchControl);
					}

					while (found)
					{
						// startAt resumes right after the text already placed by the replace. It
						// is the chunk length, 254 for long values, or the full length for short
						// ones, in which case the inner loop does nothing.
						startAt = ((string)replaceWith2).Length;
						while (startAt < replaceWithString.Length)
						{
							chunk = replaceWithString.Substring(startAt, Math.Min(replaceWithString.Length-startAt, bufferMaxLength));

							if (selection != null)
							{
								// The remaining chunks are added with InsertAfter on the selection
								// or range that was searched, one chunk per pass.
								selection.InsertAfter(chunk);
							}
							else if (range != null)
							{
								range.InsertAfter(chunk);
							}

							// Advancing by the full chunk size is enough because the last chunk is
							// cut to the remaining length, which ends the loop.
							startAt+=bufferMaxLength;
						}
      
						if (oldWord)
						{
							found = find.ExecuteOld(ref findText, ref matchCase, ref matchWholeWord, ref matchWildcards,
								ref matchSoundsLike, ref matchAllForms, ref forward, ref wrap, ref format,
								ref replaceWith2, ref replace);
						}
						else
						{
							// The search repeats with the same first-chunk replacement, so every
							// further match is handled the same way until none is left.
							found = find.Execute(ref findText, ref matchCase, ref matchWholeWord, ref matchWildcards,
								ref matchSoundsLike, ref matchAllForms, ref forward, ref wrap, ref format,
								ref replaceWith2, ref replace, ref matchKashida, ref matchDiacritics,
								ref matchAlefHamza, ref matchControl);
						}
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException com)
			{
				throw com;
			}
			catch (Exception ex) 
			{
				throw ex;
			}
			return true;
		}

		#region Standard document methods: Create/Print/Preview

		/// <summary>
		/// Opens a document in its default viewer (e.g. .doc in Word)
		/// </summary>
		/// <param name="filename"></param>
		public bool openDocument(string filename)
		{
			// Returns true only once the process has been started. A missing file or a launch
			// error shows a warning and returns false.
			bool result = false;

			if (File.Exists(filename)) 
			{
				try
				{
					// Setup a process to open a file with it's default viewer
					System.Diagnostics.Process proc = new System.Diagnostics.Process();
					// The document path itself is the process file name, so the file is opened
					// through the shell by its associated program rather than by a named
					// executable.
					proc.StartInfo.FileName = filename;
					proc.Start();
					result = true;
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);					
				}
			}
			else
			{
				string s = string.Format("Failed to open document:\n\n{0}\n\nPlease make sure the document exists and you have permission to access it.", filename);
				MessageBox.Show(s, Application.ProductName, 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return result;
		}

		/// <summary>
		/// Opens a word document.
		/// </summary>
		/// <param name="filename"></param>
		private Word.Application openWordDocument(string filename, bool viewDocument, bool openReadOnly)
		{
			// Returns the Word instance even if Documents.Open fails afterwards, because the
			// instance is created first. It returns null only when the file is missing or Word
			// itself cannot be created.
			Word.Application oWord = null;

			if (File.Exists(filename)) 
			{	
				Trace.WriteLine("File " + filename + " exists");

				try
				{
					oWord = new Word.Application();

					// Word stays hidden unless the document is to be viewed; only a visible
					// instance is activated.
					oWord.Visible = viewDocument;
					if (viewDocument == true)
					{
						oWord.Activate();
					}

					// Open Word off of the open document template

					Trace.WriteLine("Opening document " + filename);

					object oFilename     = filename;     //document Name
					object oTemplate     = Type.Missing;  //old document template
					object oReadOnly     = openReadOnly; //read-only flag
					object oIsVisible    = Type.Missing;  //open doc maximized or icon
					object oRevert       = Type.Missing;  //revert to the last saved version or new doc
					object oPassword     = Type.Missing;  //old Word opening password   
					object oModifyPass   = Type.Missing;  //old Word modify/edit password
					object oConvert      = Type.Missing; 
					object oShowFormat   = Type.Missing;
					object oFormat       = Type.Missing;
					object oXMLTransform = Type.Missing;
					object oWritePassTemplate = Type.Missing;
  
					// The Open overload is chosen by parsed version: Open for 10.0 and above,
					// Open2000 for 9.x, and OpenOld below that. Each passes the file name and
					// read-only flag and leaves the rest missing.
					double ver = double.Parse(oWord.Version);

					if (ver >= 10.0)
					{
						object oEncoding = Type.Missing;
						object oWordVersion    = Type.Missing;
						object missing = Type.Missing;
						oWord.Documents.Open(ref oFilename, ref oConvert,
							ref oReadOnly, ref oRevert, 
							ref oPassword, ref oTemplate, ref oFormat,
							ref oEncoding, ref oIsVisible, ref oModifyPass,
							ref oShowFormat, ref oWordVersion, ref oXMLTransform, ref missing, ref missing);
					}
					else if (ver >= 9.0)
					{
						oWord.Documents.Open2000(ref oFilename, ref oConvert, ref oReadOnly, ref oRevert, 
							ref oPassword, ref oTemplate, ref oFormat, ref oWritePassTemplate, 
							ref oIsVisible, ref oModifyPass, ref oShowFormat, ref oXMLTransform);
					}
					else 
					{
						oWord.Documents.OpenOld(ref oFilename, ref oConvert, ref oReadOnly,
							ref oRevert, ref oPassword, ref oTemplate, ref oFormat, ref oWritePassTemplate,
							ref oIsVisible, ref oModifyPass);
					}

				}
				catch (System.Runtime.InteropServices.COMException comEx)
				{
					// A COM error whose message mentions "factory" gets an extra hint that Office
					// may not be installed; other COM errors show their message as is.
					if (comEx.Message.IndexOf("factory", StringComparison.CurrentCultureIgnoreCase) > -1)
					{
						MessageBox.Show(
							"There was an error creating a document. Do you have Microsoft Office installed?\n\n" + comEx.Message, 
							Application.ProductName, 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						MessageBox.Show(comEx.Message, Application.ProductName, 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				  Trace.WriteLine("File " + filename + " does not exist");
			}

			return oWord;
		}
		
		/// <summary>
		/// Prints a word document to the specified printer.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="printerSettings"></param>
		/// <returns></returns>
		public bool printDocument(string filename, System.Drawing.Printing.PrinterSettings printerSettings)
		{
			bool result = false;

			// Both the file's existence and the printer settings are checked; if either fails, a
			// warning is shown and false is returned.
			if (File.Exists(filename) && printerSettings.IsValid) 
			{
				Word.Application wordApp = null;

				try
				{
					// Only files ending in .doc, in any letter case, are printed. Other existing
					// files return false without a message.
					if (filename.EndsWith(".doc", StringComparison.OrdinalIgnoreCase))
					{
						// The document is opened hidden and read-only, so printing cannot change
						// it.
						wordApp = openWordDocument(filename, false, true);

						if (wordApp != null)
						{   
							// Use the internal Word dialog to set options such as paper tray etc.
							Word.Dialog dialog = wordApp.Dialogs.Item(Word.WdWordDialog.wdDialogFilePrintSetup);

							// The print-setup dialog has no typed properties, so Printer and
							// DoNotSetAsSysDefault are set by late-bound reflection. Executing the
							// dialog applies the chosen printer without making it the system
							// default.
							dialog.GetType().InvokeMember(
								"Printer", BindingFlags.SetProperty, Type.DefaultBinder, dialog,  
								new Object[]{printerSettings.PrinterName});
						
							dialog.GetType().InvokeMember(
								"DoNotSetAsSysDefault", BindingFlags.SetProperty, Type.DefaultBinder, dialog,  
								new Object[]{1});
						
							dialog.Execute();
							object oBackground      = false;
							object oAppendPrinter	  = false;
							// Range, copies, print-to-file and collate come from the caller's
							// PrinterSettings; the whole document content and all pages are always
							// printed.
							object oPrintRange      = printerSettings.PrintRange;
							object oPrintFileName   = printerSettings.PrintFileName;
							object oRange           = Type.Missing;
							object oPages           = Type.Missing;
							object oItem            = Word.WdPrintOutItem.wdPrintDocumentContent;
							object oCopies          = printerSettings.Copies;
							object oPageType        = Type.Missing;
							object oPrintSequence   = Word.WdPrintOutPages.wdPrintAllPages;
							object oPrintToFile     = printerSettings.PrintToFile;
							object oCollate         = printerSettings.Collate;
							
							// Avoid error 'Cannot create a file when that file already exists'
							// if user has checked Print to file. File will be overwritten.
							object oOutputFileName  = filename;
							object oActivePrinterMacGX = Type.Missing;
							object oManualDuplex    = Type.Missing;
							object oPrintZoomColumn = Type.Missing;
							object oPrintZoomRow    = Type.Missing;
							object oPrintZoomPaperWidth  = Type.Missing;
							object oPrintZoomPaperHeight  = Type.Missing;

							double ver = double.Parse(wordApp.Version);

							// The PrintOut overload follows the same version split as opening; the
							// oldest form takes no zoom arguments.
							if (ver >= 10.0)
							{
								wordApp.PrintOut(ref oBackground, ref oAppendPrinter, ref oPrintRange, 
									ref oPrintFileName, ref oRange, ref oPages, ref oItem, ref oCopies, 
									ref oPageType, ref oPrintSequence, ref oPrintToFile, ref oCollate,
									ref oOutputFileName, ref oActivePrinterMacGX, ref oManualDuplex, ref oPrintZoomColumn, ref oPrintZoomRow,
									ref oPrintZoomPaperWidth, ref oPrintZoomPaperHeight);
							}
							else if (ver >= 9.0)
							{
								wordApp.PrintOut2000(ref oBackground, ref oAppendPrinter, ref oPrintRange, 
									ref oPrintFileName, ref oRange, ref oPages, ref oItem, ref oCopies, 
									ref oPageType, ref oPrintSequence, ref oPrintToFile, ref oCollate,
									ref oOutputFileName, ref oActivePrinterMacGX, ref oManualDuplex, ref oPrintZoomColumn, ref oPrintZoomRow,
									ref oPrintZoomPaperWidth, ref oPrintZoomPaperHeight);
							}
							else 
							{
								wordApp.PrintOutOld(ref oBackground, ref oAppendPrinter, ref oPrintRange, 
									ref oPrintFileName, ref oRange, ref oPages, ref oItem, ref oCopies, 
									ref oPageType, ref oPrintSequence, ref oPrintToFile, ref oCollate,
									ref oOutputFileName, ref oActivePrinterMacGX, ref oManualDuplex);
							}

							result = true;
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException comEx)
				{
					if (comEx.Message.IndexOf("factory", StringComparison.CurrentCultureIgnoreCase) > -1)
					{
						MessageBox.Show(
							"There was an error creating a document. Do you have Microsoft Office installed?\n\n" + comEx.Message, 
							Application.ProductName, 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						MessageBox.Show(comEx.Message, Application.ProductName, 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// close Word doc after printing
		
				if (wordApp != null)
				{
					object oSaveChanges = false;

					// Leave blank
					object oOriginalFormat = Type.Missing; 
					object oRouteDocument = Type.Missing; 

					wordApp.Quit(ref oSaveChanges, ref oOriginalFormat, ref oRouteDocument);
				}
			}
			else
			{
				string s = string.Format("Failed to print document:\n\n{0}\n\nPlease make sure the document exists and you have permission to access it.", filename);
				MessageBox.Show(s, Application.ProductName, 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return result;
		}
	
		/// <summary>
		/// Hook for subclasses to fill in their placeholders; the base version changes nothing. It
		/// runs on the document opened by createDocument, before any save or quit.
		/// </summary>
		protected virtual void mergeData(Word.Application oWord)
		{
		} 
	
		/// <summary>
		/// Opens a word document, merges data into it and optionally saves it.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="saveDocument"></param>
		/// <param name="viewDocument"></param>
		/// <param name="openPassword"></param>
		/// <param name="modifyPassword"></param>
		public bool createDocument(string filename, bool saveDocument, bool viewDocument, string openPassword, string modifyPassword)
		{
			// Same as the full overload with CloseAfterSave set to false, so a visible, saved
			// document stays open.
			return createDocument(filename, saveDocument, viewDocument, openPassword, modifyPassword, false);
		}

		/// <summary>
		/// Opens a word document, merges data into it and optionally saves it.
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="saveDocument"></param>
		/// <param name="viewDocument"></param>
		/// <param name="openPassword"></param>
		/// <param name="modifyPassword"></param>
		public bool createDocument(string filename, bool saveDocument, bool viewDocument, string openPassword, string modifyPassword, bool CloseAfterSave)
		{			
			Trace.WriteLine("BaseDocument.createDocument() called");
			// The document is opened writable here, unlike in printDocument, since merged data may
			// be saved back to the same file.
			Word.Application wordApp = openWordDocument(filename, viewDocument, false);
			#region Bring window to front to avoid the big Word desktop icon
			WindowManagement.BringWindowSafelyToTop("winword");
			#endregion

			// If Word could not be started or the file is missing, nothing is merged, but true is
			// still returned, as it is on every path.
			if (wordApp != null)
			{
				// Perform mail merge on a specific document
				mergeData(wordApp);

				// Visibility decides the outcome: a visible instance is left for the user unless
				// it is saved and closing was requested; a hidden instance is always quit below.
				if (wordApp.Visible == true)
				{
					if (saveDocument == true)
					{
						double ver = double.Parse(wordApp.Version);

						// Passwords are applied through SaveAs only for version 9.0 and above.
						// With no passwords, or an older version, the document is saved in place
						// with Save and no passwords are set.
						if ((openPassword.Length > 0 || modifyPassword.Length > 0) && ver >= 9.0)
						{
							object oDocName            = filename;
							object oReadOnlyRecommended= Type.Missing;
							// Empty password strings become Type.Missing, so only the passwords
							// that were supplied are set.
							object oPassword           = openPassword.Length >           0 ? openPassword   : Type.Missing;
							object oWritePassword      = modifyPassword.Length >         0 ? modifyPassword : Type.Missing;
							object oFileFormat			  = Type.Missing;
							object oLockComments       = Type.Missing;
							object oAddToRecentFiles   = Type.Missing;
							object oEmbedTrueTypeFonts = Type.Missing;
							object oNative             = Type.Missing;
							object oFormsData	      = Type.Missing;
							object oAOCELetter	      = Type.Missing;
							object oEncoding	      = Type.Missing;	
							object oInsertBreaks       = Type.Missing;
							object oAllowSubst	      = Type.Missing;
							object oLineEnding	      = Type.Missing;	
							// Versions 10.0 and above use SaveAs with the extra arguments; 9.x
							// uses SaveAs2000, which takes fewer of them.
							if (ver >= 10.0)
							{
								object oXMLTransform  = Type.Missing;
								((Word._Document)wordApp.ActiveDocument).SaveAs(
									ref oDocName, ref oFileFormat, 
									ref oLockComments, ref oPassword, 
									ref oAddToRecentFiles, ref oWritePassword,
									ref oReadOnlyRecommended, ref oEmbedTrueTypeFonts, ref oNative,
									ref oFormsData, ref oAOCELetter, ref oEncoding, ref oInsertBreaks,
									ref oAllowSubst, ref oLineEnding, ref oXMLTransform);
							}
							else if (ver >= 9.0)
							{
								((Word._Document)wordApp.ActiveDocument).SaveAs2000(
									ref oDocName, ref oFileFormat, 
									ref oLockComments, ref oPassword, 
									ref oAddToRecentFiles, ref oWritePassword,
									ref oReadOnlyRecommended, ref oEmbedTrueTypeFonts, ref oNative,
									ref oFormsData, ref oAOCELetter);
							}
						}
							else
						{
							((Word._Document)wordApp.ActiveDocument).Save();
						}
						
						if (CloseAfterSave == true)
						{
							object oQuit  = true;
							object oMissingObject = Type.Missing;
							// Quitting with true saves any changes made after the save above
							// before Word closes.
							wordApp.Quit(ref oQuit, ref oMissingObject, ref oMissingObject);
						}
					}
				}
				else
				{
					// A hidden instance is quit, and the saveDocument flag decides whether Word
					// saves the merged changes on the way out.
					object oQuit  = saveDocument;
					object oMissingObject = Type.Missing;
					wordApp.Quit(ref oQuit, ref oMissingObject, ref oMissingObject);
				}

			}

			return true;
		}

		/// <summary>
		/// Merges company details into the document.
		/// </summary>
		/// <param name="oWord"></param>
		protected void mergeCompanyDetails(Word.Application oWord)
		{
			try
			{
				CompanyData compData = null;
				// Only the first company in the list is used. With an empty list, every company
				// placeholder is replaced with an empty string, so the markers are still removed.
				ArrayList compList = companyManager.getCompanyList();

				if (compList.Count > 0)
				{
					compData = compList[0] as CompanyData;
				}

				// Each [[COMPANY ...]] marker goes through wordReplace, so it is replaced in the
				// body and in the headers and footers that method covers.
				wordReplace(oWord, "[[COMPANY NAME]]", 
					compData != null ? compData.getName() : string.Empty);

				wordReplace(oWord, "[[COMPANY ADDRESS 1]]", 
					compData != null ? compData.getAddress1() : string.Empty);

				wordReplace(oWord, "[[COMPANY ADDRESS 2]]", 
					compData != null ? compData.getAddress2() : string.Empty);

				wordReplace(oWord, "[[COMPANY ADDRESS 3]]", 
					compData != null ? compData.getAddress3() : string.Empty);

				wordReplace(oWord, "[[COMPANY ADDRESS 4]]", 
					compData != null ? compData.getAddress4() : string.Empty);

				wordReplace(oWord, "[[COMPANY POSTCODE]]", 
					compData != null ? compData.getPostcode() : string.Empty);

				wordReplace(oWord, "[[COMPANY TELEPHONE]]", 
					compData != null ? compData.getTelephone() : string.Empty);

				wordReplace(oWord, "[[COMPANY FAX]]", 
					compData != null ? compData.getFax() : string.Empty);

				wordReplace(oWord, "[[COMPANY EMAIL]]", 
					compData != null ? compData.getEmail() : string.Empty);

				wordReplace(oWord, "[[COMPANY WEBSITE]]", 
					compData != null ? compData.getWWW() : string.Empty);
			}
			catch (System.Runtime.InteropServices.COMException comx)
			{
				throw comx;
			}
			catch (System.Exception sysx)
			{
				throw sysx;
			}
		}
		#endregion
	}
}
