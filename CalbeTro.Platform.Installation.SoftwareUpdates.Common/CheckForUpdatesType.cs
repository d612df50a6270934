/*
 * Selects the kind of request for CheckForSoftwareUpdates, whose type argument defaults to
 * CheckUpdates.
 */
using CalbeTroPlatformInterfaces;
using CalbeTro.Platform.Common;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public enum CheckForUpdatesType { CheckUpdates, PingVersion, PingInfo };
}
