namespace lanbeLix
{
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    /// <summary>
    /// A very basic method to check if outlook is running.<br/>
    /// </summary>
    [Export(typeof(IClientHandler))]
    public class IsOutlookRunningHandler: IClientHandler
    {
        public string GetName() => "IsOutlookRunning";
        public string GetValue() => string.Empty;

        /// <summary>
        /// True when any local process is named OUTLOOK. The value argument is ignored.
        /// </summary>
        public object Handle(string value) => Process.GetProcessesByName("OUTLOOK").Length > 0;
    }
}
