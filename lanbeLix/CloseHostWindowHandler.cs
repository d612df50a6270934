namespace lanbeLix
{
    /// <summary>
    /// This handler provides support for the launchpad to enable the host to close the launchpad.
    /// </summary>
    public class CloseHostWindowHandler : IClientHandler
    {
        private IHostWindow _hostWindow;

        public CloseHostWindowHandler(IHostWindow hostWindow)
        {
            _hostWindow = hostWindow;
        }

        public string GetName() => "CloseHostWindow";
        public string GetValue() => string.Empty;

        public object Handle(string value)
        {
            if (_hostWindow != null)
            {
                _hostWindow.Close();
                // Clearing the reference turns a repeated close request into a no-op that still
                // returns true, rather than closing a window that is already closed.
                _hostWindow = null;
            }

            return true;
        }
    }
}
