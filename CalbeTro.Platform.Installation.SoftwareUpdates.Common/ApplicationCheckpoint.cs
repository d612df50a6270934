/*
 * Names the moments that can be chosen as the settings' installation checkpoint.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    [Serializable]
    public enum ApplicationCheckpoint { Startup, Shutdown, WhenAvailable }
}
