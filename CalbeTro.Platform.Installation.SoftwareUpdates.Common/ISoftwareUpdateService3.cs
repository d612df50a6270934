/*
 * Extends ISoftwareUpdateService2 with one COM-visible call, EnableFullAutoUpdates.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;


[ComVisible(true), Guid("ACB0234D-AB7A-438B-B6F9-D68798D073F2")]
public interface ISoftwareUpdateService3 : ISoftwareUpdateService2
{
    void EnableFullAutoUpdates();
}
