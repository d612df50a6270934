using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
    /// <summary>
    /// The collection of options for a command or toolbar.
    /// </summary>
    [ComImport]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0153BC70-8DE9-494A-94C3-092A525BC741")]
    public class CItemsClass : IItems, CItems
    {
        /// <summary>
        /// Adds an option to the collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CalbeTroPlatformUIInterfaces.ISBDOption Add([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformUIInterfaces.ISBDCommand Command, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Before);

        /// <summary>
        /// Removes an option from the collection.
        /// </summary>
        [DispId(3)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Index);

        /// <summary>
        /// Removes all items from the collection.
        /// </summary>
        [DispId(4)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// Finds an option from the collection.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CalbeTroPlatformUIInterfaces.ISBDOption Find([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Index, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out CalbeTroPlatformUIInterfaces.ISBDOptions Options);

        /// <summary>
        /// Adds an option created by the application to the collection.
        /// </summary>
        [DispId(6)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddEx([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformUIInterfaces.ISBDOption Option, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Before);
    }

    /// <summary>
    /// A panel used to create links to other panels in the application.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("EB58962C-AB6C-4CC5-AFB7-DD6AEB9FC5EC")]
    [DefaultMember("Name")]
    [ComImport, ComSourceInterfaces("NordeLor._ILinkPanelEvents\0\0")]
    public class CLinkPanelClass : ILinkPanel, CLinkPanel, _ILinkPanelEvents_Event
    {
        /// <summary>
        /// Sets the reference to the application object.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), SpecialName, DispId(0x65)]
        public virtual extern void let_Application([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        /// <summary>
        /// Loads an image from a resource in a resource file.
        /// </summary>
        [DispId(0x69)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadImageA([In] IntPtr HInstance, [In] int Resource);
    }

    /// <summary>
    /// The collection of panels for a link panel.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73D25845-BA57-4895-9B57-70DEE659DBE1")]
    public class CPanelsClass : IPanels, CPanels
    {
        /// <summary>
        /// Adds a panel to the collection.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Add([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NordeLor.IPanel Panel);
    }
}
