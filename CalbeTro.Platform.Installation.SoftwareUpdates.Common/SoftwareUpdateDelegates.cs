using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    /// <summary>
    /// The argument lists every ticket the finished transfer covered.
    /// </summary>
    public delegate void SoftwareUpdateDownloadedHandler(Object oSender, SoftwareUpdateDownloadedEventArgs oArgs);
}
