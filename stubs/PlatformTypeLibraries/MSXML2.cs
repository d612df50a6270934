// Stand-in for Microsoft XML's type library (MSXML2): only the type the parts name.
using System.Runtime.InteropServices;

namespace MSXML2
{
    [ComImport, Guid("2933BF95-7B36-11D2-B20E-00C04F983E60"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IXMLDOMDocument2
    {
    }
}
