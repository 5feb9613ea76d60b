using System;

namespace Calrinix.Data {
	
	/// <summary>
	/// Data object for employee training need entry
	/// </summary>
	public class EmployeeTrainingNeedData : BaseData {

		/// <summary>
		/// CALRINIX id
		/// </summary>
		protected long calrinixID = 0;

		/// <summary>
		/// Training profile
		/// </summary>
		protected string trainingProfile = string.Empty;
		
		/// <summary>
		/// General constructor
		/// </summary>
		public EmployeeTrainingNeedData() {
		}

		/// <summary>
		/// To copy the data to another object
		/// </summary>
		/// <param name="data">Data object</param>
		public void CopyTo(EmployeeTrainingNeedData data) {
			if (data != null) {
				// A null target is ignored. The BaseData fields are copied first, then calrinixID
				// and trainingProfile.
				base.CopyTo(data);
				data.setCalrinixID(this.getCalrinixID());
				data.setTrainingProfile(this.getTrainingProfile());
			}
		}

		/// <summary>
		/// CALRINIX id
		/// </summary>
		/// <returns>CALRINIX id</returns>
		public long getCalrinixID() {
			return calrinixID;
		}

		/// <summary>
		/// CALRINIX id
		/// </summary>
		/// <param name="l">CALRINIX id</param>
		public void setCalrinixID(long l) {
			// Any value is accepted, and 0 is the starting value.
			calrinixID = l;
		}

		/// <summary>
		/// Training profile
		/// </summary>
		/// <returns>Training profile</returns>
		public string getTrainingProfile() {
			return trainingProfile;
		}

		/// <summary>
		/// Training profile
		/// </summary>
		/// <param name="txt">Training profile</param>
		public void setTrainingProfile(string txt) {
			trainingProfile = txt;
		}
	}
}
