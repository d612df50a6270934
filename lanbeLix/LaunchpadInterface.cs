/*
 * Declares the contracts the launchpad is assembled from. A client proxy takes handler
 * registrations, answers named items, and stores per-page versions, snooze dates and settings. A
 * server manager checks connectivity and maps page ids to URIs, versions and settings. Host window
 * types display a page, and further interfaces supply configuration and settings. A second
 * namespace declares minimal Outlook COM types marked with TypeIdentifier, so the runtime treats
 * them as Outlook's own types by GUID and name through type equivalence.
 */
using System;
using Microsoft.Office.Interop.Outlook;

namespace lanbeLix
{
    /// <summary>
    /// Each member has an explicit value, so reordering members keeps every page's number, while
    /// editing a value changes it.
    /// </summary>
    public enum WebPage
    {
        AdviceCentre = 1,
        RTICentreV19_Welcome = 2,
        ShowMeHowV19_Welcome = 3,
        WorkbooksFPS = 4,
        WorkbooksEAS = 5,
        WorkbooksNVR = 6,
        WorkbooksEPS = 7,
        WorkbooksEYD = 8,
        PensionCentreV20_Welcome = 9,
        ShowMeHowV20_Welcome = 10,
        PensionCentreV20_Assess = 11,
        PensionCentreV20_CheckProcesses = 12,
        PensionCentreV20_Postponement = 13,
        PensionCentreV20_CommunicateToEmployees = 14,
        AdviceCentreV20 = 15,
        WorkbooksEYU = 16,
        WorkbooksFPSA = 17,
        PensionCentreV21_Welcome = 18,
        PensionCentreV21_TP_Contributions = 19,
        PensionCentreV21_TP_Tiers = 20,
        PensionCentreV21_TP_CreatingYourNHSScheme = 21,
        ShowMeHowV21_Welcome = 22,
        ShowMeHow_AP_CommonQuestions = 23,
        AdviceCentreV21 = 24,
        ShowMeHow_AP_AdditionalSupport = 25,
        PaymentsCentreV21_Welcome = 26,
        PensionCentreV21_CommunicateToEmployees = 27,
    }

    /// <summary>
    /// Handle takes a string argument and returns an untyped object, so each caller casts the
    /// result itself; LaunchWebHelp, for one, unboxes it as a bool.
    /// </summary>
    public interface IClientHandler
    {
        string GetName();
        string GetValue();

        object Handle(string value);
    }

    /// <summary>
    /// Where a handler may be absent, check Handles before Handle, as LaunchWebHelp does. The
    /// snooze date is set from separate day, month and year values but returned as one string,
    /// which LaunchpadManager parses as dd-MM-yyyy.
    /// </summary>
    public interface IClientProxy
    {
        void RegisterHandler(IClientHandler handler);
        void RegisterHandlersFromAssemblies();

        bool Handles(string item);
        object Handle(string item);
        object Handle(string item, string args);
        string GetValue(string item);

        int GetPageVersion(int pageID);
        void SetPageVersion(int pageID, int version);

        void SetSnoozeDate(int pageId, int day, int month, int year);
        string GetSnoozeDate(int pageId);

        string GetSetting(int pageID, string name);
        void SetSetting(int pageID, string name, string value);
    }

    public interface IHostWindow
    {
        void SetSize(int width, int height, bool canResize);

        void Close();

        void Show(IntPtr owner, Uri uri);
        void Show(IntPtr owner, Uri uri, bool hidden);
        void ForceShow(IntPtr owner);
        bool Focus();
    }

