/*
 * Lists a ticket's states, from awaiting download through validation to installation.
 */
namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public enum SoftwareUpdateTicketState { AwaitingDownload, Downloading, Downloaded, Validating, Validated, Invalid, Installing, Installed, Failed}
}
