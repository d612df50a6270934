/*
 * Carries the repository string for RepositoryChanged events. The string can be set through the
 * constructor or through the property.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public class RepositoryChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Starts empty, so the parameterless constructor never leaves null. The other constructor
        /// or the setter can still store null.
        /// </summary>
        private String _strRepository = String.Empty;

        #region Constructors

        public RepositoryChangedEventArgs()
        {
        }

        public RepositoryChangedEventArgs(String strRepository)
        {
            _strRepository = strRepository;
        }

        #endregion

        public String Repository
        {
            get
            {
                return _strRepository;
            }
            set
            {
                _strRepository = value;
            }
        }
    }
}
