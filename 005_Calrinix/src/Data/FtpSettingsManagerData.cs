using System;
using System.Collections;
using System.IO;
using System.Xml;

using Calrinix.Data.Interfaces;
using Calrinix.Utils;
using Calrinix.Xml;

namespace Calrinix.Data
{
	/// <summary>
	/// Wraps an IFtpSettingsManagerAdo. When no ado has been set, reads return null and writes
	/// return false without touching the database.
	/// </summary>
	public class FtpSettingsManagerData
	{
		// implementation of the FtpSettingsManager interface
		private IFtpSettingsManagerAdo mAdo = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public FtpSettingsManagerData()
		{
		}

		/// <summary>
		/// Sets the interface to be used for all database interaction.
		/// </summary>
		/// <param name="m"></param>
		public void setFtpSettingsManagerAdo(IFtpSettingsManagerAdo m) 
		{
			this.mAdo = m;
		}

		/// <summary>
		/// Returns the interface being used for all database interaction.
		/// </summary>
		/// <returns></returns>
		public IFtpSettingsManagerAdo getFtpSettingsManagerAdo() 
		{
			return this.mAdo;
		}

		/// <summary>
		/// Returns an ftp settings object by its unique identifier.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public FtpSettingsData getFtpSettings(long id) 
		{	
			if (this.getFtpSettingsManagerAdo() != null) 
			{				
				return this.getFtpSettingsManagerAdo().getFtpSettings(id);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Writes the ftp settings to an xml file.
		/// Return true if successful false otherwise.
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public bool exportToXml(string file)
		{
			bool result = false;

			try 
			{
				FtpSettingsData data = null;
				// Only the settings row with id 0 is exported, so the file holds at most one
				// element.
				data = this.getFtpSettings(0);

				if (data != null)
				{
					XmlCalrinixFtpSettingsWriter writer = new XmlCalrinixFtpSettingsWriter(file);
					if (writer.openWriter())
					{
						writer.addElement(data.getID(),
										  data.getClientID(),
										  data.getLastUpload(),
										  data.getAllowUpload());
						writer.closeWriter();
						result = true;
					}
				}
			}
			catch (Exception e) 
			{
				throw e;
			}
			return result;
		}

		/// <summary>
		/// Retrieves a list of ftp settings from an XML file.
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public ArrayList readFromXml(string file)
		{			
			ArrayList items = new ArrayList();

			try 
			{
				// A missing file gives an empty list, not null.
				if (File.Exists(file)) 
				{
					XmlCalrinixFtpSettingsParser parser = new XmlCalrinixFtpSettingsParser();
					parser.getXml(file);
				
					
					XmlNodeList xnodes = parser.getElementList();
					if (xnodes != null) 
					{
						FtpSettingsData data = null;
						foreach (XmlElement node in xnodes) 
						{ 
							data = new FtpSettingsData();
							// long.Parse, DateTime.Parse and bool.Parse throw on a missing or
							// malformed value. One bad node aborts the whole read and no partial
							// list is returned.
							data.setID(long.Parse(parser.getID(node)));
							data.setClientID(parser.getClientID(node));
							data.setLastUpload(DateTime.Parse(parser.getLastUpload(node)));
							data.setAllowUpload(bool.Parse(parser.getAllowUpload(node)));
                            
							items.Add(data);
						}
					}				
				}
			}
			catch (Exception e) 
			{
				throw e;
			}			
			return items;
		}

		/// <summary>
		/// Creates a new ftp settings object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool save(ref FtpSettingsData data) 
		{
			bool result = false;
			if (this.getFtpSettingsManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					result = this.getFtpSettingsManagerAdo().save(ref data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Updates an existing ftp settings object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool update(FtpSettingsData data) 
		{
			bool result = false;
			if (this.getFtpSettingsManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					result = this.getFtpSettingsManagerAdo().update(data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes an existing ftp settings object.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool delete(long id) 
		{
			bool result = false;
			if (this.getFtpSettingsManagerAdo() != null) 
			{				
				try 
				{
					result = this.getFtpSettingsManagerAdo().delete(id);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Validation.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool validateData(FtpSettingsData data) 
		{
			bool result = true;	
			if (data == null) 
			{				
				throw new ArgumentException("The object cannot be null.");				
			}

			return result;
		}


		/// <summary>
		/// Returns settings row 0, creating it with defaults if it is absent. The default client id
		/// "1001" is one that ClientIdValid rejects, so a freshly created row counts as invalid
		/// until the id is changed.
		/// </summary>
		public static FtpSettingsData FtpSetup(Ado.AdoConnectionManager ado)
		{
			FtpSettingsManagerData manager = new FtpSettingsManagerData();
			manager.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());

			FtpSettingsData data = manager.getFtpSettings(0);
			if (data == null)
			{
				data = new FtpSettingsData();
				data.setAllowUpload(true);
				data.setClientID("1001");
				// MSAccessMinValue bug fix for ADO Data calls
				data.setLastUpload(DateTimeExtensions.MSAccessMinValue(default(DateTime)));
				manager.save(ref data);
			}

			return data;
		}


		/// <summary>
		/// Valid only when the stored id, with spaces stripped, is non-empty, parses as an int and
		/// is not "0", "1" or "1001". For example "12 34" becomes "1234" and is valid, while
		/// "3000000000" fails int.TryParse.
		/// </summary>
		public static bool ClientIdValid(Ado.AdoConnectionManager ado)
		{
			string n = GetClientId(ado);

			if (string.IsNullOrEmpty(n))
			{
				return false;
			}
			// These are string comparisons, not numeric ones, so "01001" or "01" pass them and
			// then parse as valid ints.
			if (n == "0")
			{
				return false;
			}
			if (n == "1001")
			{
				return false;
			}
			if (n == "1")
			{
				return false;
			}

			int i;
			if (int.TryParse(n, out i) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns null when ado is null or row 0 is missing. A null client id becomes "". Only ' '
		/// is removed, so tabs and other whitespace stay.
		/// </summary>
		public static string GetClientId(Ado.AdoConnectionManager ado)
		{
			if (ado == null)
			{
				return null;
			}
			FtpSettingsManagerData manager = new FtpSettingsManagerData();
			manager.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());
			FtpSettingsData data = manager.getFtpSettings(0);
			if (data == null)
			{
				return null;
			}

			return (data.getClientID() ?? "").Replace(" ", "");
		}
	}
}
