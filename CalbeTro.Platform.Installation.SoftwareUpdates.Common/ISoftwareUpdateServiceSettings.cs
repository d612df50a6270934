/*
 * Holds the update service's configuration: automatic check, download and install switches, a
 * confirmation flag, the installation checkpoint and the repository string. Applications are
 * registered and unregistered by product ID. They are exposed as string-keyed Attributes
 * dictionaries. RepositoryChanged delivers the repository string in a RepositoryChangedEventArgs.
 */
using System;
using System.Collections.Generic;

using CalbeTroPlatformInterfaces;

using CalbeTro.Platform.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public interface ISoftwareUpdateServiceSettings
    {
        bool AutoCheck { get; set; }
        bool AutoDownload { get; set; }
        bool AutoInstall { get; set; }
        bool DisplayConfirmation { get; set; }
        ApplicationCheckpoint InstallationCheckpoint { get; set; }
        /// <summary>
        /// Both dictionaries are getter-only, so callers can change their contents but cannot
        /// replace them.
        /// </summary>
        Dictionary<string, Attributes> ApplicationUpdateCheckInformation { get; }
        Dictionary<string, Attributes> RegisteredApplications { get; }
        String Repository { get; set; }

        void RegisterApplication(string strProductID, ISBDAttributes2 oISBDAttributes);
        void UnregisterApplication(string strProductID);

        String OverrideCheckUpdateFreq { get; }

        event RepositoryChangedHandler RepositoryChanged;
    }
}
