/*
 * Declares managed views of COM types for a workflow diagram: a dual interface whose calls the
 * runtime forwards to the underlying COM object, a group of enums passed as style and format
 * values, and a dispatch-only event interface with a matching delegate. A caller can add command
 * items and then link them either by string or by passing CItem objects, such as the one
 * AddCommand returns, back into AddConnectorDirect.
 */
namespace NordeLor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// Member order here sets the vtable slots used for early-bound calls, so reordering or
    /// inserting members changes which native method each call reaches; the DispIds serve
    /// late-bound IDispatch calls.
    /// </summary>
    [ComImport()]
    [DefaultMember("Name")]
    [Guid("32C151FE-31E0-4547-A055-40210915476B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IWorkflow2 : IWorkflow
    {
        
        /// <summary>
        /// SpecialName marks this as an accessor-style setter rather than an ordinary method; the
        /// application object crosses as an interface pointer.
        /// </summary>
        [DispId(101)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_Application([In()] [MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);
        
        /// <summary>
        /// The command text is marshalled as a BSTR and X and Y go across as plain 32-bit ints.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CItem AddCommand([In()] [MarshalAs(UnmanagedType.BStr)] string Command, [In()] int X, [In()] int Y);
        
        /// <summary>
        /// Both endpoints are given as BSTR strings, with no connector location supplied.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnector([In()] [MarshalAs(UnmanagedType.BStr)] string From, [In()] [MarshalAs(UnmanagedType.BStr)] string To);
        
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnectorWithLocation([In()] [MarshalAs(UnmanagedType.BStr)] string From, [In()] ConnectorLocation FromLocation, [In()] [MarshalAs(UnmanagedType.BStr)] string To, [In()] ConnectorLocation ToLocation);
        
        /// <summary>
        /// Takes the item objects themselves instead of strings, so items returned by AddCommand
        /// can be linked directly.
        /// </summary>
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnectorDirect([In()] [MarshalAs(UnmanagedType.Interface)] CItem From, [In()] ConnectorLocation FromLocation, [In()] [MarshalAs(UnmanagedType.Interface)] CItem To, [In()] ConnectorLocation ToLocation);
    }

    
    [Guid("D033D40E-B3F9-4D69-8D5B-434255A60C1B")]
    public enum ItemStyle
    {
        _dalrono_is_Button = 0,
        _dalrono_is_Terminator = 1,
        _dalrono_is_StaticCircle = 2,
    }

    /// <summary>
    /// Values are built from bits: north 16, south 32, east 1, west 2, so northeast is 16|1 = 17
    /// and southwest is 32|2 = 34.
    /// </summary>
    [Guid("02CFF68C-1803-44C4-A0EC-36DCE86D51A6")]
    public enum LegendStyle
    {
        _dalrono_ls_north = 16,
        _dalrono_ls_south = 32,
        _dalrono_ls_east = 1,
        _dalrono_ls_west = 2,
        _dalrono_ls_northeast = 17,
        _dalrono_ls_northwest = 18,
        _dalrono_ls_southeast = 33,
        _dalrono_ls_southwest = 34,
    }

    [Guid("A39049DA-0BEC-42CF-A4FB-1ABF2C189F3C")]
    public enum PanelStyle
    {
        _dalrono_ps_Normal = 0,
        _dalrono_ps_RolledUp = 1,
        _dalrono_ps_Hidden = 2,
    }

    /// <summary>
    /// Numbering starts at 1, so default(Pattern), which is 0, matches no named member;
    /// RotationType and SymbolStyle do the same.
    /// </summary>
    [Guid("44585E4F-1656-4F77-86F0-4F2DFB9021F1")]
    public enum Pattern
    {
        _dalrono_p_none = 1,
        _dalrono_p_Solid = 2,
        _dalrono_p_LongDash = 3,
        _dalrono_p_Dotted = 4,
        _dalrono_p_ShortDash = 5,
        _dalrono_p_LslDash = 6,
        _dalrono_p_DashDot = 7,
    }

    [Guid("06B18EC6-4B1F-421F-8B96-0D365247A07D")]
    public enum RotationType
    {
        _dalrono_rt_none = 1,
        _dalrono_rt_ninety = 2,
        _dalrono_rt_twohundredseventy = 3,
    }

    [Guid("ADE11986-8CE1-4CD8-A89B-BC8F8D03E237")]
    public enum SymbolStyle
    {
        _dalrono_ss_none = 1,
        _dalrono_ss_Dot = 2,
        _dalrono_ss_Box = 3,
        _dalrono_ss_Tri = 4,
        _dalrono_ss_Diamond = 5,
        _dalrono_ss_Star = 6,
        _dalrono_ss_VertLine = 7,
        _dalrono_ss_HorizLine = 8,
        _dalrono_ss_Cross = 9,
        _dalrono_ss_Circle = 10,
        _dalrono_ss_Square = 11,
        _dalrono_ss_InvertTri = 12,
        _dalrono_ss_DiagCross = 13,
        _dalrono_ss_OpenTri = 14,
        _dalrono_ss_OpenDiamond = 15,
        _dalrono_ss_OpenInvertTri = 16,
    }

    [Guid("6ECA5E4D-FF25-473C-A0B6-EE96C252AD74")]
    public enum TableAlignment
    {
        _dalrono_tal_Left = 0,
        _dalrono_tal_Centre = 1,
        _dalrono_tal_Right = 2,
    }

    /// <summary>
    /// Each value is a distinct power of two, so values can be OR-ed together; for example 1|16 =
    /// 17 asks for negatives in brackets plus a total.
    /// </summary>
    [Guid("D789EA14-F870-44A8-B1B3-B61EA9D22A92")]
    public enum TableFormatFlags
    {
        _dalrono_tff_NegativeInBrackets = 1,
        _dalrono_tff_Hyperlink = 2,
        _dalrono_tff_DateOnly = 4,
        _dalrono_tff_TimeOnly = 8,
        _dalrono_tff_ShowTotal = 16,
        _dalrono_tff_NegativeInColor = 32,
    }

    /// <summary>
    /// Dispatch-only, so the source invokes InfoImageClick by DispId 1 through IDispatch::Invoke
    /// rather than through a vtable slot.
    /// </summary>
    [ComImport()]
    [Guid("17BA4D37-4BDB-4256-8EBB-A16F33A7F11C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWorkflowEvents
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InfoImageClick([In()] [MarshalAs(UnmanagedType.Interface)] CItem Item);
    }

    /// <summary>
    /// Same signature as InfoImageClick, so a handler can receive the clicked item;
    /// ComVisible(false) keeps the delegate type out of COM exposure.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IWorkflowEvents_InfoImageClickEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] CItem Item);
}
