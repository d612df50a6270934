/*
 * Declares the handler signature for the facade's SoftwareUpdatesTransferError event.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public delegate void SoftwareUpdateTransferErrorHandler(Object oSender, SoftwareUpdateTransferErrorEventArgs oArgs);
}
