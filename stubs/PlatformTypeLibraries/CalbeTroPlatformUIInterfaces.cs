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
}
