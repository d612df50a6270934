/*
 * Describes one update's installation: its Guid, file name, display name and
 * SoftwareUpdateInstallationState. Implementers can set every member.
 */
using System;
using System.Runtime.InteropServices;


namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public interface ISoftwareUpdateInstallationDetails
    {
        Guid ID { get; set; }

        String Filename { get; set; }

        String FriendlyName { get; set; }

        SoftwareUpdateInstallationState State { get; set; }
    }
}
