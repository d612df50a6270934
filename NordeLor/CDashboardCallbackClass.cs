/*
 * Runtime-callable wrapper for a creatable COM callback object; every method is an extern stub
 * whose call the runtime forwards to the COM object by DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NordeLor
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("21F77659-0F52-4F9F-8C19-61F0AAD88FDE")]
    public class CDashboardCallbackClass : IDashboardCallback, CDashboardCallback
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Refresh();

        /// <summary>
        /// ControlArea is typed object and marshaled as UnmanagedType.Struct, so it crosses as a
        /// VARIANT; PageItem and DataIndex are plain 32-bit integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void DrillDown([In] int PageItem, [In] int DataIndex, [In][MarshalAs(UnmanagedType.Struct)] object ControlArea);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RelatedLink1([In] int PageItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void RelatedLink2([In] int PageItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Print();

        /// <summary>
        /// The DispIds here skip 6, so they cannot be worked out from member order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void StartingPrint();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void FinishedPrint();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void Cursor();
    }
}
