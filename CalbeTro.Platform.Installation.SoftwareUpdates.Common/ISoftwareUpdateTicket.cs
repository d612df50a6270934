/*
 * Describes one available update, whose State moves through SoftwareUpdateTicketState. ID has only
 * a getter, while TransferID can be set. This lets a ticket keep its identity when a transfer is
 * assigned to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTro.Platform.Common;


namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public interface ISoftwareUpdateTicket
    {
        Guid ID { get; }
        Guid TransferID { get; set; }

        String UpdateID { get; set; }
        String FriendlyName { get; set; }
        String Description { get; set; }
        String ProductID { get; set; }
        String VersionNumber { get; set; }
        String URI { get; set; }
        String Filename { get; set; }
        Int64 Filesize { get; set; }
        String SoftwareUpdateSignature { get; set; }
        String SoftwareUpdateSignatureType { get; set; }

        /// <summary>
        /// Fully qualified, because with System imported a bare Attribute would be ambiguous with
        /// System.Attribute.
        /// </summary>
        List<CalbeTro.Platform.Common.Attribute> Attributes { get; set; }

        Boolean ForegroundDownload { get; set; }

        SoftwareUpdateTicketState State { get; set; }

        String ToString();
    }
}
