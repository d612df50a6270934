// Stand-in for the platform's CalbeTroPlatformUIInterfaces type library: only the types the parts name.
using System;
using System.Runtime.InteropServices;

namespace CalbeTroPlatformUIInterfaces
{
    /// <summary>The native shell's copy of a window message (MSG), with the result it hands back.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagSBDMSG
    {
        public IntPtr hWnd;
        public uint message;
        public uint wParam;
        public int lParam;
        public int lResult;
    }

    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0011"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISBDCommand
    {
    }

    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0012"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISBDOption
    {
    }

    [ComImport, Guid("6A1F1E20-31C6-4E5B-9D0E-5B1F3C6A0013"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISBDOptions
    {
    }
}