    public interface IHostWindowManager
    {
        /// <summary>
        /// serverManager and pageID default to null and 0. LaunchpadManager relies on these
        /// defaults when it opens a window for an arbitrary URL rather than a numbered page.
        /// </summary>
        IHostWindow CreateHostWindow(IClientProxy clientProxy, IServerManager serverManager = null, int pageID = 0);
        void ConfigureHostWindow(IHostWindow hostWindow, IServerManager serverManager, int pageID);
        void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager);
        void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash);
        void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash, bool hidden);
    }

    public interface ILaunchpadConfig
    {
        string BaseUri { get; }
        bool TestInLive { get; }
        string TestHarnessUrl { get; }
    }

    public interface ILaunchpadConfigManager
    {
        ILaunchpadConfig Load();
    }

    /// <summary>
    /// The overloads differ only in which of forceShow, hash and hidden are supplied.
    /// LaunchpadManager fills the omitted ones with false and an empty string.
    /// </summary>
    public interface ILaunchpadManager
    {
        void Launch(IntPtr parent, string url);
        void Launch(IntPtr parent, int pageId);
        void Launch(IntPtr parent, int pageId, bool forceShow);
        void Launch(IntPtr parent, int pageId, bool forceShow, string hash);
        void Launch(IntPtr parent, int pageId, bool forceShow, string hash, bool hidden);
        void RegisterHandler(IClientHandler handler);
    }

    /// <summary>
    /// LaunchpadManager implements both this and ILaunchpadManager.
    /// </summary>
    public interface ILaunchpadManager2
    {
        bool LaunchWebHelp(IntPtr parent, int id);
    }

    /// <summary>
    /// The TryGet methods report through their return value whether the page is known.
    /// ServerManager falls back to version 0 or to no page name when they return false.
    /// </summary>
    public interface ILaunchpadSettings
    {
        bool Save();
        void Load();

        string GetSetting(int pageId, string name);
        void SetSetting(int pageId, string name, string value);

        bool TryGetPageName(int pageId, out string page);
        bool TryGetPageVersion(int pageId, out int version);
        void SetPageVersion(int pageId, int version);
    }

    public interface IScriptableObject
    {
        string GetCompanyName();
        DateTime GetProcessingDate();
        int GetEmployeeCount();
        string GetTaxPeriod();
        DateTime GetRtiStartDate();
    }

    /// <summary>
    /// Initialise must run before the other members. ServerManager takes its base URI and loaded
    /// settings from it, and returns null, 0 or an empty string when they are missing.
    /// </summary>
    public interface IServerManager
    {
        void Initialise(ILaunchpadConfig config);

        bool IsConnectionAvailable();
        bool IsHostAvailable();
        bool IsHostAvailable(string host);

        Uri GetUri(int pageId);
        int GetPageVersion(int pageId);
        string GetSetting(int pageId, string name);
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Declared locally with TypeIdentifier so the runtime matches these types to Outlook's own
    /// through type equivalence.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
    public enum OlItemType
    {
        olMailItem,
        olAppointmentItem,
        olContactItem,
        olTaskItem,
        olJournalItem,
        olNoteItem,
        olPostItem,
        olDistributionListItem
    }

    /// <summary>
    /// _Application and Application carry the same GUID. CreateItem returns an IDispatch object
    /// that the caller casts to the item interface it asked for.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("00063001-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeIdentifier]
    public interface _Application
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(266)]
        object CreateItem([System.Runtime.InteropServices.In] OlItemType ItemType);
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("00063001-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeIdentifier]
    public interface Application : _Application
    {
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("00063035-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeIdentifier]
    public interface _TaskItem
    {
        string Subject { [System.Runtime.InteropServices.DispId(55)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.DispId(55)] set; }
        [System.Runtime.InteropServices.DispId(61512)]
        void Save();
        [System.Runtime.InteropServices.DispId(34050)]
        System.DateTime ReminderTime { get; [param: System.Runtime.InteropServices.In][System.Runtime.InteropServices.DispId(34050)] set; }
        [System.Runtime.InteropServices.DispId(34051)]
        bool ReminderSet { get; [param: System.Runtime.InteropServices.In][System.Runtime.InteropServices.DispId(34051)] set; }
        [System.Runtime.InteropServices.DispId(33028)]
        System.DateTime StartDate { get; [param: System.Runtime.InteropServices.In][System.Runtime.InteropServices.DispId(33028)] set; }
    }
}
