using System;
using System.IO;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the folders documents, stationery, risk assessments and photos are kept in.
	/// </summary>
	public class DocumentSettingsManagerData
	{
		private IDocumentSettingsManagerAdo mAdo;

		public DocumentSettingsManagerData()
		{
		}

		public void setDocumentSettingsManagerAdo(IDocumentSettingsManagerAdo m)
		{
			mAdo = m;
		}

		public IDocumentSettingsManagerAdo getDocumentSettingsManagerAdo()
		{
			return mAdo;
		}

		public DocumentSettingsData getDocumentSettings(long id)
		{
			if (getDocumentSettingsManagerAdo() != null)
				return getDocumentSettingsManagerAdo().getDocumentSettings(id);
			return null;
		}

		public bool save(ref DocumentSettingsData data)
		{
			bool OK = false;
			if (getDocumentSettingsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getDocumentSettingsManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(DocumentSettingsData data)
		{
			bool OK = false;
			if (getDocumentSettingsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getDocumentSettingsManagerAdo().update(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		/// <summary>
		/// Returns true or throws ArgumentException; it never returns false.
		/// </summary>
		private bool validateData(DocumentSettingsData data)
		{
			if (data != null)
			{
			}
			else
				throw new ArgumentException("The object cannot be null.");
			return true;
		}

		/// <summary>
		/// Called at start-up: when no document settings exist yet, stores the default folders
		/// (Stationery, Documents, Risk Assessments and Photos beside the program).
		/// </summary>
		public static DocumentSettingsData SetupDocumentSettings(Ado.AdoConnectionManager ado)
		{
			DocumentSettingsManagerData manager = new DocumentSettingsManagerData();
			manager.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());

			DocumentSettingsData data = manager.getDocumentSettings(0);
			if (data == null)
			{
				string folder = AppDomain.CurrentDomain.BaseDirectory;
				data = new DocumentSettingsData();
				data.setStationeryLocation(Path.Combine(folder, "Stationery"));
				data.setSavedDocumentsLocation(Path.Combine(folder, "Documents"));
				data.setRiskAssessmentsLocation(Path.Combine(folder, "Risk Assessments"));
				data.setSavedPhotosLocation(Path.Combine(folder, "Photos"));
				manager.save(ref data);
			}
			return data;
		}
	}
}
