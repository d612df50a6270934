/*
 * Declares the operations that carry software updates from checking through downloading and
 * validating to installing. Updates are held as ISoftwareUpdateTicket objects in a dictionary
 * keyed by Guid, alongside Guid lists for downloading and installing. Each Can… query is paired
 * with the action it names. TransferSoftwareUpdates and InstallSoftwareUpdates take the
 * BackgroundWorker DoWork signature, so they can run on a worker thread. Transfer outcomes are
 * reported to listeners through the two events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

using CalbeTro.Platform.Common;

using System.Net;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public interface ISoftwareUpdateFacade
    {
        event SoftwareUpdateDownloadedHandler SoftwareUpdatesTransferred;
        event SoftwareUpdateTransferErrorHandler SoftwareUpdatesTransferError;

        ISoftwareUpdateServiceSettings Settings { get; set; }

        Dictionary<Guid, ISoftwareUpdateTicket> SoftwareUpdateTickets { get; set; }
        List<Guid> SoftwareUpdatesToDownload { get; set; }
        List<Guid> SoftwareUpdatesToInstall { get; set; }

        IWebProxy GetWebProxy();
        /// <summary>
        /// The type parameter is optional and defaults to CheckUpdates, so a call that passes only
        /// the flag performs an ordinary update check.
        /// </summary>
        List<ISoftwareUpdateTicket> CheckForSoftwareUpdates(bool bForegroundDownload, CheckForUpdatesType type = CheckForUpdatesType.CheckUpdates);
        bool CanTransferSoftwareUpdates();
        bool IsTransferingSoftwareUpdates();
        void StartTransferringSoftwareUpdates();
        /// <summary>
        /// Matches the DoWorkEventHandler signature, so it can be attached to a BackgroundWorker's
        /// DoWork event directly.
        /// </summary>
        List<ISoftwareUpdateTicket> TransferSoftwareUpdates(object sender, DoWorkEventArgs e);
        bool ReviewSoftwareUpdates();
        void CancelSoftwareUpdateTransers();
        bool CanValidateSoftwareUpdates();
        /// <summary>
        /// Besides the boolean result, it hands one ticket back to the caller through the out
        /// parameter.
        /// </summary>
        bool ValidateSoftwareUpdates(out ISoftwareUpdateTicket oFailedSoftwareUpdateTicket);
        bool ValidateSoftwareUpdate(ISoftwareUpdateTicket oSoftwareUpdateTicket);
        bool CanInstallSoftwareUpdates();
        /// <summary>
        /// Uses the same DoWork signature as TransferSoftwareUpdates, but returns an int instead of
        /// a ticket list.
        /// </summary>
        int InstallSoftwareUpdates(object sender, DoWorkEventArgs e);

        ISoftwareUpdateTransferDetails GetSoftwareUpdateTransferDetails(Guid oTransferID);

        void CleanUpSoftwareUpdateTickets();
        bool RestartRequired { get; set; }


        #region SDK
        /// <summary>
        /// GetSDKLogMsg reads the SDK log text and ClearSDKLogMsg empties it.
        /// </summary>
        String GetSDKLogMsg();
        void ClearSDKLogMsg();
        void CheckForFeeds(DateTime dtFrom);
        /// <summary>
        /// Each cached feed comes back as a key and value pair of strings.
        /// </summary>
        List<KeyValuePair<string, string>> GetCachedFeeds();

        String GetCurrentProductVersion(String strProductID);
        String GetReportedProductVersion(String strProductID);
        
        void SetReportedProductVersion(String strProductID);
        void SetUpdateFrequencyOverride(String strProductID);
        Boolean CanPingNow(String strProductID);

        #endregion
    }
}
