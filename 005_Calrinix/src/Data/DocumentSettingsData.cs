/*
 * Holds four location strings, which start as String.Empty, on top of the BaseData fields. Each
 * string has its own getter and setter. CopyTo copies the inherited fields and then all four
 * strings onto another instance.
 */
using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Data class to manage DocumentSettings data.
	/// </summary>
	public class DocumentSettingsData : BaseData
	{

		#region Attributes

		/// <summary>
		/// Fields start empty rather than null, although the setters accept null.
		/// </summary>
		protected string stationeryLocation = String.Empty;
		protected string savedDocumentsLocation = String.Empty;
		protected string riskAssessmentsLocation = String.Empty;
		protected string savedPhotosLocation = String.Empty;

		#endregion Attributes

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public DocumentSettingsData() : base()
		{
		}

		#endregion Constructors

		/// <summary>
		/// A null target is ignored. base.CopyTo runs first, so the inherited fields are copied
		/// before the four locations. Strings are immutable, so sharing their references between
		/// the two objects is harmless.
		/// </summary>
		public void CopyTo(DocumentSettingsData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setStationeryLocation(getStationeryLocation());
				data.setSavedDocumentsLocation(getSavedDocumentsLocation());
				data.setRiskAssessmentsLocation(getRiskAssessmentsLocation());
				data.setSavedPhotosLocation(getSavedPhotosLocation());
			}
		}

		#region Data access methods

		public string getStationeryLocation()
		{
			return (stationeryLocation);
		}

		public void setStationeryLocation(string txt)
		{
			stationeryLocation = txt;
		}

		public string getSavedDocumentsLocation()
		{
			return (savedDocumentsLocation);
		}

		public void setSavedDocumentsLocation(string txt)
		{
			savedDocumentsLocation = txt;
		}

		public string getRiskAssessmentsLocation()
		{
			return (riskAssessmentsLocation);
		}

		public void setRiskAssessmentsLocation(string txt)
		{
			riskAssessmentsLocation = txt;
		}

		public string getSavedPhotosLocation()
		{
			return (savedPhotosLocation);
		}

		public void setSavedPhotosLocation(string txt)
		{
			savedPhotosLocation = txt;
		}

		#endregion Data access methods

	}
}
