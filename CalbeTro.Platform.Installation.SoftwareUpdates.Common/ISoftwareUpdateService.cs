/*
 * Defines the COM-visible update service as an ISBDService that exposes its ISoftwareUpdateFacade
 * and SDK calls taking the host ISBDApplication.
 */
using System;
using System.Runtime.InteropServices;

using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

using CalbeTroPlatformInterfaces;
using CalbeTro.Platform.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    [ComVisible(true), Guid("F6140A78-F2E8-41C8-9B19-D0E669C59B11")]
    public interface ISoftwareUpdateService : ISBDService
    {
        ISoftwareUpdateFacade Facade { get; set; }

        #region SDK Public Methods
        void ShowCheckForUpdates(ISBDApplication oApplication);
        bool IsVersionValid(String strDataPath, String strCurrentVersion);
        /// <summary>
        /// Takes ISBDAttributes2, the same attribute type that
        /// ISoftwareUpdateServiceSettings.RegisterApplication accepts.
        /// </summary>
        void RegisterAttributes(ISBDApplication oApplication, ISBDAttributes2 oAttributes);

        void CloseDesktop(ISBDApplication oApplication);

        #endregion
    }
}
