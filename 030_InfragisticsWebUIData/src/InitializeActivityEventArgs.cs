/*
 * Event data that carries an Activity while it is being created, together with the list that owns
 * it. Code outside this assembly can read the Activity but not the owner list. The list is exposed
 * internally as the object passed in, typed as ICollection.
 */
using System;
using System.Collections;

using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// Custom EventArgs class used for the InitializeAppointment event.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Collection is not the correct suffix.")]
    public class InitializeActivityEventArgs : EventArgs
    {
        #region Private variables
        private Activity newActivity = null;
        private IList ownerCollection = null;
		#endregion // Private variables

        #region Constructor
        /// <summary>
        /// Only this assembly can construct these args. Neither argument is checked, so both
        /// properties may return null.
        /// </summary>
        internal InitializeActivityEventArgs(Activity activity, IList ownerCollection)
            : base()
        {
            this.newActivity = activity;
            this.ownerCollection = ownerCollection;
        }
		#endregion // Constructor	
        
        #region Properties (Public)
        /// <summary>
        /// Returns the Appointment that is currently being created by the DataBinder.
        /// </summary>
        public Activity Activity
        {
            get { return this.newActivity; }
        }
		#endregion // Properties (Public)	
        
        #region Properties (Internal)
        /// <summary>
        /// Returns the IList given to the constructor, typed as ICollection, so IList members need
        /// a cast.
        /// </summary>
        internal ICollection Collection
        {
            get { return this.ownerCollection; }
        }

        #endregion // Properties (Internal)	
    }
}
