/*
 * Declares the managed views of a dashboard control's COM interfaces, its page interfaces, a
 * callback interface and two further interfaces, so .NET code can drive the unmanaged objects
 * through runtime callable wrappers. Casting a wrapper to one of these types makes the runtime
 * call QueryInterface with that interface's Guid, and the cast throws InvalidCastException when
 * the object does not answer that IID. The numbered interfaces extend their predecessors and
 * repeat inherited members with new, because the runtime builds a ComImport interface's vtable
 * only from the members declared on it, in declaration order. No member has a body: each accessor
 * and method is InternalCall, so the runtime marshals the arguments, calls the slot and raises an
 * exception for a failing HRESULT.
 */
namespace NordeLor {
    /// <summary>
    /// The interface is dual: it can be called through its vtable or through IDispatch by DispId,
    /// so both the member order and the DispIds must match the control's type library.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("F612B53E-1A6A-40FE-8361-45CC412263F2")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public interface IDashboard : ISBDControl {
        /// <summary>
        /// DispId 0 is the id IDispatch reserves for an object's value, so a late-bound caller that
        /// reads the object itself gets this string, which matches the DefaultMember attribute on
        /// the interface. The property is read-only, so there is no put slot and no vtable entry
        /// between this getter and hWnd.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // The accessor repeats DispId 0 so the getter's own metadata carries the id. BStr on
            // the return tells the marshaler to copy the native string into a managed one and then
            // free the native copy; a null BSTR arrives as null.
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get ;
        }

        /// <summary>
        /// Returns the control's window handle as a pointer-sized IntPtr. ComAliasName only records
        /// the type library's alias name and does not change how the value is marshaled. In a
        /// 64-bit process the value is 8 bytes, so narrowing it to int can lose bits.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CalbeTroPlatformUIInterfaces.wireHWND")]
        System.IntPtr hWnd {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CalbeTroPlatformUIInterfaces.wireHWND")]
            get ;
        }

        /// <summary>
        /// The getter, the setter and let_Application below all share DispId 101, so through
        /// IDispatch they are told apart only by the invoke kind. Through the vtable each has its
        /// own slot, in the order declared here.
        /// </summary>
        CalbeTroPlatformInterfaces.ISBDApplication Application {
            // The getter's interface pointer is wrapped in a runtime callable wrapper, which keeps
            // the native object alive until the wrapper is released or collected.
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            // Assigning with C# property syntax reaches this accessor; the managed reference
            // crosses as an ISBDApplication interface pointer, and null crosses as a null pointer.
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }

        /// <summary>
        /// SpecialName with the let_ prefix marks a second property-put form that C# property
        /// syntax cannot reach, so code must call let_Application(app) directly. It takes its own
        /// vtable slot after the Application accessors, so moving it would shift every later slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Application([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        /// <summary>
        /// Same get/set shape as Application, on DispId 102. The declared type is the first page
        /// interface, so code that needs later page members casts the result to IDashboardPage2 or
        /// IDashboardPage3, which queries the object for those IIDs.
        /// </summary>
        IDashboardPage Page {
            // Returns the page as an IDashboardPage wrapper; a null interface pointer from the
            // control arrives as null.
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            // Passes the managed page reference as an IDashboardPage interface pointer under the
            // same DispId 102 as the getter.
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }

        /// <summary>
        /// Second put form for Page on DispId 102, called directly as let_Page(page). Like
        /// let_Application, its position between the Page accessors and RefreshPage fixes the slot
        /// numbers of everything after it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_Page([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// Takes and returns nothing, so a failure comes back only as an HRESULT, which the runtime
        /// raises as a COMException or a mapped exception type; callers catch exceptions rather
        /// than check a result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RefreshPage();

        /// <summary>
        /// Title crosses as a BSTR that the marshaler allocates and frees around the call, and
        /// DataSource as a CCachedDataReader interface pointer. Headline is passed by ref, so the
        /// native side receives a pointer to an interface pointer and the C# caller must pass an
        /// assigned variable; a null reference crosses as a null pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(104)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateHeadline([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref CHeadline Headline);
    }
}
namespace NordeLor {
    /// <summary>
    /// Repeats every IDashboard member with new, in the same order, so its first slots line up with
    /// IDashboard's, and then adds Print. A call made through an IDashboard2 reference uses these
    /// redeclared slots, not the inherited ones. The Guid differs, so the object must answer this
    /// IID separately before a cast succeeds.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("A413ACD8-DFC6-4F25-95D7-7F3A6C65C8D8")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public interface IDashboard2 : IDashboard {
        /// <summary>
        /// Hides IDashboard.Name with an identical signature and DispId 0, which keeps late-bound
        /// reads of the default value the same when the object is reached through this interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        new string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get ;
        }

        /// <summary>
        /// Redeclared with the same alias and DispId 1 so its slot stays second, right after Name,
        /// as in IDashboard.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CalbeTroPlatformUIInterfaces.wireHWND")]
        new System.IntPtr hWnd {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CalbeTroPlatformUIInterfaces.wireHWND")]
            get ;
        }

        /// <summary>
        /// Getter and setter keep DispId 101, and let_Application follows them, in the same order
        /// as the base interface.
        /// </summary>
        new CalbeTroPlatformInterfaces.ISBDApplication Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void let_Application([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        /// <summary>
        /// Still typed as the first page interface; the page-interface version the control hands
        /// back is not fixed by this signature, so later page members need a cast.
        /// </summary>
        new IDashboardPage Page {
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void let_Page([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// Redeclared in the same position as in IDashboard, between let_Page and CreateHeadline.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void RefreshPage();

        /// <summary>
        /// Same parameters and marshaling as IDashboard.CreateHeadline: a BSTR title, a
        /// CCachedDataReader pointer and a CHeadline passed by ref.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(104)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void CreateHeadline([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref CHeadline Headline);

        /// <summary>
        /// The one member this version adds. DispId 200 keeps it clear of the ids 0, 1 and 101 to
        /// 104 used above, so name-to-id lookups for the inherited members are unchanged. It is
        /// declared last, so its slot follows CreateHeadline.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(200)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Print();
    }
}
namespace NordeLor {
    /// <summary>
    /// Repeats the IDashboard2 members with new in the same order, including Print, and appends
    /// Locale as the last slot. Its own Guid means a wrapper must answer this IID for the cast to
    /// succeed.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("7BF4B1EC-895F-4773-88DA-9767ECCB208B")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public interface IDashboard3 : IDashboard2 {
        /// <summary>
        /// DispId 0 again, so the default value read by late-bound callers is Name on every
        /// dashboard interface version.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        new string Name {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get ;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CalbeTroPlatformUIInterfaces.wireHWND")]
        new System.IntPtr hWnd {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CalbeTroPlatformUIInterfaces.wireHWND")]
            get ;
        }

        new CalbeTroPlatformInterfaces.ISBDApplication Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void let_Application([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        new IDashboardPage Page {
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void let_Page([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// Redeclared at DispId 103, unchanged from the earlier versions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void RefreshPage();

        /// <summary>
        /// CreateHeadline keeps DispId 104 and the CHeadline by-ref parameter; the IHeadline2 form
        /// is reached only through IDashboard4.CreateHeadline2.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(104)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void CreateHeadline([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref CHeadline Headline);

        /// <summary>
        /// Redeclared at DispId 200 so this interface's slot for Print sits right after
        /// CreateHeadline, exactly as in IDashboard2.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(200)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Print();

        /// <summary>
        /// Read-write unsigned 32-bit value at DispId 300, passed by value with no conversion in
        /// either direction. Because the type is uint, an int variable needs an explicit cast
        /// before assignment, and a negative int cast this way becomes a large unsigned value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(300)]
        uint Locale {
            [global::System.Runtime.InteropServices.DispIdAttribute(300)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(300)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set ;
        }
    }
}
namespace NordeLor {
    /// <summary>
    /// Declares CreateHeadline2 at DispId 400. The members it repeats with new keep the same
    /// DispIds as in IDashboard3, so late-bound calls by name reach the same dispatch ids through
    /// either interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("08BDFEC3-E489-49BF-80E7-C3F309B18937")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Reflection.DefaultMemberAttribute("Name")]
    public interface IDashboard4 : IDashboard3 {
        /// <summary>
        /// Same DispId 101 and marshaling as the let_Application of earlier versions; it is still
        /// called as a plain method.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void let_Application([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        /// <summary>
        /// Same DispId 102 and IDashboardPage parameter as the earlier let_Page declarations.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        new void let_Page([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// DispId 103, no arguments, as in every earlier dashboard interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void RefreshPage();

        /// <summary>
        /// Keeps the CHeadline by-ref form at DispId 104 alongside the newer CreateHeadline2.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(104)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void CreateHeadline([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref CHeadline Headline);

        /// <summary>
        /// Print at DispId 200, unchanged from IDashboard2 and IDashboard3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(200)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Print();

        /// <summary>
        /// Same shape as CreateHeadline, with the Title BSTR and the DataSource interface pointer,
        /// but the by-ref Headline is typed IHeadline2 instead of CHeadline, so the caller passes a
        /// variable of that interface type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(400)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateHeadline2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref IHeadline2 Headline);
    }
    /// <summary>
    /// Declares eight notification methods under fixed DispIds, so a call through IDispatch is
    /// matched by number, not by name. Every method returns void, so a failing HRESULT from the
    /// implementation is the only signal sent back to the caller.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("B3098516-38F2-40CD-B628-44266268E42B")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDashboardCallback {
        /// <summary>
        /// No arguments. DispId 1 here is separate from IDashboardPage.Refresh at DispId 5, because
        /// DispIds are scoped to each interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// PageItem and DataIndex cross as 32-bit signed ints unchanged. ControlArea is marshaled
        /// as UnmanagedType.Struct, which for an object parameter means a VARIANT, so the managed
        /// value is whatever the runtime converts the variant to, for example a boxed int, a string
        /// or an array; its shape is not fixed by this signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrillDown([global::System.Runtime.InteropServices.InAttribute()] int PageItem, [global::System.Runtime.InteropServices.InAttribute()] int DataIndex, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ControlArea);

        /// <summary>
        /// RelatedLink1 and RelatedLink2 share one signature, a single int PageItem, and differ
        /// only by DispId, 3 and 4, so a late-bound caller picks between them by id alone.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RelatedLink1([global::System.Runtime.InteropServices.InAttribute()] int PageItem);

        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RelatedLink2([global::System.Runtime.InteropServices.InAttribute()] int PageItem);

        /// <summary>
        /// DispId 5 here is independent of Print at DispId 200 on the dashboard interfaces; each
        /// name is resolved against its own interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Print();

        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartingPrint();

        /// <summary>
        /// Like StartingPrint, it takes no arguments and returns void, so the call carries no data
        /// either way.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FinishedPrint();

        /// <summary>
        /// A method, not a property: it has no accessor and returns void at DispId 9.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Cursor();
    }
}
namespace NordeLor {
    /// <summary>
    /// Exposes a page through eight members at DispIds 1 to 8: read-only getters for Panels,
    /// DataReaders and DataSources, Render returning text, AddDataReader, Refresh, and read-write
    /// Columns and Rows. The three getters have no setter, so callers cannot replace those objects
    /// through this interface, only work through the objects returned.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("FF38DF7D-815D-472A-95E1-810E6436197A")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDashboardPage {
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        CPanels Panels {
            // Read-only; the returned interface pointer is wrapped in a runtime callable wrapper
            // that keeps the native object alive until the wrapper is released or collected.
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        CDataReaders DataReaders {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }

        /// <summary>
        /// Returns a BSTR produced by the control, copied into a managed string and freed by the
        /// marshaler. A null BSTR arrives as null, so callers should not assume a non-null result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string Render();

        /// <summary>
        /// Takes the reader as an IDataReader interface pointer and returns a CCachedDataReader, a
        /// different type from the argument. The returned type matches the DataSource parameter of
        /// CreateHeadline and CreateHeadline2 and the argument of IDataReaders.Add.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalbeTroDatasource.CCachedDataReader AddDataReader([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        /// <summary>
        /// Takes and returns nothing; it is distinct from IDashboard.RefreshPage at DispId 103,
        /// which is a member of the dashboard, not the page.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// Signed 32-bit read-write value at DispId 6. The interface does not restrict the range,
        /// so zero or negative values go to the control unchanged and any rejection comes back as
        /// an exception from the setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        int Columns {
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set ;
        }

        /// <summary>
        /// Same int get/set shape as Columns, at DispId 7, with no range enforced on the managed
        /// side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        int Rows {
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set ;
        }

        /// <summary>
        /// Read-only getter at DispId 8, declared last, so it is the final slot of IDashboardPage
        /// and the point after which IDashboardPage2 appends PrintLandscape.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        CDataSources DataSources {
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
    }
}
namespace NordeLor {
    /// <summary>
    /// Repeats the eight IDashboardPage members with new in the same order and with the same
    /// DispIds, then adds PrintLandscape at DispId 10, so its first slots after the seven IUnknown
    /// and IDispatch slots match the base interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("E5F48BEE-7718-4DF2-B922-3E252C95391D")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDashboardPage2 : IDashboardPage {
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        new CPanels Panels {
            // Redeclared at DispId 1 so it stays the first slot after IDispatch, as in
            // IDashboardPage.
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        new CDataReaders DataReaders {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }

        /// <summary>
        /// Same BSTR return and DispId 3 as IDashboardPage.Render.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new string Render();

        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new CalbeTroDatasource.CCachedDataReader AddDataReader([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Refresh();

        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        new int Columns {
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set ;
        }

        /// <summary>
        /// Rows keeps DispId 7 and its get-then-set accessor order, which keeps its two slots where
        /// IDashboardPage has them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        new int Rows {
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set ;
        }

        /// <summary>
        /// DataSources stays last among the repeated members, so PrintLandscape's slots follow it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        new CDataSources DataSources {
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }

        /// <summary>
        /// bool on a COM interface is marshaled by default as a VARIANT_BOOL, where true is -1 and
        /// false is 0; the runtime converts in both directions, so managed code uses plain true and
        /// false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        bool PrintLandscape {
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [global::System.Runtime.InteropServices.DispIdAttribute(10)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set ;
        }
    }
}
namespace NordeLor {
    /// <summary>
    /// Adds no new member: it repeats Render, AddDataReader and Refresh with new under DispIds 3, 4
    /// and 5, the same ids as in IDashboardPage. Its own Guid means a page must answer this IID for
    /// a cast to succeed.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("B807EB66-DF86-41AC-8E9F-726F18F4641F")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDashboardPage3 : IDashboardPage2 {
        /// <summary>
        /// Same BSTR return as the earlier Render declarations; null is still possible.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new string Render();

        /// <summary>
        /// Same IDataReader argument and CCachedDataReader return as in IDashboardPage.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new CalbeTroDatasource.CCachedDataReader AddDataReader([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        /// <summary>
        /// Refresh keeps DispId 5 and takes no arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Refresh();
    }
}
namespace NordeLor {
    /// <summary>
    /// Two methods at DispIds 2 and 3. Add takes an already cached reader, the same
    /// CCachedDataReader type that IDashboardPage.AddDataReader returns, and Refresh takes no
    /// arguments.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("396982FB-4AE6-4883-9EE8-9AA3684D9A84")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDataReaders {
        /// <summary>
        /// Passing null sends a null interface pointer; whether the control accepts it is decided
        /// natively and shows up only as an HRESULT turned into an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataReader);

        /// <summary>
        /// Takes and returns nothing; a failure is reported only through the HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
    }
}
namespace NordeLor {
    /// <summary>
    /// Three methods at DispIds 2 to 4, Add, Open and Close, none returning a value, so success is
    /// only the absence of an exception.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("4737B64E-6658-4705-851B-5A6EE96D626A")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDataSources {
        /// <summary>
        /// Takes an IDataSource despite the parameter name DataReader. The name matters only for
        /// callers that use named arguments; the marshaled type is the IDataSource interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CalbeTroDatasource.IDataSource DataReader);

        /// <summary>
        /// The interface does not enforce any call order among Add, Open and Close; any order the
        /// control requires is checked natively and reported as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Open();

        /// <summary>
        /// Takes no arguments and returns nothing; like Open, a failure is reported only through
        /// the HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
    }
}
