#pragma warning disable 1591

namespace GalvoMex
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _IImportEngineEvents_SinkHelper
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class _IImportEngineEvents_SinkHelper : GalvoMex._IImportEngineEvents
    {
        
        /// <summary>
        /// Delegate this helper forwards to. It is null until add_ProgressEvent assigns it after
        /// Advise, and remove_ProgressEvent compares it with Equals to decide which helper to
        /// detach.
        /// </summary>
        public _IImportEngineEvents_ProgressEventEventHandler m_ProgressEventDelegate;
        
        /// <summary>
        /// Connection cookie returned by IConnectionPoint.Advise. It is 0 until then, and it is
        /// handed back to Unadvise to detach exactly this sink and no other.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source through the _IImportEngineEvents dispinterface. It passes the
        /// progress value on unchanged, so 0.25 raised by the source reaches the delegate as 0.25.
        /// </summary>
        public void ProgressEvent(double progress)
        {
            // This check covers the gap between Advise and the delegate assignment in
            // add_ProgressEvent, when the source may already fire. Calls in that gap are dropped
            // instead of throwing NullReferenceException.
            if ((this.m_ProgressEventDelegate != null))
            {
                this.m_ProgressEventDelegate(progress);
            }
        }
        
        internal _IImportEngineEvents_SinkHelper()
        {
            // Both fields start cleared; only the provider's add method fills them, in the order
            // cookie first, delegate second.
            this.m_dwCookie = 0;
            this.m_ProgressEventDelegate = null;
        }
    }
    
    /// <summary>
    /// _IImportEngineEvents_EventProvider
    /// </summary>
    internal sealed partial class _IImportEngineEvents_EventProvider : GalvoMex._IImportEngineEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Fields
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per subscription, in subscription order. It is null before the
        /// first subscription and again after the last one is removed, and remove_ProgressEvent
        /// tests for that null before scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Serves as the initialised flag: add_ProgressEvent calls Init whenever this is null. Both
        /// subscribe and unsubscribe depend on it being set and cleared together with the helper
        /// list.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Fetches the connection point for the outgoing interface named by the 16-byte IID below,
        /// then starts an empty helper list. It runs only under the lock, from add_ProgressEvent,
        /// when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The Guid(byte[]) constructor requires exactly 16 bytes and throws ArgumentException
            // otherwise. Changing any byte asks the container for a different interface.
            System.Guid tmpIID = new System.Guid(new byte[] {
                    248,
                    70,
                    233,
                    55,
                    127,
                    68,
                    180,
                    71,
                    159,
                    133,
                    23,
                    23,
                    49,
                    158,
                    154,
                    217});
            // If the container has no connection point for this IID, the failing HRESULT surfaces
            // as an exception before either field is assigned, so the next subscription attempt
            // runs Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // A new empty list is created only on this path, which is reached when the connection
            // point is null, the same state remove_ProgressEvent leaves after releasing
            // everything.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call creates and advises a new helper, even for a delegate that is already
        /// subscribed. Adding the same handler twice gives two COM connections, and the handler
        /// then runs twice per event.
        /// </summary>
        public void add_ProgressEvent(GalvoMex._IImportEngineEvents_ProgressEventEventHandler _IImportEngineEvents_ProgressEventEvent)
        {
            // Locks on the provider instance so that Init, Advise and list changes from concurrent
            // add and remove calls cannot interleave; the finally block releases the lock on every
            // path.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    // The connection point is fetched lazily on the first subscription, and again
                    // after a previous unsubscription released it.
                    this.Init();
                }
                GalvoMex._IImportEngineEvents_SinkHelper _IImportEngineEvents_SinkHelperInstance = new GalvoMex._IImportEngineEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise hands the helper to the COM source as its event sink and returns the
                // cookie. If it throws, the helper never enters the list and the lock is still
                // released.
                this.m_ConnectionPoint.Advise(_IImportEngineEvents_SinkHelperInstance, out tmpCookie);
                _IImportEngineEvents_SinkHelperInstance.m_dwCookie = tmpCookie;
                // The delegate is assigned only after Advise returns, so an event raised in
                // between meets a null delegate and the helper's null check drops it.
                _IImportEngineEvents_SinkHelperInstance.m_ProgressEventDelegate = _IImportEngineEvents_ProgressEventEvent;
                // The helper is listed only after Advise succeeds, so every helper in the list
                // holds a live cookie that Unadvise can use.
                m_aEventSinkHelpers.Add(_IImportEngineEvents_SinkHelperInstance);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one helper: the first one, in subscription order, whose delegate equals
        /// the argument. A handler that was never added, or a null argument, changes nothing,
        /// because a null never satisfies the test below.
        /// </summary>
        public void remove_ProgressEvent(GalvoMex._IImportEngineEvents_ProgressEventEventHandler _IImportEngineEvents_ProgressEventEvent)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means there was no subscription yet or everything was already
                // removed. Nothing is detached here, and Init is not called from this path.
                if ((m_aEventSinkHelpers != null))
                {
                    // The count is taken once before the loop. The loop breaks right after
                    // RemoveAt, so the shrunken list is never indexed with this stale count.
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int _Index = 0;
                    if ((0 < tmpCount))
                    {
                        for (
                        ; (_Index < tmpCount); 
                        _Index = (_Index + 1))
                        {
                            GalvoMex._IImportEngineEvents_SinkHelper _IImportEngineEvents_SinkHelperInstance = ((GalvoMex._IImportEngineEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                            // Delegate Equals compares the target and the method. A new delegate
                            // made from the same object's same method therefore matches. Example:
                            // subscribe h twice, then remove h once, and one helper stays.
                            if ((((_IImportEngineEvents_SinkHelperInstance.m_ProgressEventDelegate != null) 
                                        && _IImportEngineEvents_SinkHelperInstance.m_ProgressEventDelegate.Equals(_IImportEngineEvents_ProgressEventEvent)) 
                                        == true))
                            {
                                // The helper leaves the list before Unadvise runs, so if Unadvise
                                // throws, the list no longer refers to it.
                                m_aEventSinkHelpers.RemoveAt(_Index);
                                m_ConnectionPoint.Unadvise(_IImportEngineEvents_SinkHelperInstance.m_dwCookie);
                                // tmpCount is the size before RemoveAt, so a value of 1 means the
                                // list is now empty. With helpers [A], removing A gives tmpCount 1
                                // and releases the connection point. With [A, B] it is 2, and the
                                // connection point stays.
                                if ((tmpCount == 1))
                                {
                                    // ReleaseComObject drops the runtime wrapper's reference to
                                    // the connection point. Nulling both fields puts the provider
                                    // back in its initial state, so the next add_ProgressEvent
                                    // runs Init and builds a new list.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container, cast to IConnectionPointContainer. The cast throws
        /// InvalidCastException if the object does not support that interface. No connection point
        /// is requested until the first subscription.
        /// </summary>
        public _IImportEngineEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Looks up by reflection the non-public instance method named Finalize for this type
            // and invokes it on this object.
            typeof(_IImportEngineEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Tells the garbage collector not to run finalization for this object, since Dispose
            // has already invoked it.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// IDataSourceEvents_SinkHelper
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class IDataSourceEvents_SinkHelper : GalvoMex.IDataSourceEvents
    {
        
        /// <summary>
        /// Delegate that Progress forwards to. It is null until add_Progress assigns it after
        /// Advise, and remove_Progress finds its helper by comparing this field with Equals.
        /// </summary>
        public GalvoMex.IDataSourceEvents_ProgressEventHandler m_ProgressDelegate;
        
        /// <summary>
        /// Connection cookie from Advise. It is 0 until then, and remove_Progress passes it to
        /// Unadvise to detach this helper only.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source through the IDataSourceEvents dispinterface. The value reaches
        /// the delegate unchanged, for example 0.75 stays 0.75.
        /// </summary>
        public void Progress(double progress)
        {
            // Events arriving after Advise but before add_Progress has set the delegate are
            // dropped here rather than throwing.
            if ((this.m_ProgressDelegate != null))
            {
                this.m_ProgressDelegate(progress);
            }
        }
        
        internal IDataSourceEvents_SinkHelper()
        {
            // Both fields start cleared; add_Progress sets the cookie first and the delegate
            // afterwards.
            this.m_dwCookie = 0;
            this.m_ProgressDelegate = null;
        }
    }
    
    /// <summary>
    /// IDataSourceEvents_EventProvider
    /// </summary>
    internal sealed partial class IDataSourceEvents_EventProvider : GalvoMex.IDataSourceEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Fields
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper per subscription, in order. It is null before the first add and after the
        /// last remove, the same states as in the import engine provider.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null here makes add_Progress call Init; remove_Progress sets it back to null when the
        /// last helper goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Gets the connection point for the interface named by the byte-array IID below and starts
        /// an empty helper list. It runs only under the lock from add_Progress.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The array must hold exactly 16 bytes for the Guid constructor. Any change asks the
            // container for a different outgoing interface.
            System.Guid tmpIID = new System.Guid(new byte[] {
                    99,
                    174,
                    10,
                    77,
                    199,
                    235,
                    198,
                    71,
                    148,
                    21,
                    206,
                    116,
                    159,
                    6,
                    13,
                    37});
            // A failure here throws before the fields change, leaving the provider uninitialised
            // so that the next add_Progress tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // Reached only when the connection point was null, so the new list never discards live
            // helpers.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call advises a fresh helper, so one handler subscribed twice is called twice per
        /// Progress event and must be removed twice.
        /// </summary>
        public void add_Progress(GalvoMex.IDataSourceEvents_ProgressEventHandler IDataSourceEvents_ProgressEvent)
        {
            // The provider instance is the lock for all of Init, Advise and the list, shared with
            // remove_Progress.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    // Lazy initialisation, repeated after the last unsubscription has released the
                    // connection point.
                    this.Init();
                }
                GalvoMex.IDataSourceEvents_SinkHelper IDataSourceEvents_SinkHelperInstance = new GalvoMex.IDataSourceEvents_SinkHelper();
                int tmpCookie = 0;
                // If Advise throws, the helper is not listed and the finally block still releases
                // the lock.
                this.m_ConnectionPoint.Advise(IDataSourceEvents_SinkHelperInstance, out tmpCookie);
                IDataSourceEvents_SinkHelperInstance.m_dwCookie = tmpCookie;
                // Set after Advise, so the helper's null check guards the moment in between.
                IDataSourceEvents_SinkHelperInstance.m_ProgressDelegate = IDataSourceEvents_ProgressEvent;
                // Only helpers with a successful Advise are listed, so each one has a cookie
                // Unadvise will accept.
                m_aEventSinkHelpers.Add(IDataSourceEvents_SinkHelperInstance);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches only the first helper, in subscription order, whose delegate equals the
        /// argument. An unknown handler or a null argument leaves everything as it was.
        /// </summary>
        public void remove_Progress(GalvoMex.IDataSourceEvents_ProgressEventHandler IDataSourceEvents_ProgressEvent)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Without a list there is nothing to detach, and this path never initialises the
                // provider.
                if ((m_aEventSinkHelpers != null))
                {
                    // Taken before the loop, which stops right after the single RemoveAt, so the
                    // stale count is never used on the shorter list.
                    int tmpCount = m_aEventSinkHelpers.Count;
                    int _Index = 0;
                    if ((0 < tmpCount))
                    {
                        for (
                        ; (_Index < tmpCount); 
                        _Index = (_Index + 1))
                        {
                            GalvoMex.IDataSourceEvents_SinkHelper IDataSourceEvents_SinkHelperInstance = ((GalvoMex.IDataSourceEvents_SinkHelper)(m_aEventSinkHelpers[_Index]));
                            // Equality is by delegate target and method, so a separately built
                            // delegate for the same handler still matches.
                            if ((((IDataSourceEvents_SinkHelperInstance.m_ProgressDelegate != null) 
                                        && IDataSourceEvents_SinkHelperInstance.m_ProgressDelegate.Equals(IDataSourceEvents_ProgressEvent)) 
                                        == true))
                            {
                                // Removed from the list before Unadvise, so a throwing Unadvise
                                // does not leave the helper listed.
                                m_aEventSinkHelpers.RemoveAt(_Index);
                                m_ConnectionPoint.Unadvise(IDataSourceEvents_SinkHelperInstance.m_dwCookie);
                                // tmpCount holds the size before removal, so 1 means the list just
                                // became empty. For example, [A] minus A releases the connection
                                // point, while [A, B] minus A keeps it.
                                if ((tmpCount == 1))
                                {
                                    // Releases the wrapper's reference to the connection point.
                                    // The nulls that follow restore the state add_Progress treats
                                    // as uninitialised.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public IDataSourceEvents_EventProvider(object container)
        {
            // Casting fails with InvalidCastException if the object lacks
            // IConnectionPointContainer. Nothing else happens until the first subscription.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Uses reflection to invoke the non-public instance Finalize method found for this
            // type; the next call then stops the collector from finalizing again.
            typeof(IDataSourceEvents_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// CCSVDataSourceClass
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("D2A79DBA-9995-4E4A-89F9-9B8B34BADF05")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GalvoMex.IDataSourceEvents\0\0")]
    public class CCSVDataSourceClass : GalvoMex.IDataSource, GalvoMex.CCSVDataSource, GalvoMex.IDataSourceEvents_Event, GalvoMex.IDataSourceError
    {
        
        /// <summary>
        /// The call goes straight to the COM object's IDataSource slot. The name travels as a BSTR
        /// and the value as a VARIANT passed by reference. DispId 3 matches the interface, so
        /// late-bound calls reach the same member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern void SetParameter([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)]ref object Value);
        
        /// <summary>
        /// The file name is marshalled as a BSTR; any failing HRESULT comes back as a .NET
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// The caller's CErrors goes in as an interface pointer, and the records come back as a
        /// CRecords interface reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(5)]
        public virtual extern GalvoMex.CRecords Read([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CErrors Errors);
        
        /// <summary>
        /// Belongs to IDataSourceError and takes and returns an IError interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GalvoMex.IError SpecialiseError([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.IError error);
        
        /// <summary>
        /// The runtime routes add and remove on this event to IDataSourceEvents_EventProvider,
        /// named by ComEventInterfaceAttribute on IDataSourceEvents_Event, so each subscription
        /// advises one sink helper.
        /// </summary>
        public virtual extern event GalvoMex.IDataSourceEvents_ProgressEventHandler Progress;
    }
    
    /// <summary>
    /// CErrorsClass
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("D6410A85-7102-44A7-8BB0-AA1BA9DD2056")]
    public class CErrorsClass : GalvoMex.IErrors, GalvoMex.CErrors
    {
        
        /// <summary>
        /// Source is marshalled as an IDispatch pointer, Description as a BSTR, and both codes as
        /// 32-bit integers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.IDispatch)]object Source, [In()] [MarshalAs(UnmanagedType.BStr)]string Description, [In()]int ErrorCode, [In()]int HelpContext);
        
        /// <summary>
        /// Takes an existing IError object rather than its separate parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void AddError([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.IError error);
    }
    
    /// <summary>
    /// CFieldClass
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("FB368EA0-2EE1-4DB3-904C-02E6881157E3")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class CFieldClass : GalvoMex.IField, GalvoMex.CField
    {
        
        /// <summary>
        /// DispId 4 is shared with set_Value, so late-bound callers see a single Value property
        /// with a get and a put. The result arrives as a VARIANT converted to object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [DispIdAttribute(4)]
        public virtual extern object get_Value();
        
        /// <summary>
        /// The new value travels as a VARIANT by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [DispIdAttribute(4)]
        public virtual extern void set_Value([In()] [MarshalAs(UnmanagedType.Struct)]ref object pVal);
        
        /// <summary>
        /// DispId 5 pairs this getter with set_DefaultValue as one dispatch property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern object get_DefaultValue();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_DefaultValue([In()] [MarshalAs(UnmanagedType.Struct)]ref object pVal);
        
        /// <summary>
        /// Looks up a setting by its string name and returns it as a VARIANT converted to object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispIdAttribute(11)]
        public virtual extern object GetSetting([In()] [MarshalAs(UnmanagedType.BStr)] string setting);
        
        /// <summary>
        /// Unlike set_Value, the new value is passed by value, not by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        public virtual extern void SetSetting([In()] [MarshalAs(UnmanagedType.BStr)] string setting, [In()] [MarshalAs(UnmanagedType.Struct)]object newVal);
        
        /// <summary>
        /// The bool is marshalled with the default rules for this interface; the copy comes back as
        /// a new CField reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GalvoMex.CField Clone([In()] bool recurse);
        
        /// <summary>
        /// The destination is passed as a CField interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        public virtual extern void CopySettingsTo([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.CField destField);
    }
    
    /// <summary>
    /// CFieldErrorsClass
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("9C8BA0C8-D25A-43C7-B5AD-2A64DFE9C980")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class CFieldErrorsClass : GalvoMex.IFieldErrors, GalvoMex.CFieldErrors
    {
        
        /// <summary>
        /// Same shape as CErrorsClass.Add, except that Source is a CField interface instead of an
        /// IDispatch object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField Source, [In()] [MarshalAs(UnmanagedType.BStr)]string Description, [In()]int ErrorCode, [In()]int HelpContext);
    }
    
    /// <summary>
    /// CFieldsClass
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("BED187E3-2BF8-425D-8D14-BEB3076EE63B")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class CFieldsClass : GalvoMex.IFields, GalvoMex.CFields
    {
        
        /// <summary>
        /// Takes a CField interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField Field);
        
        /// <summary>
        /// Looks a field up by its string ID and returns a CField interface reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(4)]
        public virtual extern GalvoMex.CField Find([In()] [MarshalAs(UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        public virtual extern void CleanUp();
    }
    
    /// <summary>
    /// CImportEngineClass
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("432D21A1-E537-4693-8A4F-041BC2E4D896")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GalvoMex._IImportEngineEvents\0\0")]
    public class CImportEngineClass : GalvoMex.IImportEngine, GalvoMex.CImportEngine, GalvoMex._IImportEngineEvents_Event
    {
        
        /// <summary>
        /// The let_ prefix marks a by-value property put. There is no matching getter, so from .NET
        /// these properties can only be set. This one accepts a CCSVDataSource interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void let_DataSource([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.CCSVDataSource pVal);
        
        /// <summary>
        /// Accepts any IDataSink implementation, including an IDataSink2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void let_DataSink([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.IDataSink pVal);
        
        /// <summary>
        /// Takes an MSXML2 DOM document interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void let_SourceSchema([In()] [MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 pVal);
        
        /// <summary>
        /// Source is a BSTR, and the error collection comes back through the out parameter as a
        /// CErrors interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        public virtual extern void Import([In()] [MarshalAs(UnmanagedType.BStr)] string Source, [MarshalAs(UnmanagedType.Interface)] out GalvoMex.CErrors pErrors);
        
        /// <summary>
        /// Add and remove go to _IImportEngineEvents_EventProvider through
        /// ComEventInterfaceAttribute on _IImportEngineEvents_Event, which advises one sink helper
        /// per handler.
        /// </summary>
        public virtual extern event GalvoMex._IImportEngineEvents_ProgressEventEventHandler ProgressEvent;
    }
    
    /// <summary>
    /// CRecordsClass
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("FC441AF1-7238-42B9-BF13-21DFD98A1550")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class CRecordsClass : GalvoMex.IRecords, GalvoMex.CRecords
    {
        
        /// <summary>
        /// Adds a CRecord interface pointer to the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CRecord Record);
    }
    
    /// <summary>
    /// CTransformationClass
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("685BAA8B-2172-48F8-BF22-D437431A84CF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class CTransformationClass : GalvoMex.ITransformation2, GalvoMex.CTransformation, GalvoMex.ITransformation
    {
        
        /// <summary>
        /// These public members implement ITransformation2, and through it the CTransformation
        /// coclass interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 Schema);
        
        /// <summary>
        /// Takes a CRecords source and a CErrors collection, and returns a CRecords reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(3)]
        public virtual extern GalvoMex.CRecords Transform([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CRecords Source, [In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CErrors Errors);
        
        /// <summary>
        /// Takes and returns a CField interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GalvoMex.CField TransformErrorField([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField sinkField);
        
        /// <summary>
        /// ITransformation is a separate COM interface, so its members are implemented explicitly
        /// here and are reached only through an ITransformation reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void GalvoMex.ITransformation.Load([In()] [MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 Schema);

        /// <summary>
        /// This property is declared only on ITransformation, so callers must cast to that
        /// interface to read or set the fields.
        /// </summary>
        extern GalvoMex.CFields GalvoMex.ITransformation.SinkFields
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Explicit ITransformation implementation, with the same signature as the ITransformation2
        /// member but a different interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern GalvoMex.CRecords GalvoMex.ITransformation.Transform([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CRecords Source, [In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CErrors Errors);
        
        /// <summary>
        /// Reached only through an ITransformation reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern GalvoMex.CField GalvoMex.ITransformation.TransformErrorField([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField sinkField);
    }

    /// <summary>
    /// FieldType Enumeration
    /// </summary>
    [GuidAttribute("EF1F0A66-E5B9-4F35-A18E-B3812A28230F")]
    public enum FieldType
    {
        
        /// <summary>
        /// The members take implicit values 0 to 5 in declaration order, so this one is 0 and
        /// _dalrono_ft_Decimal is 3. Reordering or inserting members changes the numbers passed
        /// across COM.
        /// </summary>
        _dalrono_ft_String,
        
        _dalrono_ft_Boolean,
        
        _dalrono_ft_Integer,
        
        _dalrono_ft_Decimal,
        
        _dalrono_ft_DateTime,
        
        /// <summary>
        /// Last member, value 5.
        /// </summary>
        _dalrono_ft_Fields,
    }

    /// <summary>
    /// IDataSink Interface
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("15F73635-45B2-4DFF-8300-A3C0B6EB68EB")]
    public interface IDataSink
    {
        
        /// <summary>
        /// Read-only name, returned as a BSTR.
        /// </summary>
        [DispIdAttribute(1)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only MSXML2 DOM document.
        /// </summary>
        [DispIdAttribute(2)]
        MSXML2.IXMLDOMDocument2 Schema
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Takes one CRecord and returns an IError interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GalvoMex.IError Write([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.CRecord Record);
    }

    /// <summary>
    /// IDataSink2 Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("D7CC72B0-54EC-4B7C-9082-995DE8FB5032")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDataSink2 : GalvoMex.IDataSink
    {
        
        /// <summary>
        /// ComImport interfaces do not inherit vtable slots from their base, so the three IDataSink
        /// members are declared again with new and the same DispIds to keep the same slot order
        /// ahead of UnusedFields.
        /// </summary>
        [DispIdAttribute(1)]
        new string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispIdAttribute(2)]
        new MSXML2.IXMLDOMDocument2 Schema
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new GalvoMex.IError Write([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.CRecord Record);
        
        /// <summary>
        /// Write-only: only a setter is declared, at DispId 4, after the repeated members.
        /// </summary>
        [DispIdAttribute(4)]
        GalvoMex.CFields UnusedFields
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(4)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// IDataSource Interface
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("736BBEA2-5020-49DE-8787-24336A25E7A4")]
    public interface IDataSource
    {
        
        /// <summary>
        /// Same DispIds 3 to 5 as the CCSVDataSourceClass members, so early-bound and late-bound
        /// calls reach the same methods.
        /// </summary>
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetParameter([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] ref object Value);

        /// <summary>
        /// The file name goes across as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        void Load([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Takes a CErrors interface and returns a CRecords interface.
        /// </summary>
        [DispIdAttribute(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        GalvoMex.CRecords Read([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.CErrors Errors);
    }

    /// <summary>
    /// IDataSourceError Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("116E1ECE-8364-406E-96ED-469EE5876586")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDataSourceError
    {
        
        /// <summary>
        /// Takes and returns IError interface pointers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        GalvoMex.IError SpecialiseError([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.IError error);
    }
    /// <summary>
    /// _IImportEngineEvents Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("37E946F8-447F-47B4-9F85-1717319E9AD9")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IImportEngineEvents
    {
        
        /// <summary>
        /// As a dispinterface, the source invokes this through IDispatch;
        /// _IImportEngineEvents_SinkHelper implements it and receives the progress value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProgressEvent([In()] double progress);
    }

    /// <summary>
    /// _IImportEngineEvents_Event Interface
    /// </summary>
    [ComEventInterfaceAttribute(typeof(GalvoMex._IImportEngineEvents), typeof(GalvoMex._IImportEngineEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisibleAttribute(false)]
    public interface _IImportEngineEvents_Event
    {
        
        /// <summary>
        /// Subscribing through a CImportEngine or CImportEngineClass reference ends up in
        /// _IImportEngineEvents_EventProvider.add_ProgressEvent.
        /// </summary>
        event GalvoMex._IImportEngineEvents_ProgressEventEventHandler ProgressEvent;
    }

    /// <summary>
    /// _IImportEngineEvents_ProgressEventEventHandler Delegate
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _IImportEngineEvents_ProgressEventEventHandler(double progress);

    /// <summary>
    /// The importer joins each provider to its _Event interface; the event accessors go to the
    /// provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class _IImportEngineEvents_EventProvider
    {
        
        /// <summary>
        /// Explicit implementation of the _Event interface's event that forwards each add and
        /// remove to the provider's locked methods, so handlers are advised and unadvised one at a
        /// time.
        /// </summary>
        event GalvoMex._IImportEngineEvents_ProgressEventEventHandler GalvoMex._IImportEngineEvents_Event.ProgressEvent
        {
            add { this.add_ProgressEvent(value); }
            remove { this.remove_ProgressEvent(value); }
        }
    }

    /// <summary>
    /// IDataSourceEvents Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("4D0AAE63-EBC7-47C6-9415-CE749F060D25")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface IDataSourceEvents
    {
        
        /// <summary>
        /// Called by the COM data source through IDispatch; IDataSourceEvents_SinkHelper implements
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Progress([In()] double progress);
    }

    /// <summary>
    /// IDataSourceEvents_Event Interface
    /// </summary>
    [ComEventInterfaceAttribute(typeof(GalvoMex.IDataSourceEvents), typeof(GalvoMex.IDataSourceEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisibleAttribute(false)]
    public interface IDataSourceEvents_Event
    {
        
        /// <summary>
        /// Subscribing through a CCSVDataSource reference leads to
        /// IDataSourceEvents_EventProvider.add_Progress.
        /// </summary>
        event GalvoMex.IDataSourceEvents_ProgressEventHandler Progress;
    }

    /// <summary>
    /// IDataSourceEvents_ProgressEventHandler Delegate
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IDataSourceEvents_ProgressEventHandler(double progress);

    internal sealed partial class IDataSourceEvents_EventProvider
    {
        
        /// <summary>
        /// Forwards add and remove on the Progress event to the provider's locked methods.
        /// </summary>
        event GalvoMex.IDataSourceEvents_ProgressEventHandler GalvoMex.IDataSourceEvents_Event.Progress
        {
            add { this.add_Progress(value); }
            remove { this.remove_Progress(value); }
        }
    }

    /// <summary>
    /// CCSVDataSource coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("736BBEA2-5020-49DE-8787-24336A25E7A4")]
    [CoClassAttribute(typeof(GalvoMex.CCSVDataSourceClass))]
    public interface CCSVDataSource : GalvoMex.IDataSource, GalvoMex.IDataSourceEvents_Event
    {
    }

    /// <summary>
    /// IError Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F9C8FBC4-84F1-4854-9FA8-ACF6277F1375")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IError
    {
    }

    /// <summary>
    /// IErrors Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("37DA58BF-C1D0-40EE-8DA8-781A5140F857")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IErrors
    {
        
        /// <summary>
        /// Same parameters and DispIds as CErrorsClass.Add: IDispatch source, BSTR description, and
        /// two 32-bit codes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        void Add([In()] [MarshalAs(UnmanagedType.IDispatch)]object Source, [In()] [MarshalAs(UnmanagedType.BStr)]string Description, [In()]int ErrorCode, [In()]int HelpContext);
        
        /// <summary>
        /// Adds an already built IError.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        void AddError([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.IError error);
    }

    /// <summary>
    /// CErrors coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("37DA58BF-C1D0-40EE-8DA8-781A5140F857")]
    [CoClassAttribute(typeof(GalvoMex.CErrorsClass))]
    public interface CErrors : GalvoMex.IErrors
    {
    }

    /// <summary>
    /// IField Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("37306DB7-403D-4434-870F-F8909DC988E7")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IField
    {
        
        /// <summary>
        /// Get and put share DispId 4 and form one dispatch property named Value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [DispIdAttribute(4)]
        object get_Value();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [DispIdAttribute(4)]
        void set_Value([In()] [MarshalAs(UnmanagedType.Struct)]ref object pVal);
        
        /// <summary>
        /// DispId 5 pairs with set_DefaultValue in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        object get_DefaultValue();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_DefaultValue([In()] [MarshalAs(UnmanagedType.Struct)]ref object pVal);
        
        /// <summary>
        /// Reads a setting by its string name as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispIdAttribute(11)]
        object GetSetting([In()] [MarshalAs(UnmanagedType.BStr)] string setting);
        
        /// <summary>
        /// Writes a setting; the value goes across as a VARIANT passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        void SetSetting([In()] [MarshalAs(UnmanagedType.BStr)] string setting, [In()] [MarshalAs(UnmanagedType.Struct)]object newVal);
        
        /// <summary>
        /// Returns a new CField reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GalvoMex.CField Clone([In()] bool recurse);
        
        /// <summary>
        /// The target field is passed as a CField interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        void CopySettingsTo([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.CField destField);
    }

    /// <summary>
    /// CField coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("37306DB7-403D-4434-870F-F8909DC988E7")]
    [CoClassAttribute(typeof(GalvoMex.CFieldClass))]
    public interface CField : GalvoMex.IField
    {
    }

    /// <summary>
    /// IFieldErrors Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("89C7A78C-EAEF-4C48-88C6-B6B2E8B2B638")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFieldErrors
    {
        
        /// <summary>
        /// Source is a CField interface here, unlike IErrors.Add, which takes an IDispatch object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField Source, [In()] [MarshalAs(UnmanagedType.BStr)]string Description, [In()]int ErrorCode, [In()]int HelpContext);
    }

    /// <summary>
    /// CFieldErrors coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("89C7A78C-EAEF-4C48-88C6-B6B2E8B2B638")]
    [CoClassAttribute(typeof(GalvoMex.CFieldErrorsClass))]
    public interface CFieldErrors : GalvoMex.IFieldErrors
    {
    }

    /// <summary>
    /// IFields Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("65702BCA-3C73-4FF8-9BC5-E4A90C658A58")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFields
    {
        
        /// <summary>
        /// Adds a CField to the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField Field);
        
        /// <summary>
        /// Finds a field by its string ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(4)]
        GalvoMex.CField Find([In()] [MarshalAs(UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        void CleanUp();
    }

    /// <summary>
    /// CFields coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("65702BCA-3C73-4FF8-9BC5-E4A90C658A58")]
    [CoClassAttribute(typeof(GalvoMex.CFieldsClass))]
    public interface CFields : GalvoMex.IFields
    {
    }

    /// <summary>
    /// IImportEngine Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("E67C6742-3779-4F28-B99C-9EDE06E9D920")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IImportEngine
    {
        
        /// <summary>
        /// Set-only property put; there is no getter in this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_DataSource([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.CCSVDataSource pVal);
        
        /// <summary>
        /// Set-only data sink property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_DataSink([In()] [MarshalAs(UnmanagedType.Interface)] GalvoMex.IDataSink pVal);
        
        /// <summary>
        /// Set-only MSXML2 schema document.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void let_SourceSchema([In()] [MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 pVal);
        
        /// <summary>
        /// Errors come back through the out parameter as a CErrors interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        void Import([In()] [MarshalAs(UnmanagedType.BStr)] string Source, [MarshalAs(UnmanagedType.Interface)] out GalvoMex.CErrors pErrors);
    }

    /// <summary>
    /// CImportEngine coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("E67C6742-3779-4F28-B99C-9EDE06E9D920")]
    [CoClassAttribute(typeof(GalvoMex.CImportEngineClass))]
    public interface CImportEngine : GalvoMex.IImportEngine, GalvoMex._IImportEngineEvents_Event
    {
    }

    /// <summary>
    /// CRecord coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("7126A6D0-831B-4CC0-9F72-F38E8CC85CB2")]
    public interface CRecord
    {
    }

    /// <summary>
    /// IRecords Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("1DF9A225-5160-4422-AE54-AA22133A538A")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRecords
    {
        
        /// <summary>
        /// Takes a CRecord interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CRecord Record);
    }

    /// <summary>
    /// CRecords coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("1DF9A225-5160-4422-AE54-AA22133A538A")]
    [CoClassAttribute(typeof(GalvoMex.CRecordsClass))]
    public interface CRecords : GalvoMex.IRecords
    {
    }

    /// <summary>
    /// ITransformation Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F716D3F0-C5F4-4DA2-8912-CB63D615459F")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITransformation
    {
        
        /// <summary>
        /// DispIds 1 to 4 here; ITransformation2 repeats 1, 3 and 4 but has no SinkFields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        void Load([In()] [MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 Schema);
        
        /// <summary>
        /// Readable and writable, both at DispId 2.
        /// </summary>
        [DispIdAttribute(2)]
        GalvoMex.CFields SinkFields
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Takes CRecords and CErrors interface pointers and returns CRecords.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(3)]
        GalvoMex.CRecords Transform([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CRecords Source, [In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CErrors Errors);
        
        /// <summary>
        /// Takes and returns a CField interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GalvoMex.CField TransformErrorField([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField sinkField);
    }

    /// <summary>
    /// ITransformation2 Interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("3D031BFC-5C5F-45D5-9925-6CDC34F3C8A0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITransformation2
    {
        
        /// <summary>
        /// Same DispIds as ITransformation except that 2 is absent, because SinkFields is not
        /// declared here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        void Load([In()] [MarshalAs(UnmanagedType.Interface)] MSXML2.IXMLDOMDocument2 Schema);
        
        /// <summary>
        /// Takes CRecords and CErrors interface pointers and returns CRecords.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(3)]
        GalvoMex.CRecords Transform([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CRecords Source, [In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CErrors Errors);
        
        /// <summary>
        /// Takes and returns a CField interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GalvoMex.CField TransformErrorField([In()] [MarshalAs(UnmanagedType.Interface)]GalvoMex.CField sinkField);
    }

    /// <summary>
    /// CTransformation coclass interface
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("3D031BFC-5C5F-45D5-9925-6CDC34F3C8A0")]
    [CoClassAttribute(typeof(GalvoMex.CTransformationClass))]
    public interface CTransformation : GalvoMex.ITransformation2
    {
    }
}

#pragma warning restore 1591
