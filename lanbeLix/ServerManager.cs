/*
 * Answers server questions for the launchpad from a base URI and the server-side settings file.
 * Initialise must be called first: it stores the config, resolves the base URI and loads
 * ServerLaunchpadSettings, and a failure to download or parse that file propagates out. Page
 * lookups then read those settings, returning null, version 0 or an empty string when nothing was
 * loaded. The availability checks probe the network through wininet and a web request.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace lanbeLix
{
    public class ServerManager : IServerManager
    {
        private string _baseUri = null;
        private ILaunchpadSettings _settings = null;
        private ILaunchpadConfig _config = null;

        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref int connectionDescription, int reservedValue);

        #region IServerManager Members

        /// <summary>
        /// _config and _baseUri are stored before the load, so after a failed load the availability
        /// checks still work and page lookups fall back to defaults.
        /// </summary>
        public void Initialise(ILaunchpadConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            _config = config;
            _baseUri = config.BaseUri;

            Uri uri;
            if (Uri.TryCreate(_baseUri, UriKind.RelativeOrAbsolute, out uri))
            {
                ServerLaunchpadSettings settings = new ServerLaunchpadSettings(uri);
                if (settings != null) { settings.Load(); }
                _settings = settings;
            }
            else
            {
                throw new InvalidOperationException("Invalid base url specified for server settings");
            }
        }

        public bool IsConnectionAvailable()
        {
            int connectionAvailable = 0;
            // Only the boolean result is used; the connection flags written into
            // connectionAvailable are ignored.
            return InternetGetConnectedState(ref connectionAvailable, 0);
        }

        public bool IsHostAvailable()
        {
            Uri uri = null;
            if (IsConnectionAvailable() && Uri.TryCreate(_baseUri, UriKind.RelativeOrAbsolute, out uri))
            {
                StringBuilder hostUri = new StringBuilder(uri.ToString());
                // A backslash is appended unless the base already ends with either slash, and then
                // the settings file name; the result is the address probed.
                if (!hostUri.ToString().EndsWith("\\") && !hostUri.ToString().EndsWith("/")) { hostUri.Append("\\"); }
                hostUri.Append("ServerConfig.xml");
                return IsHostAvailable(hostUri.ToString());
            }
            return false;
        }

        /// <summary>
        /// A file response always counts as available, and an HTTP response only with status 200.
        /// Any other response type, or any exception, returns false; this includes the WebException
        /// thrown for error statuses.
        /// </summary>
        public bool IsHostAvailable(string host)
        {
            try
            {
                WebRequest request = WebRequest.Create(host);
                WebResponse response = request.GetResponse();
                if (response is FileWebResponse)
                {
                    response.Close();
                    return true;
                }
                else
                {
                    HttpWebResponse httpResponse = response as HttpWebResponse;
                    if (httpResponse != null && HttpStatusCode.OK == httpResponse.StatusCode)
                    {
                        response.Close();
                        return true;
                    }
                }
                response.Close();                
            }
            catch (Exception) { }
            return false;
        }

        private bool TryGetPageName(int pageId, out string page)
        {
            page = string.Empty;

            // In test-in-live mode every page id maps to the harness URL, whatever the settings
            // hold.
            if (_config != null && _config.TestInLive)
            {                
                page = _config.TestHarnessUrl;
                return true;
            }
            else
            {
                return _settings != null ? _settings.TryGetPageName(pageId, out page) : false;
            }
        }

        /// <summary>
        /// An absolute page name keeps only its path and query, re-rooted on the base URI, so
        /// /a/b.htm?x=1 from any host lands on the base server. A relative name is resolved against
        /// the base. A failed TryCreate sets its out value to null, so every failure path returns
        /// null.
        /// </summary>
        public Uri GetUri(int pageId)
        {
            string pageName;
            Uri baseUri = null;
            if (TryGetPageName(pageId, out pageName) && Uri.TryCreate(_baseUri, UriKind.RelativeOrAbsolute, out baseUri))
            {
                Uri uri;
                if (Uri.TryCreate(pageName, UriKind.RelativeOrAbsolute, out uri))
                {
                    if (uri.IsAbsoluteUri)
                    {
                        if (Uri.TryCreate(baseUri, uri.PathAndQuery, out uri)) { return uri; }
                    }
                    else
                    {
                        if (Uri.TryCreate(baseUri, uri, out uri)) { return uri; }
                    }
                }
                return uri;
            }
            return null;
        }

        public int GetPageVersion(int pageId)
        {
            // Returns version 0 when no settings were loaded or when the page has no version.
            int version = 0;
            if (_settings != null)
            {
                _settings.TryGetPageVersion(pageId, out version);
            }
            return version;
        }

        public string GetSetting(int pageId, string name)
        {
            return _settings != null ? _settings.GetSetting(pageId, name) : string.Empty;
        }

        #endregion
    }
}
