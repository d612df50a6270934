/*
 * Runtime-callable wrapper for a creatable COM collection of connectors; each member is an extern
 * stub whose call the runtime forwards to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NordeLor
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5A6A6FBA-DB9B-4D56-A641-1CD084C1B6F2")]
    public class CConnectorsClass : IConnectors, CConnectors
    {
        /// <summary>
        /// get_Item, let_Item and set_Item share DispId 1, as the COM get, put and putref accessors
        /// of one property do; Add uses DispId 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IConnector get_Item([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void let_Item([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] IConnector pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void set_Item([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] IConnector pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] IConnector Connector);
    }
}
