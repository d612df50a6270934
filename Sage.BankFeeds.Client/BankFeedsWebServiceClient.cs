using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sage.BankFeeds.Client.Common;
using Sage.BankFeeds.Client.OAuth;
using Sage.BankFeeds.Client.Properties;
using Sage.Framework.SData;
using RestSharp;

namespace Sage.BankFeeds.Client
{
    /// <summary>
    /// Main class to interact with the bank feeds web service. 
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "A large of expensive types is unavoidable")]
    public class WebConsumer : ITokenProvider
    {
        #region Constant and static class member variables

        private const int MaxSleepTime = 30000;
        private const int ServerTimeout = 30000;

        // Bank Feeds API URLs
        private const string BankFeeds = "/api/BankFeeds";
        private const string BfGetResponse = "/api/BankFeeds/GetResponse?trackingID=";
        private const string BfGetAccounts = "/api/BankFeeds/GetAccounts";
        private const string BfGetTransactions = "/api/BankFeeds/GetTransactions";
        private const string BfLinkAccount = "/api/BankFeeds/LinkAccount";
        private const string BfUnlinkAccount = "/api/BankFeeds/UnlinkAccount";
        private const string BfUnlinkBank = "/api/BankFeeds/UnlinkBank";
        private const string BfLinkBank = "/api/BankFeeds/LinkBank";
        private const string BfUpdateBankCredentials = "/api/BankFeeds/UpdateBankCredentials";
        private const string BfUnRegister = "/api/BankFeeds/UnRegister";

        // Malawi Flow MC site URLs
        private const string BfInvited ="/mc/invited";
        private const string BfSignup = "/mc/signup"; 
        private const string BfRegisterExisting = "/mc/registerexisting";
        private const string BfPasswordReset = "/mc/passwordRecovery";
        private const string BfSignOn = "/mc/signon";

        // Exception messages returned in OAuth access token response
        private const string CreateSageIdException = "create_sage_id";
        private const string PasswordResetException = "password_reset";
        private const string CancellationException = "user_cancelled";
        private const string DeniedAccess = "user_denied_authorisation";
        private const string AuthenticationFailureException = "user_authentication_failed";

        // Web api responses
        private const string InvalidAccountUuidOnMessage = "InvalidAccountUuidOnMessage";

        private static int MAX_RETRY_COUNT = 3;

        #endregion // Constant and static class member variables

        #region Instance Members
        private readonly RestClient _client;

        private readonly SageIDLogin _sageIdLogin;

        private string _token;

        private bool _hasSageId;

        private int _pollingMillis;

        private int _accumulatedCallTime;

        private int _retryCount;
        #endregion // Instance Members

        #region Events
        /// <summary>
        /// Event to fire if MFA is required
        /// </summary>
        public event EventHandler<MFAEventArgs> MFARequired;
        /// <summary>
        /// Event to fire if the SageID widget indicates we need to create SageID
        /// </summary>
        public event EventHandler<CreateSageIdEventArgs> CreateSageIdEvent;
        /// <summary>
        /// Event to fire if the SageID Widget indicates that we need to reset SageID password
        /// </summary>
        public event EventHandler<PasswordResetEventArgs> PasswordResetEvent;
        /// <summary>
        /// Event to fire if the SageID Widget indicates that we need a different SageID
        /// </summary>
        public event EventHandler<RegisterExistingEventArgs> RegisterExistingEvent;
        #endregion // Events

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="webServiceUrl">The base url for the web consumer's services</param>
        /// <param name="dataPath">the path to used to store credentials</param>
        public WebConsumer(string webServiceUrl, string dataPath)
        {
            _sageIdLogin = new SageIDLogin(dataPath);
            _client = new RestClient(webServiceUrl);
        }

        #endregion // Constructors

        #region Public Methods

        /// <summary>
        /// Gets the authorisation token
        /// </summary>
        /// <returns>The authorisation token</returns>
        public string GetAuthorisationToken()
        {
            // The cached token is reused until Cleanup empties it, so an expired token is not
            // refreshed here.
            if (!string.IsNullOrEmpty(_token))
            {
                return _token;
            }
            _token = _sageIdLogin.GetAuthorisationToken();
            return _token;
        }

        /// <summary>
        /// Determines if a user is a valid sage id and authenticated.
        /// If necessary, will prompt the user to provide a sage id against the web page
        /// provided by the web site.
        /// </summary>
        /// <returns>true if has a valid sage id, false otherwise</returns>
        public bool IsRegistered()
        {
            // The loop only repeats after a handled SageID error or a busy exception, trying a
            // fresh token each time. It exits by returning true, by throwing, or through the
            // general catch, which breaks out with _hasSageId false.
            while (true)
            {
                string url;
                try
                {
                    if (_hasSageId)
                    {
                        return true;
                    }

                    _token = _sageIdLogin.GetAuthorisationToken();
                    _hasSageId = !string.IsNullOrEmpty(_token);
                }
                catch (Sage.Authorisation.Exceptions.AuthorisationErrorResponseException e)
                {
                    // Code can throw if sage id is not created yet or user's password has
                    // expired or if the user amends their email address
                    // Prompt the user to go to web page - web site will determine what needs to be done next
                    url = BankFeedsClient.ReadBankServiceURL();
                    // Stored credentials are cleared before deciding what to do, so the next
                    // GetAuthorisationToken call prompts again instead of reusing a rejected
                    // token.
                    _sageIdLogin.Cleanup();
                    // For sign-up, password reset and authentication failure, the host is sent to
                    // the matching web page and the loop then asks for a token again. If the host
                    // sets args.Exception, the loop ends by throwing instead.
                    switch (e.ErrorDescription)
                    {
                        case DeniedAccess:
                            throw new AccessDeniedException();
                        case CancellationException:
                            // User has closed the SageID login box. Treat it like the equivalent the 'Cancel button'
                            // in our UI - we have to provide our own OperationCancelledException and don't
                            // want any of the others to be caught by general exception handlers
                            throw new OperationCanceledException(Resources.UserCancelled);
                        case CreateSageIdException:
                            url += BfSignup;
                            OnCreateSageId(url);
                            break;
                        case PasswordResetException:
                            url += BfPasswordReset;
                            OnPasswordReset(url);
                            break;
                        case AuthenticationFailureException:
                            url = BankFeedsClient.ReadBankServiceURL();
                            url += BfRegisterExisting;
                            OnRegisterExisting(url);
                            break;
                        // An unrecognised error description does not exit. The loop tries to get a
                        // token again after cleanup.
                        default:
                            _hasSageId = false;
                            break;
                    }
                }
                catch (Sage.Authorisation.Exceptions.AuthorisationBusyException)
                {
                    // If the user opens the SageID login box more than once we get an 'Error requesting token' exception.
                    // We don't get into this situation now we only gets token when the user has specifically clicked Login.
                    // Keep as a precaution.
                    _sageIdLogin.Cleanup();
                }
                catch (Exception)
                {
                    _sageIdLogin.Cleanup();
                    _hasSageId = false;
                    break;
                }
            }

            return _hasSageId;
        }

        /// <summary>
        /// Ensure the user can re-register
        /// </summary>
        public void Cleanup()
        {
            _hasSageId = false;
            _token = string.Empty;
            _sageIdLogin.Cleanup();
        }
        #endregion // Public Methods

        #region Managed REST service calls

        /// <summary>
        /// The cancellation token only stops the task from starting. Once Execute has begun, the
        /// HTTP call runs to completion.
        /// </summary>
        private Task<IRestResponse> SendRequestAsync(IRestRequest request, CancellationToken cancellationToken)
        {
            Task<IRestResponse> asyncResponse;
            RestExtensions.DefaultRestPolicy();
            try
            {
                // Create a new task that will make the http web request for us asynchronously
                asyncResponse = Task.Factory.StartNew(() =>
                {
                    // Call the blocking RESTSharp function in its own thread
                    // and determine what to do with the response
                    IRestResponse response = _client.Execute(request);
                    return response;
                }, cancellationToken);
            }
            catch (AggregateException e)
            {
                Logging.Instance.LogException("SendRequestAsync", e);
                throw e.Flatten();
            }

            return asyncResponse;
        }

        private Task<IRestResponse> ProcessResponseAsync(IRestResponse response, CancellationToken cancellationToken, string responseUrl)
        {
            Task<IRestResponse> asyncResponse;
            try
            {
                // Create a new task that will make the http web request for us asynchronously
                asyncResponse = Task.Factory.StartNew(() =>
                {
                    // Call the blocking RESTSharp function in its own thread
                    // and determine what to do with the response
                    IRestResponse newResponse = ProcessResponse(response, cancellationToken, responseUrl);
                    return newResponse;
                }, cancellationToken);
            }
            catch (AggregateException e)
            {
                Logging.Instance.LogException("ProcessResponseAsync", e);
                throw e.Flatten();
            }

            return asyncResponse;
        }

        /// <summary>
        /// Maps a failed response to the exception type that callers and the host distinguish.
        /// Status 0, 400, 401/403 and everything else each get their own type.
        /// </summary>
        private static Exception CategorisedException(IRestResponse response, string error)
        {
            Exception exc;
            switch (response.StatusCode)
            {
                // HttpStatusCode has no member for 0, so the literal is matched. RestSharp leaves
                // StatusCode at 0 when the request never got a reply.
                case 0:
                    // Zero code comes from RestSharp (WebExceptionStatus.SendFailure) if there is no connection to Web api
                    exc = new NetworkException(error);
                    break;
                case HttpStatusCode.BadRequest:
                    // Generic description for our application(e.g.xml validation)
                    exc = new ApplicationException(error);
                    break;
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    // SageID authentication or authorisation error
                    exc = new AuthorisationException(error);
                    break;
                default:
                    exc = new ServiceException(error);
                    break;
            }
            return exc;
        }
        /// <summary>
        /// Makes a RESTSharp request, calling a webservice
        /// Use this for non-SData request only
        /// </summary>
        /// <param name="request">RESTSharp request</param>
        /// <param name="cancellationToken">For cancelling tasks</param>
        /// <param name="responseUrl">For use in internal recursive polling loop. Polling responses can contain absolute url</param>
        /// <returns>Response</returns>
        private IRestResponse MakeRequest(IRestRequest request, CancellationToken cancellationToken, string responseUrl = null)
        {
            try
            {
                var response = default(IRestResponse);
                // .Result blocks and wraps task failures in AggregateException. The try/catch in
                // SendRequestAsync only covers StartNew, not exceptions thrown inside the task.
                response = SendRequestAsync(request, cancellationToken).Result;

                // Status 0 means no HTTP reply at all. This is categorised as NetworkException,
                // which GetAccounts catches to offer a retry.
                if (response.StatusCode == 0)
                {
                    // Web api has been deployed but service has been stopped
                    throw CategorisedException(response, response.ErrorMessage);
                }
                // A 403 asks the host to sign on with another SageID before throwing. The host
                // handler runs synchronously here and can replace the throw by setting
                // args.Exception.
                if (response.StatusCode == HttpStatusCode.Forbidden)
                {
                    string url = BankFeedsClient.ReadBankServiceURL() + BfSignOn;
                    OnRegisterExisting(url);
                    throw new SageIDRegisterException();
                }
                // Only 200 and 202 continue to polling. A 401 becomes AuthorisationException and a
                // 400 becomes ApplicationException through CategorisedException.
                if (response.StatusCode != HttpStatusCode.Accepted && response.StatusCode != HttpStatusCode.OK)
                {
                    string error = string.Format("{0}{1}", string.Format(Resources.ServerStatus, response.StatusDescription), JsonErrorListToString(response));
                    Logging.Instance.LogError(string.Format(Resources.ErrorStatusNotAcceptedOrOK, "MakeRequest", response.StatusCode, error));
                    throw CategorisedException(response, error);
                }
                // The first response is passed on even when it is a plain 200 with no responseUrl.
                // In that case ProcessResponse throws the "no page URL" error, so these calls only
                // succeed through the 202 polling path or a continuation URL.
                var result = ProcessResponseAsync(response, cancellationToken, responseUrl).Result;
                return result;
            }
            catch (SageIDPasswordResetException)
            {
                string url = BankFeedsClient.ReadBankServiceURL() + BfPasswordReset;
                OnPasswordReset(url);
                throw;
            }
        }

        /// <summary>
        /// Ensure that we have a sage id for login
        /// </summary>
        private bool HasSageID()
        {
            // Throws rather than returning false. The "return null" and "return" branches in the
            // callers are only reached if IsRegistered's contract changes.
            if (!IsRegistered())
            {
                throw new AuthorisationException(Resources.ErrorSageIDAuth);
            }
            _token = GetAuthorisationToken();
            // Each public call starts with a fresh polling budget and retry count.
            _accumulatedCallTime = 0;
            _retryCount = 0;
            return true;
        }

        private IRestResponse ProcessResponse(IRestResponse response, CancellationToken cancellationToken, string responseUrl)
        {
            if (response.StatusCode != HttpStatusCode.Accepted && response.StatusCode != HttpStatusCode.OK)
            {
                // Throw webservice exception when return code is an unexpected value
                string error = string.Format("{0}{1}", string.Format(Resources.ServerStatus, response.StatusDescription), JsonErrorListToString(response));
                Logging.Instance.LogError(string.Format(Resources.ErrorStatusNotAcceptedOrOK, "ProcessResponse", response.StatusCode, error));
                throw CategorisedException(response, error);
            }

            // Loops until a reply other than 202 arrives, a 202 reports phase "Failed", or
            // cancellation is seen. Each 202 replaces the response so its uuid and polling period
            // drive the next round.
            while (true)
            {
                // We may have cancelled the request while polling
                if (cancellationToken.IsCancellationRequested)
                {
                    // Returns null rather than throwing on cancellation, so every caller of
                    // MakeRequest must treat a null response as "stopped" and not dereference it.
                    return null;
                }
                string url;
                JsonResponse content;
                // A 200 only reaches this branch when a continuation page URL was passed in, so
                // that page is fetched by polling it directly. A 200 with no page URL falls
                // through to the error branch.
                if (response.StatusCode == HttpStatusCode.OK && responseUrl != null)
                {
                    url = responseUrl;
                }
                else if (response.StatusCode == HttpStatusCode.Accepted)
                {
                    // Get the new polling url and poll period 
                    content = GetContent<JsonResponse>(response);
                    // The server's period is used as a magnitude and capped at MaxSleepTime. For
                    // example, -5000 becomes a 5000 ms sleep, and 45000 becomes 30000 ms.
                    _pollingMillis = Math.Abs(content.PollingMillis);
                    if (content.PollingMillis > MaxSleepTime)
                    {
                        _pollingMillis = MaxSleepTime;
                    }

                    // The next poll goes to GetResponse with the tracking uuid from this 202 body.
                    // The 202 body must therefore deserialize as JsonResponse.
                    url = BfGetResponse + content.uuid; ;
                }
                else
                {
                    // Should never get here as we only call this function if 
                    // response code is 202 or 200. Just in case...
                    Logging.Instance.LogError(string.Format(Resources.ErrorNoPageURL, "ProcessResponse", response.StatusCode));
                    throw CategorisedException(response, string.Format(Resources.ErrorNoPageURL, "ProcessResponse", response.StatusCode));
                }

                // Timeouts on response. Seems to be 'no response from server' code to retry
                _accumulatedCallTime += _pollingMillis;
                // Once the summed sleep exceeds MaxSleepTime, the user may retry with a fresh
                // budget. HasSageID resets _retryCount, so at most MAX_RETRY_COUNT prompts appear
                // in one public call.
                if (_accumulatedCallTime > MaxSleepTime)
                {
                    if (_retryCount < MAX_RETRY_COUNT)
                    {
                        // This shows a modal box from the worker task started by
                        // ProcessResponseAsync, so the polling thread blocks until the user
                        // answers.
                        var result = MessageBox.Show(Resources.NoResponseFromServerRetry, "Server problem", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.Retry)
                        {
                            _accumulatedCallTime = 0;
                            _retryCount++;
                            // Retrying skips the sleep and jumps straight back to rebuild the url
                            // from the same response. The poll itself happens on the next pass.
                            continue;
                        }
                    }
                    // The timeout message reports the accumulated budget in whole seconds, for
                    // example 35000 ms becomes 35.
                    string error = string.Format(Resources.ErrorTimeout, _accumulatedCallTime / 1000);
                    Logging.Instance.LogError(string.Format(Resources.ServerTimeout, "ProcessResponse", error));
                    throw new ServiceException(error);
                }
                // Hang around for your polling period
                Thread.Sleep(_pollingMillis);

                // Go around the loop again...
                var jsonRequest = CreateAuthenticatedRequest(url, Method.POST);
                var nextResponse = SendRequestAsync(jsonRequest, cancellationToken).Result;
                // Any status other than 202 ends polling and is handed back unchecked. Callers
                // then inspect the status themselves, such as the 206, 204 and 400 cases in
                // GetTransactions.
                if (nextResponse.StatusCode != HttpStatusCode.Accepted)
                {
                    // At this point we've have either retrieved some data or have a failed response. Stop recursion
                    return nextResponse;
                }

                // Check the failed response and stop polling if we find one.
                // Otherwise increase the polling period and go another round.
                content = GetContent<JsonResponse>(nextResponse);
                // A "Failed" phase is still a 202. Callers see Accepted, not OK, and raise their
                // own error from the phase details.
                if (content.Phase == "Failed")
                {
                    return nextResponse;
                }
                response = nextResponse;
            }
        }

        private string JsonErrorListToString(IRestResponse response)
        {
            string myString = string.Empty;
            // Joins every diagnosis message, each preceded by a newline. For example, messages "A"
            // and "B" give "\nA\nB". A body that is not an error list adds nothing, so the status
            // error stands.
            try
            {
                JsonErrorList content = GetContent<JsonErrorList>(response);
                myString = content.Diagnoses.Aggregate(myString, (current, e) => string.Join(Environment.NewLine, current, e.Message));
            }
            catch (Exception)
            {
            }

            return myString;
        }

        private string GetErrorMsgFromJson(IRestResponse response)
        {
            // A body that is not a phase report leaves the phase blank, so the status error stands.
            JsonResponse content = new JsonResponse();
            try
            {
                content = GetContent<JsonResponse>(response);
            }
            catch (Exception)
            {
            }
            return string.Format("{0}{1}{2}: {3}", string.Format(Resources.ServerStatus, response.StatusDescription), Environment.NewLine, content.Phase, content.PhaseDetails);
        }
        
        private T GetContent<T>(IRestResponse response)
        {
            string error = Resources.InvalidResponseFromServer;
            // An empty body always throws ServiceException, even on an otherwise valid 200 or 202.
            if (string.IsNullOrEmpty(response.Content))
            {
                Logging.Instance.LogError(string.Format(Resources.ErrorNoContent, "GetContent", response.ErrorMessage));
                throw new ServiceException(response.ErrorMessage);
            }
            try
            {
                // ContentType is lowered without a null check. A response with no content type
                // throws here, and that exception is logged and rethrown by the catch.
                if (response.ContentType.ToLower().Contains("application/json"))
                {
                    // Every "$" in the body is removed, including any inside string values, before
                    // the SData serializer reads it.
                    string formattedContent = response.Content.Replace("$", string.Empty); // SData serialiser does not like the $ in non-SData objects
                    var o = MediaSerializer.Deserialize<T>(formattedContent, MediaType.Json);
                    return o;
                }
                // An HTML body is shown in a browser and still ends in ServiceException, so the
                // caller's operation fails after the page is displayed.
                if (response.ContentType.ToLower().Contains("text/html"))
                {
                     // On .NET 4.0 it appears that the LinkBank/UpdateBankCredentials calls come back with an HTML document
                    // instead of an error code when a repeat request on the same URI is sent. If so, ignore it to stop
                    // multiple logins showing FastLink and just get the normal requery experience
                    BrowserHelper.CreateBrowserWithHTML(response.Content);
                    error = Resources.HTMLResponseFromServer;
                }
                throw new ServiceException(error);
            }
            catch (Exception e)
            {
                Logging.Instance.LogException("GetContent", e);
                throw;
            }
        }

        private IRestRequest CreateAuthenticatedRequest(string resource, Method method)
        {
            var jsonRequest = new RestRequest(resource, method);
            // in theory AddParameter should work, but doesn't, found out that AddHeader does work.
            jsonRequest.AddHeader("authorization", "Bearer " + _token);
            return jsonRequest;
        }

        private IRestRequest CreateAuthenticatedRequest<T>(string resource, Method method, T postData)
        {
            IRestRequest request = CreateAuthenticatedRequest(resource, method);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(postData);
            return request;
        }

        #endregion // Managed REST service calls

        #region Continuation Tokens Helpers

        /// <summary>
        /// Takes a ref parameter so a null token is replaced with a new one the caller can keep. A
        /// null list or no "next" link marks the data as finished.
        /// </summary>
        private static void UpdateContinuationToken<T>(ref SimpleContinuationToken continuationToken, JsonList<T> list)
        {
            if (continuationToken == null)
            {
                continuationToken = new SimpleContinuationToken();
            }

            // First check for empty response and empty continuation token from client 
            if (list == null)
            {
                continuationToken.MoreDataAvailable = false;
                continuationToken.NextPageUrl = null;
                return;
            }

            // Check if there is any more
            JsonLink nextPageLink = list.Links.Find(x => x.rel == "next");
            if (nextPageLink == null)
            {
                continuationToken.MoreDataAvailable = false;
                continuationToken.NextPageUrl = null;
                return;
            }

            // There are more pages to retrieve
            continuationToken.NextPageUrl = nextPageLink.href;
            continuationToken.MoreDataAvailable = true;
        }

        /// <summary>
        /// Only continue when both the flag is set and a URL is present. A token that reports more
        /// data but has no URL is treated as finished.
        /// </summary>
        private static bool ContinueToNextPage(SimpleContinuationToken continuationToken)
        {
            // The host may not want to be limited (i.e. by using a 20 record page list view) to the defaults, 
            // so only prompt if applicable and let the continuation token signal when we can stop going to server.
            return continuationToken != null && continuationToken.MoreDataAvailable &&
                   !string.IsNullOrEmpty(continuationToken.NextPageUrl);
        }

        #endregion // Continuation Tokens Helpers

        #region GET data calls

        /// <summary>
        /// Gets accounts
        /// </summary>
        /// <param name="continuationToken">continuation token</param>
        /// <param name="cancellationToken">Used to signal asynchronous polling</param>
        /// <returns>A list of accounts</returns>
        public IEnumerable<IBankAccount> GetAccounts(ref IContinuationToken continuationToken, CancellationToken cancellationToken)
        {
            if (!HasSageID())
            {
                return null;
            }

            IRestResponse response = null;
            IRestRequest request;
            string fullResourceUrl = BfGetAccounts;
            string url = null;
            bool goToNextPage = false;
            JsonList<JsonAccount> jsonAccountList = null;
            var myContinuationToken = continuationToken as SimpleContinuationToken;
            // See if we are continuing from server, e.g. when to UI requests more data
            if (ContinueToNextPage(myContinuationToken))
            {
                // The server returns absolute next-page URLs. The base URL is stripped so
                // RestSharp resolves the relative resource against _client.BaseUrl.
                fullResourceUrl = myContinuationToken.NextPageUrl.GetTextAfter(_client.BaseUrl.AbsoluteUri);
                // Passing the same URL as responseUrl makes ProcessResponse poll the page directly
                // when the server answers 200.
                url = fullResourceUrl;
                goToNextPage = true;
            }

            // When continuing, the same page is requested again until it returns at least one
            // account. This loop has no limit, so a server that keeps returning empty pages keeps
            // it running.
            do
            {
                // Create the web request
                try
                {
                    request = CreateAuthenticatedRequest(fullResourceUrl, Method.POST);
                    response = MakeRequest(request, cancellationToken, url);
                    if (response == null)
                    {
                        // Having no response from a polling call should only happen when manually re-scheduling
                        return null;
                    }

                    // Convert the response into an enumerable list (possibly empty)
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        string myError = GetErrorMsgFromJson(response);
                        Logging.Instance.LogError(string.Format(Resources.ErrorStatusNotOK, "GetAccounts", response.StatusCode, myError));
                        throw CategorisedException(response, myError);
                    }
                    jsonAccountList = GetContent<JsonList<JsonAccount>>(response);
                    // On a first call, or a retry of one, a single answer ends the loop whatever
                    // the page holds.
                    if (goToNextPage && (jsonAccountList.Resources.Count > 0 || url == null))
                    {
                        goToNextPage = false;
                    }
                }
                catch (NetworkException)
                {
                    var result = MessageBox.Show(Resources.CommsErrrorRetry, "Server problem", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Retry)
                    {
                        // Retrying after a network failure forces another pass even on a first
                        // call. Cancelling rethrows NetworkException to the caller.
                        goToNextPage = true;
                        continue;
                    }
                    throw;
                }
            } while (goToNextPage); // Got to next page if we continue from server (e.g. when UI requests more data)

            // The token is rebuilt from the last page only, so the caller's ref token always
            // reflects where to resume.
            UpdateContinuationToken(ref myContinuationToken, jsonAccountList);
            continuationToken = myContinuationToken;

            // The result is a deferred LINQ query. MapAccounts runs when the caller enumerates it,
            // so a bad uuid throws at that point, not inside GetAccounts.
            return jsonAccountList != null 
                       ? from item in jsonAccountList.Resources
                         select MapAccounts(item)
                       : null;
        }

        /// <summary>
        /// Maps the web service json data into an IBankAccount
        /// </summary>
        /// <param name="jsonAccount">The json account data</param>
        /// <returns>Account account corresponding to the JsonAccount</returns>
        private IBankAccount MapAccounts(JsonAccount jsonAccount)
        {
            IBankAccount account = new BankAccount();

            // The uuid strings must be valid Guid text, or the Guid constructor throws
            // FormatException.
            account.AccountID = new Guid(jsonAccount.uuid);    
            account.AccountNumber = jsonAccount.AccountNumber;
            account.AccountName = jsonAccount.AccountName;            
            
            // Use site account uuid for now
            account.BankName = jsonAccount.SiteAccountUuid;
            account.SiteAccountID = new Guid(jsonAccount.SiteAccountUuid);

            account.Created = jsonAccount.Created;
            account.LastDownloadDate = jsonAccount.LastDownloadDate;
            account.RequiresRefresh = jsonAccount.RequiresRefresh;
            account.SecondsSinceLastUpdated = jsonAccount.SecondsSinceLastUpdated;
            // A missing status maps to 0.
            account.Status = jsonAccount.Status.HasValue ? jsonAccount.Status.Value : 0;

            return account;
        }

        /// <summary>
        /// Gets transactions based upon the request passed in
        /// </summary>
        /// <param name="postData">The data to post to the web api</param>
        /// <param name="continuationToken">continuation token</param>
        /// <param name="cancellationToken">Used to signal asynchronous polling</param>
        /// <returns>A list of transactions</returns>
        public IEnumerable<IBankTransaction> GetTransactions(RetrievalCriteria postData, ref IContinuationToken continuationToken, CancellationToken cancellationToken)
        {
            if (!HasSageID())
            {
                return null;
            }

            string fullResourceUrl = BfGetTransactions;
            string url = null; 
            bool goToNextPage = false;
            JsonList<JsonTransaction> list = null;
            var myContinuationToken = continuationToken as SimpleContinuationToken;
            // See if we are continuing from server, e.g. when to UI requests more data
            if (ContinueToNextPage(myContinuationToken))
            {
                fullResourceUrl = myContinuationToken.NextPageUrl.GetTextAfter(_client.BaseUrl.AbsoluteUri);
                url = fullResourceUrl;
                goToNextPage = true;
            }

            IRestRequest request = CreateAuthenticatedRequest(fullResourceUrl, Method.POST, postData);
            IRestResponse response = MakeRequest(request, cancellationToken, url);
            if (response == null)
            {
                // Having no response from a polling call should only happen when manually re-scheduling
                return null;
            }
            
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    // On a first call this runs once. When continuing, empty pages are
                    // re-requested until one has resources or a reply is not 200. The `continue`
                    // jumps to the while test, which then fails and ends the loop.
                    do
                    {
                        // A follow-up reply that is not 200 breaks out, keeping the last parsed
                        // list, and the token is built from it.
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                           break; 
                        } 
                        
                        list = GetContent<JsonList<JsonTransaction>>(response);

                        // In some cases we may come back and the resource list is empty but next page token isn't
                        // e.g. when a user partially edits a finalised transaction entry (which means a record with the
                        // original and new details will appear on the server)
                        // To work around this we don't get the UI involved and just request the next set of data ourselves.
                        if (goToNextPage)
                        {
                            if (list.Resources.Count > 0)
                            {
                                goToNextPage = false;
                                continue;
                            }
                            request = CreateAuthenticatedRequest(fullResourceUrl, Method.POST, postData);
                            response = MakeRequest(request, cancellationToken, url);
                            if (response == null)
                            {
                                return null;
                            }
                        }
                     }
                    while (goToNextPage);
                
                    UpdateContinuationToken(ref myContinuationToken, list);
                    continuationToken = myContinuationToken;

                    return list != null 
                        ? from transaction in list.Resources
                          select MapTransactions(transaction)
                        : null;
                // Status 206 means the bank needs an MFA challenge. The host is told the challenge
                // URL, and the token points at completeRefreshUrl so the next call resumes after
                // the challenge.
                case HttpStatusCode.PartialContent:
                    JsonMFAResponse challengeResponse = GetContent<JsonMFAResponse>(response);
                    OnMFARequired(challengeResponse.Url);
                    myContinuationToken = myContinuationToken ?? new SimpleContinuationToken();
                    myContinuationToken.MoreDataAvailable = true;
                    myContinuationToken.NextPageUrl = challengeResponse.completeRefreshUrl;
                    continuationToken = myContinuationToken;
                    // Returns an empty list rather than null, so the host sees success with more
                    // data pending.
                    return Enumerable.Empty<IBankTransaction>();
                // Status 204 ends paging with a null result and a finished token. The host uses
                // the token, not the null, to decide that the data is complete.
                case HttpStatusCode.NoContent:
                    myContinuationToken = myContinuationToken ?? new SimpleContinuationToken();
                    myContinuationToken.MoreDataAvailable = false;
                    myContinuationToken.NextPageUrl = null;
                    continuationToken = myContinuationToken;
                    return null;
                        // host will assume error if no token provided - no NextPageUrl => we finished
                case HttpStatusCode.BadRequest:
                    JsonResponse jsonResponse = GetContent<JsonResponse>(response);
                    // This server message clears the cached SageID state so the next call signs in
                    // again, and the error is still thrown.
                    if (jsonResponse.PhaseDetails == InvalidAccountUuidOnMessage)
                    {
                        Cleanup();
                    }
                    throw CategorisedException(response, GetErrorMsgFromJson(response));
                default:
                    throw CategorisedException(response, GetErrorMsgFromJson(response));
            }
        }

        /// <summary>
        /// Maps the web service json data into an IBankTransaction
        /// </summary>
        /// <param name="jsonTransaction">The json transaction data</param>
        /// <returns>BankTransaction corresponding to the JsonTransaction</returns>
        private IBankTransaction MapTransactions(JsonTransaction jsonTransaction)
        {
            IBankTransaction transaction = new BankTransaction();
            transaction.Amount = jsonTransaction.Amount;
            transaction.Category = jsonTransaction.Category;
            // DateTime.Parse uses the current culture, so the date text must be in a form that
            // culture accepts.
            transaction.Date = DateTime.Parse(jsonTransaction.Date);
            transaction.Description = jsonTransaction.Description;
            transaction.TransactionID = jsonTransaction.uuid;
            transaction.Type = MapTypes(jsonTransaction.Type);
            transaction.Status = jsonTransaction.Status;
            return transaction;
        }
        /// <summary>
        /// Maps the web service types into our supported bank feeds types
        /// </summary>
        /// <param name="type">Type</param>
        /// <returns>Mapped BankFeeds type</returns>
        private BankFeedsTransactionType MapTypes(string type)
        {
            // Matching is case-insensitive. Unrecognised text maps to NotSpecified, and a null
            // type throws.
            switch (type.ToLower())
            {
                case "credit":
                    return BankFeedsTransactionType.Credit;
                case "debit":
                    return BankFeedsTransactionType.Debit;
                case "other":
                    return BankFeedsTransactionType.Other;
                case "unknown":
                    return BankFeedsTransactionType.Unknown;
                default:
                    return BankFeedsTransactionType.NotSpecified;
            }
        }

        #endregion // GET data calls

        #region Web Service calls internal API
        
        private void InvokeService(string url, string invoker, CancellationToken cancellationToken)
        {
            if (!HasSageID())
            {
                return;
            }

            IRestRequest request = CreateAuthenticatedRequest(url, Method.POST);
            InvokeService(invoker, request, cancellationToken);
        }

        private void InvokeService<T>(string url, string invoker, T data, CancellationToken cancellationToken)
        {
            if (!HasSageID())
            {
                return;
            }

            IRestRequest request = CreateAuthenticatedRequest(url, Method.POST, data);
            InvokeService(invoker, request, cancellationToken);
        }

        private void InvokeService(string invoker, IRestRequest request, CancellationToken cancellationToken)
        {
            IRestResponse response = MakeRequest(request, cancellationToken);
            // Cancelling while polling yields null: the call stops there.
            if (response == null)
            {
                return;
            }
            // 200 and 204 count as success without reading the body. Any other status, including a
            // 202 left by a "Failed" phase, is reported using the phase details.
            if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.NoContent)
            {
                // Unregister, Unlink Account and Unlink Bank return JSON encoded result and status OK
                // though we don't really need its contents. 
                // Link Bank can return status NoContent
                return; 
            }
            string error = GetErrorMsgFromJson(response);
            Logging.Instance.LogError(string.Format(Resources.ErrorStatusNotOK, invoker, response.StatusCode, error));
            throw CategorisedException(response, error);
        }

        #endregion // Web Service calls internal API

        #region Web Service calls public
        /// <summary>
        /// Calls the unregister web service
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        public void UnRegister(CancellationToken cancellationToken)
        {
            InvokeService(BfUnRegister, "UnRegister", cancellationToken);
        }

        /// <summary>
        /// Calls the UnLink bank web service
        /// </summary>
        /// <param name="postData">The data to post to the web api</param>
        /// <param name="cancellationToken">Cancellation token</param>
        public void UnlinkBank(SiteAccount postData, CancellationToken cancellationToken)
        {
            InvokeService(BfUnlinkBank, "UnlinkBank", postData, cancellationToken);
        }

        /// <summary>
        /// Calls the Link account web service
        /// </summary>
        /// <param name="postData">The data to post to the web api</param>
        /// <param name="cancellationToken">Cancellation token</param>
        public void LinkAccount(Account postData, CancellationToken cancellationToken)
        {
            InvokeService(BfLinkAccount, "LinkAccount", postData, cancellationToken);
        }

        /// <summary>
        /// Calls the UnLink account web service
        /// </summary>
        /// <param name="postData">The data to post to the web api</param>
        /// <param name="cancellationToken">Cancellation token</param>
        public void UnlinkAccount(Account postData, CancellationToken cancellationToken)
        {
            InvokeService(BfUnlinkAccount, "UnlinkAccount", postData, cancellationToken);
        }

        /// <summary>
        /// Calls the LinkBank webservice
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The page to display in the browser</returns>
        public string LinkBank(CancellationToken cancellationToken)
        {
            if (!HasSageID())
            {
                return null;
            }

            IRestRequest request = CreateAuthenticatedRequest(BfLinkBank, Method.POST);
            IRestResponse response = MakeRequest(request, cancellationToken);
            // Cancelling while polling, such as when the FastLink window is closed, yields null,
            // and this is returned to the host as "no page".
            if (response == null)
            {
                // Use will close FastLink so we have no response
                return null;
            }
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw CategorisedException(response, GetErrorMsgFromJson(response));
            }
            JsonFastLinkUrl jsonResponse = GetContent<JsonFastLinkUrl>(response);
            return jsonResponse.Url;
        }

        /// <summary>
        /// Calls the UpdateBankCredentials webservice
        /// </summary>
        /// <param name="postData">The data to post to the web api</param>
        /// <param name="cancellationToken">Cancellation token</param>
        public string UpdateBankCredentials(SiteAccount postData, CancellationToken cancellationToken)
        {
            if (!HasSageID())
            {
                return null;
            }

            IRestRequest request = CreateAuthenticatedRequest(BfUpdateBankCredentials, Method.POST, postData);
            IRestResponse response = MakeRequest(request, cancellationToken);
            // As in LinkBank, cancelling while polling yields null, returned as "no page".
            if (response == null)
            {
                return null;
            }
            if (response.StatusCode != HttpStatusCode.OK)
            {
                string error = GetErrorMsgFromJson(response);
                Logging.Instance.LogError(string.Format(Resources.ErrorStatusNotOK, "UpdateBankCredentials", response.StatusCode, error));
                throw CategorisedException(response, error);
            }
            JsonFastLinkUrl jsonResponse = GetContent<JsonFastLinkUrl>(response);
            return jsonResponse.Url;
        }
        #endregion // Web Service calls public

        #region Event handling
        /// <summary>
        /// Raise the MFA Required event
        /// </summary>
        /// <param name="url">URL required for completion of MFA challenge</param>
        protected void OnMFARequired(string url)
        {
            // Raised synchronously on the calling thread. Without subscribers the MFA URL is
            // dropped, but the continuation token is still set.
            if (MFARequired != null)
            {
                MFARequired(this, new MFAEventArgs(url));
            }
        }

        /// <summary>
        /// Raise the CreateSageId event
        /// </summary>
        /// <param name="url">URL required by SageID for authentication</param>
        private void OnCreateSageId(string url)
        {
            if (CreateSageIdEvent != null)
            {
                var args = new CreateSageIdEventArgs(url);
                CreateSageIdEvent(this, args);
                // Handlers report failure through args.Exception, and it is rethrown on the
                // calling thread so a handler's exception does not have to travel across threads.
                // The same pattern is used by the two methods below.
                if (args.Exception != null)
                {
                    throw args.Exception;
                }
            }
        }

        /// <summary>
        /// Raise the PasswordReset event
        /// </summary>
        /// <param name="url">URL required by SageID for authentication</param>
        private void OnPasswordReset(string url)
        {
            if (PasswordResetEvent != null)
            {
                var args = new PasswordResetEventArgs(url);
                PasswordResetEvent(this, args);
                if (args.Exception != null)
                {
                    throw args.Exception;
                }
            }
        }

        /// <summary>
        /// Raise the RegisterExisting event
        /// </summary>
        /// <param name="url">URL required by SageID for authentication</param>
        private void OnRegisterExisting(string url)
        {
            if (RegisterExistingEvent != null)
            {
                var args = new RegisterExistingEventArgs(url);
                RegisterExistingEvent(this, args);
                if (args.Exception != null)
                {
                    throw args.Exception;
                }
            }
        }
        #endregion // Event handling
    }

    [Serializable]
    internal class AccessDeniedException : Exception
    {
        public AccessDeniedException()
        { }
    }

    /// <summary>
    /// A SageID Register exception
    /// </summary>
    [Serializable]
    public class SageIDRegisterException : Exception
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SageIDRegisterException( )
            : base()
        {
        }
    }
    /// <summary>
    /// Event arguments for events related to SageID authentication forms
    /// </summary>
    public class CreateSageIdEventArgs : EventArgs
    {
        /// <summary>
        /// Url to display
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Used to communicate and throw exceptions across threads
        /// </summary>
        public Exception Exception { get; set; }
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="url">Url to display</param>
        public CreateSageIdEventArgs(string url)
        {
            Url = url;
        }

    }

    /// <summary>
    /// Event arguments for events related to password reset
    /// </summary>
    public class PasswordResetEventArgs : EventArgs
    {
        /// <summary>
        /// Url to display
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Used to communicate and throw exceptions across threads
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="url">Url to display</param>
        public PasswordResetEventArgs(string url)
        {
            Url = url;
        }
    }
}
