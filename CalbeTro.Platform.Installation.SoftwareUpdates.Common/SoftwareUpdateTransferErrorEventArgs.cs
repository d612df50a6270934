/*
 * Carries the tickets affected by a transfer error, with a numeric code and a description, for
 * SoftwareUpdatesTransferError events.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public class SoftwareUpdateTransferErrorEventArgs : System.EventArgs
    {
        private List<ISoftwareUpdateTicket> _oList;

        public SoftwareUpdateTransferErrorEventArgs()
        {
        }

        public List<ISoftwareUpdateTicket> SoftwareUpdateTickets
        {
            // Builds the list on first read, so reading it never yields null, even after null is
            // assigned.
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

        /// <summary>
        /// Stays zero until it is set. The positive Int32 constants in SoftwareUpdateErrorCodes,
        /// such as DISK_FULL = 5, convert implicitly to this UInt32.
        /// </summary>
        private UInt32 _uiErrorCode;

        public UInt32 ErrorCode
        {
            get
            {
                return _uiErrorCode;
            }
            set
            {
                _uiErrorCode = value;
            }
        }

        /// <summary>
        /// Starts as an empty string, so the description reads non-null unless null is assigned.
        /// </summary>
        private String _strErrorDescription = String.Empty;

        public String ErrorDescription
        {
            get
            {
                return _strErrorDescription;
            }
            set
            {
                _strErrorDescription = value;
            }
        }
    }
}
