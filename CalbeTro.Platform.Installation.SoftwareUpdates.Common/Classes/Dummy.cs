/*
 * Declares an empty class that COM clients can create through its fixed GUID and ProgID. The
 * public parameterless constructor is needed for COM creation.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTro.Platform.Common;

using CalbeTro.Platform.Installation.SoftwareUpdates.Common;
using CalbeTroPlatformInterfaces;


namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common.Classes
{
    [ComVisible(true), Guid("F82CF9FD-339A-486D-B66F-3B38D44BD7E1"), ProgId("DALRONO.12.Platform.Installation.SoftwareUpdates.Dummy")]
    public class Dummy
    {
        public Dummy()
        { 
        }
    }
}
