/*
 * Event data that carries a Resource while it is being created, along with the list that will own
 * it. The Resource is public, and the list is reachable only inside the assembly.
 */
using System;
using System.Collections;

using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// Custom EventArgs class used for the InitializeResource event.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Collection is not the correct suffix.")]
    public class InitializeResourceEventArgs : EventArgs
    {
        #region Private variables
        private Resource newResource = null;
        private IList ownerCollection = null;
		#endregion // Private variables

        #region Constructor
        /// <summary>
        /// Only this assembly can construct these args. Both arguments are stored as given without
        /// checks, so either property may return null.
        /// </summary>
        internal InitializeResourceEventArgs(Resource resource, IList ownerCollection)
            : base()
        {
            this.newResource = resource;
            this.ownerCollection = ownerCollection;
        }
		#endregion // Constructor	
        
        #region Properties (Public)
        /// <summary>
        /// Returns the Resource that is currently being created by the DataBinder.
        /// </summary>
        public Resource Resource
        {
            get { return this.newResource; }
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
