/*
 * Declares the runtime-callable wrapper for a creatable COM class identified by its GUID.
 * Constructing it makes the runtime create the COM object, and each member is an extern
 * InternalCall stub whose calls the runtime forwards to that object. Only let_Target is public.
 * The IConnector members are explicit implementations, so they can be reached only through an
 * IConnector-typed reference.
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
    [Guid("36CE8460-30A6-4F33-8867-C1FB5ACE278A")]
    public class CConnectorClass : IConnector2, CConnector, IConnector
    {
        /// <summary>
        /// A second let_Target is implemented for IConnector below; which one runs depends on the
        /// static type of the reference used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void let_Target([In][MarshalAs(UnmanagedType.Interface)] CItem pVal);

        /// <summary>
        /// Items cross in both directions as COM interface pointers, because of the Interface
        /// marshaling on the getter return and the setter parameter.
        /// </summary>
        extern CItem IConnector.Target
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

	    [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IConnector.let_Target([In][MarshalAs(UnmanagedType.Interface)] CItem pVal);

        extern ConnectorLocation IConnector.FromLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern ConnectorLocation IConnector.ToLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern ConnectorPath IConnector.Path
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
