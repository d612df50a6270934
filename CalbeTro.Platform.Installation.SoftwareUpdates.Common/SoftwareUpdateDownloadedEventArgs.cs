/*
 * Carries the list of tickets for SoftwareUpdatesTransferred events.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public class SoftwareUpdateDownloadedEventArgs : System.EventArgs
    {
        private List<ISoftwareUpdateTicket> _oList;

        #region Constructors

        public SoftwareUpdateDownloadedEventArgs()
        {
        }

        #endregion

        public List<ISoftwareUpdateTicket> SoftwareUpdateTickets
        {
            // Creates the list on first read, so the getter never returns null, even after null is
            // assigned. Callers can add tickets to it directly.
            get
            {
                if (_oList == null)
                {
                    _oList = new List<ISoftwareUpdateTicket>();
                }
                return _oList;
            }
            set
            {
                _oList = value;
            }
        }
    }
}
