// Stand-in for the platform's CalbeTroPlatformInterfaces type library: only the types the parts name.
using System.Runtime.InteropServices;

namespace CalbeTroPlatformInterfaces
{
    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0001"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISBDService
    {
    }

    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0002"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISBDApplication
    {
    }

    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0003"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISBDAttributes2
    {
    }
}
