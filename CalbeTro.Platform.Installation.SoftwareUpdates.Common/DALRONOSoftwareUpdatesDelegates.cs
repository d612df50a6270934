/*
 * Declares the handler signature for the settings' RepositoryChanged event.
 */
using System;


namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public delegate void RepositoryChangedHandler(Object oSender, RepositoryChangedEventArgs oArgs);
}
