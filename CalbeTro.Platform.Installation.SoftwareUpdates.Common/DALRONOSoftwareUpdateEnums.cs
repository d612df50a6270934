/*
 * Declares the serializable states reported for an update's download and for its installation.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    [Serializable]
    public enum SoftwareUpdateTransferState {Waiting, Downloading, Downloaded, Failed}

    [Serializable]
    public enum SoftwareUpdateInstallationState { Downloaded, Installing, Installed, Failed }
}
