// Stand-in for the platform's CalbeTroDatasource type library: only the types the parts name.
using System.Runtime.InteropServices;

namespace CalbeTroDatasource
{
    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0021"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataReader
    {
    }

    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0022"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CCachedDataReader
    {
    }

    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0023"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDataSource
    {
    }
}
