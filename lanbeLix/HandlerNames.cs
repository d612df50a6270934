/*
 * Holds string keys as constants. The shown code uses them as setting names and as handler item
 * names passed to the client proxy, so every call refers to a key by constant rather than by
 * repeating a literal.
 */
namespace lanbeLix
{
    /// <summary>
    /// Holds only constants. Changing a value changes the key looked up at runtime, so settings or
    /// handlers that still use the old string would no longer match.
    /// </summary>
    public class HandlerNames
    {
        public const string CloseHostWindow = "CloseHostWindow";
        public const string LaunchpadSettingsFile = "LaunchpadSettingsFile";

        /// <summary>
        /// The value is not the same as the member name. LaunchpadManager reads this key through
        /// GetSetting and parses it with bool.TryParse, so a missing or unparseable value counts as
        /// false.
        /// </summary>
        public const string DontShowAgain = "DoNotShowAgain";
        public const string PayrollVersion = "PayrollVersion";
        public const string CompanyName = "CompanyName";
        public const string ProcessDate = "ProcessDate";
        public const string RtiStartDate = "RtiStartDate";
        public const string InvokeDialog = "InvokeDialog";
        public const string InvokeCompanyDialog = "InvokeCompanyDialog";
        public const string InvokeESubsSettingDialog = "InvokeESubsSettingDialog";
        public const string EmployeeCount = "EmployeeCount";
        public const string TaxDistrict = "TaxDistrict";
        public const string TaxReference = "TaxReference";
        public const string AccountsOfficeReference = "AccountsOfficeReference";
        public const string TaxWeek = "TaxWeek";
        public const string TaxMonth = "TaxMonth";
        public const string TaxYear = "TaxYear";
        public const string InvokeRtiCentreDialog = "InvokeRtiCentreDialog";
        public const string ExternalLink = "ExternalLink";
        public const string InvokePayElementsDialog = "InvokePayElementsDialog";
        public const string ProductFeatureSet = "ProductFeatureSet";
        public const string InvokeEmployerAlignmentSubmissionDialog = "InvokeEmployerAlignmentSubmissionDialog";
        public const string InvokePensionSchemesDialog = "InvokePensionSchemesDialog";
        public const string InvokeHolidaySchemesDialog = "InvokeHolidaySchemesDialog";
        public const string InvokeNominalSettingsDialog = "InvokeNominalSettingsDialog";
        public const string InvokeBackupWizardDialog = "InvokeBackupWizardDialog";
        public const string InvokeAccessRightsDialog = "InvokeAccessRightsDialog";
        public const string InvokeInternetOptionsDialog = "InvokeInternetOptionsDialog";
        public const string InvokeHelpCentreDialog = "InvokeHelpCentreDialog";
        public const string InvokeCheckDataDialog = "InvokeCheckDataDialog";
        public const string PrintReport = "PrintReport";
        /// <summary>
        /// LaunchpadManager writes an empty string under this key when the date from GetSnoozeDate
        /// has passed or cannot be parsed as dd-MM-yyyy.
        /// </summary>
        public const string SnoozeUntil = "SnoozeUntil";
        public const string InvokeSSPLegislationDialog = "InvokeSSPLegislationDialog";
        public const string InvokeSPPLegislationDialog = "InvokeSPPLegislationDialog";
        /// <summary>
        /// LaunchWebHelp first checks Handles for this key. It then calls Handle with the help id
        /// as text and unboxes the result as a bool.
        /// </summary>
        public const string WinHelpHandler = "WinHelpHandler";
        public const string InvokeAdvancedDataImport = "InvokeAdvancedDataImport";
        public const string ImportTypes = "ImportTypes";
        public const string CanRunExcel = "CanRunExcel";
        public const string CanRunWord = "CanRunWord";
        public const string CanRunOutlook = "CanRunOutlook";
        /// <summary>
        /// Lookups by string must use the value, which does not match the member name.
        /// </summary>
        public const string CreateOutlookReminders = "PlanRemindersHandler";
        public const string ExportAEPlanToExcel = "ExportAEPlanToExcel";
        public const string RunMailMerge = "RunMailMerge";
        public const string StagingDate = "StagingDate";
        public const string TPRStagingDate = "TPRStagingDate";
        public const string InvokeSalaryReviewDialog = "InvokeSalaryReviewDialog";
        public const string LaunchFPSViewer = "LaunchFPSViewer";
        public const string InvokePensionCorrespondenceDialog = "InvokePensionCorrespondenceDialog";
        public const string InvokeWorkerPostponementDialog = "InvokeWorkerPostponementDialog";
        public const string PensionModuleAvailable = "PensionModuleAvailable";
        public const string IsOutlookRunning = "IsOutlookRunning";
        public const string IsTieredPensionsAvailable = "IsTieredPensionsAvailable";
        public const string InvokeTPInitialSetupDialog = "InvokeTPInitialSetupDialog";
        public const string IsPaymentsAvailable = "IsPaymentsAvailable";
        public const string IsPayslipsAvailable = "IsPayslipsAvailable";
        public const string IsPayslipsLicensed = "IsPayslipsLicensed";
        public const string InvokeAPGlobalChangesDialog = "InvokeAPGlobalChangesDialog";
        public const string InvokeEmployeeDialogAnalysisTab = "InvokeEmployeeDialogAnalysisTab";
        public const string InvokePreUpdateReportsDialogAPFolder = "InvokePreUpdateReportsDialogAPFolder";
        public const string AutomatedPayslipsSerialNumber = "AutomatedPayslipsSerialNumber";
        public const string PayrollAccountNumber = "PayrollAccountNumber";
        public const string PayrollSerialNumber = "PayrollSerialNumber";
        public const string DownloadFile = "DownloadFile";
        public const string FileBrowser = "FileBrowser";
        public const string ApplicationPath = "ApplicationPath";
        public const string BuildVersion = "BuildVersion";
        public const string EYUFix = "EYUFix";
        public const string FPSFix = "FPSFix";
    }
}
