/*
 * Defines numeric error codes for update failures. The values 1 to 5 name specific causes, and 99
 * stands for UNKNOWN.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public static class SoftwareUpdateErrorCodes
    {
        public const Int32 CONNECTION_ERROR = 1;
        public const Int32 UPDATE_NOT_FOUND = 2;
        public const Int32 DOWNLOAD_FAILED = 3;
        public const Int32 VALIDATION_FAILED = 4;
        public const Int32 DISK_FULL = 5;

        public const Int32 UNKNOWN = 99;
    }
}
