namespace Calrinix.Data
{
  	/// <summary>
		/// TrainingNeedData class.
		/// </summary>
		public class TrainingNeedData : BaseData
		{
		        protected long courseID;
        /// <summary>
        /// Starts as an empty string, but setTrainingProfile stores whatever it is given, including
        /// null.
        /// </summary>
        protected string trainingProfile = string.Empty;
		
		    		/// <summary>
		/// Default constructor.
		/// </summary>
		public TrainingNeedData() : base() {}

		#region Copy

		/// <summary>
		/// Copies the values of the current instance of TrainingNeedData into
		/// the given instance.
		/// </summary>
		/// <param name="data">The object receiving the copied values.</param>
                		public void CopyTo(TrainingNeedData data)
		{
		    // A null target is ignored without an exception.
		    if (data != null)
            {
             // Base fields are copied first, then this class's two fields.
             base.CopyTo(data);
             data.setTrainingProfile(getTrainingProfile());
             data.setCourseID(getCourseID());
                        }
		}
	#endregion

		#region getters(accessors)/setters(mutators)
	    public string getTrainingProfile()
       {
           return trainingProfile;
       }

       public void setTrainingProfile(string txt)
       {
           trainingProfile = txt;
       }
	    public long getCourseID()
       {
           return courseID;
       }

       public void setCourseID(long l)
       {
           courseID = l;
       }
		#endregion
	}
}
