/*
 * Extends the service with indexed feed pairs through Count and GetAtIndex, a period and an allow
 * flag, manual feed updating and a write-only From date.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    [ComVisible(true), Guid("AECB2C6A-31F8-4494-89A6-FC0FFE73C09B")]
    public interface ISoftwareUpdateService2 : ISoftwareUpdateService
    {
        Int32 Count { get; }
        Int32 Period { get; set; }
        Boolean AllowUpdate { get; set; }

        IProductFeedPair GetAtIndex(Int32 index);

        void ManualUpdateFeeds();

        DateTime From { set; }
    }
}
