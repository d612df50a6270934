/*
 * Reports progress for one update transfer: its percentage, times, byte counts and rate, its
 * SoftwareUpdateTransferState, and an error code with a description.
 */
using System;


namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public interface ISoftwareUpdateTransferDetails
    {
        String FriendlyName { get; set; }

        Int32 PercentageComplete { get; set; }

        Double TimeTotal { get; set; }
        Double TimeRemaining { get; set; }

        SoftwareUpdateTransferState State { get; set; }

        UInt32 ErrorCode { get; set; }
        String ErrorDescription { get; set; }

        Decimal BytesTransferred { get; set; }
        Decimal BytesRemaining { get; set; }
        Decimal BytesTotal { get; set; }

        Double DownloadRate { get; set; }
    }
}
