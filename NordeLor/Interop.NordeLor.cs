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

    /// <summary>
    /// The platform control interface that the dashboard extends.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("6FEA72B4-3DD4-4328-B43F-76DEC6F0E35C")]
    public interface ISBDControl
    {
    }

    /// <summary>
    /// The collection of options for a command or toolbar.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("2B7F047B-8EBB-44E8-9B07-340698C496EC")]
    public interface IItems
    {
        [DispId(2)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CalbeTroPlatformUIInterfaces.ISBDOption Add([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformUIInterfaces.ISBDCommand Command, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Before);

        [DispId(3)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Index);

        [DispId(4)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CalbeTroPlatformUIInterfaces.ISBDOption Find([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Index, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out CalbeTroPlatformUIInterfaces.ISBDOptions Options);

        [DispId(6)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddEx([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformUIInterfaces.ISBDOption Option, [In, Optional, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Before);
    }

    [ComImport]
    [Guid("2B7F047B-8EBB-44E8-9B07-340698C496EC")]
    [CoClass(typeof(CItemsClass))]
    public interface CItems : IItems
    {
    }

    /// <summary>
    /// A panel used to create links to other panels in the application.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("AF3EF78A-282A-4277-AAE6-BC7FCB4CDE1E")]
    public interface ILinkPanel
    {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), SpecialName, DispId(0x65)]
        void let_Application([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        [DispId(0x69)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadImageA([In] IntPtr HInstance, [In] int Resource);
    }

    [ComImport]
    [Guid("AF3EF78A-282A-4277-AAE6-BC7FCB4CDE1E")]
    [CoClass(typeof(CLinkPanelClass))]
    public interface CLinkPanel : ILinkPanel, _ILinkPanelEvents_Event
    {
    }

    /// <summary>
    /// A panel of a link panel.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A4445B6D-0FC5-46DB-B0DD-71892C83E224")]
    public interface IPanel
    {
    }

    /// <summary>
    /// The collection of panels for a link panel.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("24235363-4DB9-432C-A760-61267EF23478")]
    public interface IPanels
    {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(2)]
        void Add([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NordeLor.IPanel Panel);
    }

    [ComImport]
    [Guid("24235363-4DB9-432C-A760-61267EF23478")]
    [CoClass(typeof(CPanelsClass))]
    public interface CPanels : IPanels
    {
    }

    /// <summary>
    /// An item of a workflow diagram.
    /// </summary>
    [ComImport]
    [Guid("9D0260BC-05A9-41AE-9DAC-817E2FCE9791")]
    public interface CItem
    {
    }

    /// <summary>
    /// Where a connector meets an item.
    /// </summary>
    public enum ConnectorLocation
    {
    }

    /// <summary>
    /// How a connector is drawn between its items.
    /// </summary>
    public enum ConnectorPath
    {
    }

    /// <summary>
    /// A connector between two items of a workflow diagram.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0324ACB7-E438-422F-AB38-F590F0EBA9D6")]
    public interface IConnector
    {
        [DispId(1)]
        CItem Target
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
        [DispId(1)]
        void let_Target([In][MarshalAs(UnmanagedType.Interface)] CItem pVal);

        ConnectorLocation FromLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        ConnectorLocation ToLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        ConnectorPath Path
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("DDE4EED7-9091-4E93-BBF5-B50DA0C16EFD")]
    public interface IConnector2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void let_Target([In][MarshalAs(UnmanagedType.Interface)] CItem pVal);
    }

    [ComImport]
    [Guid("DDE4EED7-9091-4E93-BBF5-B50DA0C16EFD")]
    [CoClass(typeof(CConnectorClass))]
    public interface CConnector : IConnector2
    {
    }

    /// <summary>
    /// The connectors of a workflow diagram.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("BF57AD7D-0011-4029-B17D-0B5757858CB0")]
    public interface IConnectors
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector get_Item([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void let_Item([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] IConnector pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void set_Item([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] IConnector pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IConnector Connector);
    }

    [ComImport]
    [Guid("BF57AD7D-0011-4029-B17D-0B5757858CB0")]
    [CoClass(typeof(CConnectorsClass))]
    public interface CConnectors : IConnectors
    {
    }

    [ComImport]
    [Guid("B3098516-38F2-40CD-B628-44266268E42B")]
    [CoClass(typeof(CDashboardCallbackClass))]
    public interface CDashboardCallback : IDashboardCallback
    {
    }

    /// <summary>
    /// A headline that the dashboard creates.
    /// </summary>
    [ComImport]
    [Guid("00ABE117-ABC9-4A15-B47C-75779714253B")]
    public interface CHeadline
    {
    }

    /// <summary>
    /// A headline that the dashboard creates, second version.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("E212BA4F-869A-46DC-85F3-88AE15DDF914")]
    public interface IHeadline2
    {
    }

    /// <summary>
    /// The data readers of a dashboard page.
    /// </summary>
    [ComImport]
    [Guid("396982FB-4AE6-4883-9EE8-9AA3684D9A84")]
    public interface CDataReaders : IDataReaders
    {
    }

    /// <summary>
    /// The data sources of a dashboard page.
    /// </summary>
    [ComImport]
    [Guid("4737B64E-6658-4705-851B-5A6EE96D626A")]
    public interface CDataSources : IDataSources
    {
    }

    /// <summary>
    /// The diagram control that IWorkflow2 extends.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0417B485-A03D-4A58-A0F0-D980EA8B3487")]
    public interface IWorkflow
    {
    }

    /// <summary>
    /// Source interface of the dashboard events.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("6CFE5FA4-4F17-4591-8D54-FC3E04539138")]
    public interface _IDashboardEvents
    {
    }

    [ComEventInterface(typeof(_IDashboardEvents), typeof(_IDashboardEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IDashboardEvents_Event
    {
    }

    /// <summary>
    /// Source interface of the hyperlink events.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("624D765B-2709-4BEE-A251-85E84A44E68F")]
    public interface _IHyperlinkEvents
    {
    }

    [ComEventInterface(typeof(_IHyperlinkEvents), typeof(_IHyperlinkEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IHyperlinkEvents_Event
    {
    }

    /// <summary>
    /// Source interface of the link panel events.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("9450DE6B-C321-47B5-8276-9E19C6D057A1")]
    public interface _ILinkPanelEvents
    {
    }

    [ComEventInterface(typeof(_ILinkPanelEvents), typeof(_ILinkPanelEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ILinkPanelEvents_Event
    {
    }

    /// <summary>
    /// Source interface of the related links events.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("8AE353C8-5C6F-431F-86E1-26CB63B084D8")]
    public interface _IRelatedLinksEvents
    {
    }

    [ComEventInterface(typeof(_IRelatedLinksEvents), typeof(_IRelatedLinksEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IRelatedLinksEvents_Event
    {
    }

    [ComEventInterface(typeof(_IWorkflowEvents), typeof(_IWorkflowEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IWorkflowEvents_Event
    {
        event _IWorkflowEvents_InfoImageClickEventHandler InfoImageClick;
    }
}
