using System.IO;
using Sage.Authorisation;
using Sage.BankFeeds.Client.Common;

namespace Sage.BankFeeds.Client.OAuth
{
    /// <summary>
    /// Signs in with SageID and keeps the access token under the data path, so later sessions reuse it
    /// until Cleanup removes it.
    /// </summary>
    public class SageIDLogin
    {
        private const string TokenFileName = "SageID.token";

        private readonly string _tokenFile;

        public SageIDLogin(string dataPath)
        {
            _tokenFile = Path.Combine(dataPath ?? string.Empty, TokenFileName);
        }

        /// <summary>
        /// The stored token, else a new one from the sign-in, retried on timeouts by the SageID policy.
        /// </summary>
        public string GetAuthorisationToken()
        {
            if (File.Exists(_tokenFile))
            {
                return File.ReadAllText(_tokenFile);
            }

            string token = SageIDExtensions.DefaultSageIDPolicy().ExecuteAction(() => new SageIDSignIn().GetAccessToken());
            if (!string.IsNullOrEmpty(token))
            {
                File.WriteAllText(_tokenFile, token);
            }
            return token;
        }

        public void Cleanup()
        {
            if (File.Exists(_tokenFile))
            {
                File.Delete(_tokenFile);
            }
        }
    }
}
