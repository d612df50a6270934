/*
 * Runs the bank-feeds client over HTTP against a local service on port 18765 and a data folder,
 * both made fresh for each test; the folder holds the stored sign-in token. The sign-in answer
 * comes from an environment variable set before a client needs it. Tests needing replies the
 * service never gives swap it for an HttpListener on the same port through Serve. In the replies
 * served here, a call is first answered 202 with an in-progress body, and the client then polls an
 * address ending in GetResponse for the final status. Dialog paths are answered by Dialogs.Answer
 * tasks started before the call that shows the dialog and waited on afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Practices.TransientFaultHandling;
using Newtonsoft.Json.Linq;
using Sage.Authorisation.Exceptions;
using Sage.BankFeeds.Client;
using Sage.BankFeeds.Client.Common;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// BankFeedsClient against the stand-in bank-feeds service (stubs/WebServices, its sample data), started
    /// afresh for each test on the port that the test config's BankServiceURL names.
    /// </summary>
    public class BankFeedsTests : IDisposable
    {
        /// <summary>
        /// Ids the tests expect in the service's sample data: a bank site and three account ids.
        /// </summary>
        static readonly Guid FirstBank = new Guid("5a1e0000-0000-4000-8000-000000000001");
        static readonly Guid Current = new Guid("acc00000-0000-4000-8000-000000000001");
        static readonly Guid Savings = new Guid("acc00000-0000-4000-8000-000000000002");
        static readonly Guid Card = new Guid("acc00000-0000-4000-8000-000000000003");
        /// <summary>
        /// The month used as the transaction range; the end date is its last day.
        /// </summary>
        static readonly DateTime November = new DateTime(2026, 11, 1), EndOfNovember = new DateTime(2026, 11, 30);

        /// <summary>
        /// xUnit builds a new instance per test, so every test gets its own folder, and Dispose
        /// deletes it recursively.
        /// </summary>
        readonly string _dataPath = Path.Combine(Path.GetTempPath(), "BankFeedsTests-" + Guid.NewGuid().ToString("N"));
        StandInServer _service;
        /// <summary>
        /// Set only by Serve, which stops the service first so the listener can take its port.
        /// </summary>
        HttpListener _listener;

        public BankFeedsTests()
        {
            Directory.CreateDirectory(_dataPath);
            // The default sign-in answer; LogOutForgetsTheStoredSignIn shows it is what lands in
            // the token file.
            SignInAnswer("test-token");
            _service = new StandInServer(18765);
        }

        public void Dispose()
        {
            // Both may be null: Serve and several tests dispose the service and clear the field.
            _service?.Dispose();
            _listener?.Close();
            Directory.Delete(_dataPath, true);
        }

        /// <summary>What the SageID sign-in stand-in answers next.</summary>
        static void SignInAnswer(string answer)
        {
            // Process-wide, so it applies to whichever client signs in next. The tests give plain
            // tokens, "busy", a blank and "error:" plus a description.
            Environment.SetEnvironmentVariable("SAGEID_ANSWER", answer);
        }

        IBankFeedsClient Client()
        {
            return new BankFeedsClient(_dataPath);
        }

        /// <summary>
        /// The file the tests expect to hold the signed-in token as plain text.
        /// </summary>
        string StoredToken => Path.Combine(_dataPath, "SageID.token");

        /// <summary>
        /// An in-progress reply with a 10 ms polling interval, used by served replies to send the
        /// client on to polling.
        /// </summary>
        const string InProgress = "{\"PollingMillis\":10,\"Phase\":\"InProgress\",\"uuid\":\"t-1\"}";

        /// <summary>
        /// Answers the calls on the service's port in place of the stand-in, for replies that it never gives.
        /// </summary>
        void Serve(Action<HttpListenerContext> answer)
        {
            // Frees the port and drops any earlier listener, since one test calls Serve twice.
            _service?.Dispose();
            _service = null;
            _listener?.Close();
            // The loop keeps its own local listener, so a later Serve replacing _listener does not
            // redirect it.
            var listener = _listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18765/");
            listener.Start();
            Task.Run(() =>
            {
                // GetContext blocks until a request comes; the loop ends once the listener is
                // closed by a later Serve or by Dispose.
                while (listener.IsListening)
                {
                    answer(listener.GetContext());
                }
            });
        }

        static void Reply(HttpListenerContext context, int status, string json)
        {
            // An empty string gives an empty body, which the no-body error test relies on.
            byte[] body = Encoding.UTF8.GetBytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static bool IsPoll(HttpListenerContext context) => context.Request.Url.AbsolutePath.EndsWith("GetResponse");

        /// <summary>
        /// Starts from a null token and keeps asking while the client's returned token reports more
        /// data, collecting every page.
        /// </summary>
        static List<IBankAccount> AllAccounts(IBankFeedsClient client)
        {
            var accounts = new List<IBankAccount>();
            IContinuationToken token = null;
            do
            {
                accounts.AddRange(client.GetAccounts(ref token, default));
            }
            while (token.MoreDataAvailable);
            return accounts;
        }

        [Fact]
        public void GetAccountsPollsForEachPageAndFollowsTheContinuationToken()
        {
            IBankFeedsClient client = Client();
            IContinuationToken token = null;

            // The first page holds two accounts, and the token points at the page-2 address built
            // on the service's base address.
            var first = client.GetAccounts(ref token, default).ToList();
            Assert.Equal(new[] { "12345678", "87654321" }, first.Select(a => a.AccountNumber));
            Assert.Equal(FirstBank, first[0].SiteAccountID);
            Assert.Equal("http://127.0.0.1:18765/api/BankFeeds/GetAccounts?page=2", ((SimpleContinuationToken)token).NextPageUrl);

            // The last page holds only the card account, which needs refreshing, and the token
            // reports no more pages.
            var second = client.GetAccounts(ref token, default).ToList();
            Assert.Equal(Card, second.Single().AccountID);
            Assert.True(second[0].RequiresRefresh);
            Assert.False(token.MoreDataAvailable);
        }

        [Fact]
        public void GetTransactionsReturnsTheAccountsTransactionsInTheRangeAndNoContentEndsThePaging()
        {
            IBankFeedsClient client = Client();
            IContinuationToken token = null;

            // The first half of November yields two transactions: a credit of 250.00 dated 2
            // November and a debit.
            var transactions = client.GetTransactions(Current, November, new DateTime(2026, 11, 15), ref token, default).ToList();
            Assert.Equal(new[] { "t-0001", "t-0002" }, transactions.Select(t => t.TransactionID));
            Assert.Equal(new[] { BankFeedsTransactionType.Credit, BankFeedsTransactionType.Debit }, transactions.Select(t => t.Type).ToArray());
            Assert.Equal(new DateTime(2026, 11, 2), transactions[0].Date);
            Assert.Equal(250.00m, transactions[0].Amount);
            Assert.False(token.MoreDataAvailable);

            token = null;
            // A year with no transactions returns null rather than an empty list, and the token
            // still reports no more data.
            Assert.Null(client.GetTransactions(Current, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31), ref token, default));
            Assert.False(token.MoreDataAvailable);
        }

        [Fact]
        public void AnAccountNeedingMultiFactorRaisesMFARequiredAndTheTokenResumesAfterIt()
        {
            // The consumer is used directly so MFARequired can be subscribed; the client would
            // show the page itself, as the next test shows.
            var consumer = new WebConsumer(BankFeedsClient.ReadBankServiceURL(), _dataPath);
            string challenge = null;
            consumer.MFARequired += (sender, e) => challenge = e.Url;
            var criteria = new RetrievalCriteria { accountUuid = Card, startDate = November, endDate = EndOfNovember };
            IContinuationToken token = null;

            // The card account's first call returns nothing, raises MFARequired with the page
            // address and leaves MoreDataAvailable true, so the same token resumes the call.
            Assert.Empty(consumer.GetTransactions(criteria, ref token, default));
            Assert.Equal("http://127.0.0.1:18765/mfa.htm", challenge);
            Assert.True(token.MoreDataAvailable);

            Assert.Equal("t-0201", consumer.GetTransactions(criteria, ref token, default).Single().TransactionID);
        }

        [Fact]
        public void TheClientShowsTheMultiFactorPageAndItsCancelButtonCancels()
        {
            // Started before the call because the dialog is modal and shows inside it; Cancel
            // there must surface as OperationCanceledException.
            Task answer = Dialogs.Answer("Bank Feeds", "Cancel");
            IContinuationToken token = null;
            Assert.Throws<OperationCanceledException>(() => Client().GetTransactions(Card, November, EndOfNovember, ref token, default));
            answer.Wait();
        }

        [Fact]
        public void LinkBankShowsTheLinkPageThenReadsTheAccounts()
        {
            Task answer = Dialogs.Answer("Bank Feeds", "Cancel");
            IContinuationToken token = null;
            // Cancel on the link page still returns the first page of two accounts, with more to
            // follow.
            Assert.Equal(2, Client().LinkBank(ref token, default).Count());
            answer.Wait();
            Assert.True(token.MoreDataAvailable);
        }

        [Fact]
        public void UpdateBankCredentialsShowsTheBanksPageAndItsCancelButtonCancels()
        {
            Task answer = Dialogs.Answer("Bank Feeds", "Cancel");
            Assert.Throws<OperationCanceledException>(() => Client().UpdateBankCredentials(FirstBank, default));
            answer.Wait();
        }

        [Fact]
        public void UnlinkBankRemovesItsAccounts()
        {
            IBankFeedsClient client = Client();
            client.UnlinkBank(FirstBank, default);
            // After unlinking the bank site, only the card account remains among all pages.
            Assert.Equal(new[] { Card }, AllAccounts(client).Select(a => a.AccountID));
        }

        [Fact]
        public void LinkAndUnlinkAccountChangeTheAccountsStatus()
        {
            IBankFeedsClient client = Client();
            client.LinkAccount(Savings, default);
            client.UnlinkAccount(Current, default);
            var status = AllAccounts(client).ToDictionary(a => a.AccountID, a => a.Status);
            // Status 1 marks a linked account and 0 an unlinked one.
            Assert.Equal(1, status[Savings]);
            Assert.Equal(0, status[Current]);
        }

        [Fact]
        public void AfterUnRegisterTheServiceRefusesAndTheClientAsksForAnotherSignIn()
        {
            IBankFeedsClient client = Client();
            client.UnRegister(default);

            // Answered with no button named; the call then ends in OperationCanceledException.
            Task answer = Dialogs.Answer("Bank Feeds - Register Existing User");
            IContinuationToken token = null;
            Assert.Throws<OperationCanceledException>(() => client.GetAccounts(ref token, default));
            answer.Wait();
        }

        [Fact]
        public void LogOutForgetsTheStoredSignIn()
        {
            IBankFeedsClient client = Client();
            client.LinkAccount(Savings, default);
            // Linking an account signs in and stores the sign-in answer as the token.
            Assert.Equal("test-token", File.ReadAllText(StoredToken));

            client.LogOut();
            Assert.False(File.Exists(StoredToken));
            SignInAnswer("second-token");
            // With the file gone, the client signs in again and stores the new answer.
            client.LinkAccount(Savings, default);
            Assert.Equal("second-token", File.ReadAllText(StoredToken));
        }

        [Fact]
        public void AnUnknownAccountClearsTheSignIn()
        {
            IBankFeedsClient client = Client();
            IContinuationToken token = null;
            // An unknown account id: the exception message ends with the service's error text, and
            // the stored token is removed.
            var error = Assert.Throws<ApplicationException>(() => client.GetTransactions(Guid.NewGuid(), November, EndOfNovember, ref token, default));
            Assert.EndsWith("InvalidAccountUuidOnMessage", error.Message);
            Assert.False(File.Exists(StoredToken));
        }

        [Fact]
        public void FailedCallsRaiseTheExceptionTypeOfTheirStatus()
        {
            // Unknown ids map to different types by call: ServiceException for UnlinkBank,
            // ApplicationException for LinkAccount.
            Assert.Throws<ServiceException>(() => Client().UnlinkBank(Guid.NewGuid(), default));
            Assert.Throws<ApplicationException>(() => Client().LinkAccount(Guid.NewGuid(), default));

            SignInAnswer(" ");
            // A new folder has no stored token, so the client must sign in again and meets the
            // blank answer; the main folder may already hold "test-token".
            Assert.Throws<AuthorisationException>(() => new BankFeedsClient(Directory.CreateDirectory(Path.Combine(_dataPath, "blank")).FullName).LinkAccount(Savings, default));

            _service.Dispose();
            _service = null;
            // With nothing listening on the port, the failure surfaces as NetworkException.
            Assert.Throws<NetworkException>(() => Client().LinkAccount(Savings, default));
        }

        [Fact]
        public void AnErrorWithoutABodyStillRaisesTheExceptionTypeOfItsStatus()
        {
            // A 401 with no body on the first call still maps to AuthorisationException.
            Serve(context => Reply(context, 401, ""));
            Assert.Throws<AuthorisationException>(() => Client().LinkAccount(Savings, default));

            // The same, but the 401 comes on the poll after a 202.
            Serve(context => Reply(context, IsPoll(context) ? 401 : 202, IsPoll(context) ? "" : InProgress));
            Assert.Throws<AuthorisationException>(() => Client().LinkAccount(Savings, default));
        }

        [Fact]
        public void CancellingWhilePollingStopsTheCallWithoutAnAnswer()
        {
            var cancel = new CancellationTokenSource();
            Serve(context =>
            {
                if (IsPoll(context))
                {
                    // Cancels while answering the poll; the lambda captures the variable, so after
                    // it is reassigned the handler cancels the new source.
                    cancel.Cancel();
                }
                Reply(context, 202, InProgress);
            });

            // Cancelled during polling, UnRegister returns without throwing.
            Client().UnRegister(cancel.Token);
            cancel = new CancellationTokenSource();
            var consumer = new WebConsumer(BankFeedsClient.ReadBankServiceURL(), _dataPath);
            // The same cancellation through the consumer makes UpdateBankCredentials return null.
            Assert.Null(consumer.UpdateBankCredentials(new SiteAccount { siteAccountUuid = FirstBank }, cancel.Token));
        }

        [Fact]
        public void ARetryAfterANetworkFailureAsksForTheAccountsOnceMore()
        {
            // Nothing answers the first call; the service is up for the retry.
            _service.Dispose();
            _service = null;
            int calls = 0;
            // The first call finds nothing on the port and brings up the "Server problem" dialog;
            // pressing Retry runs the action, starting Serve before the retry.
            Task answer = Dialogs.Answer("Server problem", "Retry", () => Serve(context =>
                Reply(context, ++calls > 2 ? 500 : IsPoll(context) ? 200 : 202, IsPoll(context) ? "{\"Resources\":[],\"Links\":[]}" : InProgress)));

            IContinuationToken token = null;
            // No resources and no links yield an empty page with no more data.
            Assert.Empty(Client().GetAccounts(ref token, default));
            answer.Wait();
            Assert.False(token.MoreDataAvailable);
        }

        [Fact]
        public void AfterARefusedCloseTheLoadTimeoutStillAsksAndItsCancelClosesTheDialog()
        {
            using (var form = new BankFeedsWebBrowserForm("http://127.0.0.1:18765/fastlink.htm"))
            {
                // The two-minute load timeout, shortened.
                var timer = (System.Windows.Forms.Timer)typeof(BankFeedsWebBrowserForm).GetField("YodleeTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                timer.Interval = 1000;
                bool closed = false, late = false;
                form.FormClosed += (sender, e) => closed = true;
                // The first "Bank Feeds" dialog is answered with no button named; only then is the
                // timeout dialog answered with Cancel.
                Task answers = Dialogs.Answer("Bank Feeds").ContinueWith(refused => Dialogs.Answer("Yodlee problem", "Cancel").Wait());
                // Ends a dialog that outlasts its answers, so that the test fails rather than hangs.
                Task.Delay(30000).ContinueWith(wait =>
                {
                    // Set only if the form is still open after 30 s, so the assert below reports a
                    // hang as a failure.
                    if (!closed)
                    {
                        late = true;
                        Dialogs.Answer("Bank Feeds", "Cancel");
                    }
                });

                // The timeout dialog's Cancel must close the form with DialogResult.Cancel.
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.False(late);
                answers.Wait();
            }
        }

        [Theory]
        [InlineData("user_denied_authorisation", "AccessDeniedException")]
        [InlineData("user_cancelled", "OperationCanceledException")]
        [InlineData("create_sage_id", "SageIDCreateException")]
        [InlineData("password_reset", "SageIDPasswordResetException")]
        public void ASignInErrorEndsInItsException(string errorDescription, string exception)
        {
            // An "error:" prefix makes the sign-in fail with that description; the thrown type is
            // compared by name.
            SignInAnswer("error:" + errorDescription);
            Assert.Equal(exception, Record.Exception(() => Client().LinkAccount(Savings, default)).GetType().Name);
        }

        [Fact]
        public void AFailedAuthenticationAsksToSignInWithAnExistingUser()
        {
            // A failed authentication leads to the existing-user dialog; its answer ends the call
            // in OperationCanceledException.
            SignInAnswer("error:user_authentication_failed");
            Task answer = Dialogs.Answer("Bank Feeds - Register Existing User");
            Assert.Throws<OperationCanceledException>(() => Client().LinkAccount(Savings, default));
            answer.Wait();
        }

        [Fact]
        public void ABusySignInIsAskedAgain()
        {
            SignInAnswer("busy");
            // Any log entry switches the answer, so a second sign-in attempt after the "busy" one
            // gets "after-busy".
            EventHandler<LogEventArgs> signInAgain = (sender, e) => SignInAnswer("after-busy");
            Logging.Instance.LoggingHandler += signInAgain;
            try
            {
                Client().LinkAccount(Savings, default);
            }
            finally
            {
                // Removed in finally because Logging.Instance is shared with the other tests.
                Logging.Instance.LoggingHandler -= signInAgain;
            }
            Assert.Equal("after-busy", File.ReadAllText(StoredToken));
        }

        [Fact]
        public void PollingPastTheTimeLimitEndsInAServiceExceptionWhenTheUserDoesNotRetry()
        {
            _service.Dispose();
            // Copies the sample data from the output folder, changing only PollingMillis, and
            // restarts the service on that copy.
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bankfeeds.json")));
            data["PollingMillis"] = -35000;
            string dataFile = Path.Combine(_dataPath, "slow.json");
            File.WriteAllText(dataFile, data.ToString());
            _service = new StandInServer(18765, dataFile);

            Task answer = Dialogs.Answer("Server problem", "Cancel");
            // The ServiceException reaches the caller wrapped in an AggregateException, after the
            // "Server problem" dialog is answered Cancel.
            var error = Assert.Throws<AggregateException>(() => Client().LinkAccount(Savings, default));
            answer.Wait();
            Assert.IsType<ServiceException>(error.InnerException);
            Assert.Equal("No response from service after 35 seconds..", error.InnerException.Message);
        }

        [Fact]
        public void TheSignInPolicyRetriesTimeoutsOnly()
        {
            int calls = 0;
            // Timeouts on calls 1 and 2 are retried, and call 3 returns "token", so three calls in
            // all.
            Assert.Equal("token", SageIDExtensions.DefaultSageIDPolicy().ExecuteAction(() => ++calls < 3 ? throw new TimeoutException() : "token"));
            Assert.Equal(3, calls);

            calls = 0;
            // An authorisation error response is not retried: one call, then the exception
            // propagates.
            Assert.Throws<AuthorisationErrorResponseException>(() => SageIDExtensions.DefaultSageIDPolicy().ExecuteAction<string>(() =>
            {
                calls++;
                throw new AuthorisationErrorResponseException("password_reset");
            }));
            Assert.Equal(1, calls);

            calls = 0;
            // The REST policy retries timeouts three times after the first call, four calls in
            // all, then rethrows.
            Assert.Throws<TimeoutException>(() => RestExtensions.DefaultRestPolicy().ExecuteAction<string>(() => { calls++; throw new TimeoutException(); }));
            Assert.Equal(4, calls);
        }

        [Fact]
        public void WithoutAServiceSettingTheDefaultAddressIsUsed()
        {
            // The test config's BankServiceURL setting.
            Assert.Equal("http://127.0.0.1:18765", BankFeedsClient.ReadBankServiceURL());

            string config = Path.Combine(_dataPath, "blank.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"BankServiceURL\" value=\" \" /></appSettings></configuration>");
            // Run in a new application domain with a config whose setting is whitespace only; the
            // default address must come back.
            Assert.Equal("https://bankfeeds-service.example", FreshDomain.Run(ReadServiceUrl, config));
        }

        static void ReadServiceUrl()
        {
            // Stores the answer in the domain's data under "result", the key the test reads back
            // through FreshDomain.Run.
            AppDomain.CurrentDomain.SetData("result", BankFeedsClient.ReadBankServiceURL());
        }
    }
}
