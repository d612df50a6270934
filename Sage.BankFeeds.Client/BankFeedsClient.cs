using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using Sage.BankFeeds.Client.Properties;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Bank Feed client for use in Windows Desktop applications.
   /// </summary>
   public class BankFeedsClient : IBankFeedsClient
   {
      #region Fields

      /// <summary>
      /// Web consumer interface to the Bank Feed service.
      /// </summary>
      private readonly WebConsumer _webConsumer;
      #endregion

      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="BankFeedsClient"/> class.
      /// </summary>
      public BankFeedsClient() : this(string.Empty)
      { }

      /// <summary>
      /// Initializes a new instance of the <see cref="BankFeedsClient"/> class.
      /// </summary>
      /// <param name="dataPath">The data path.</param>
      public BankFeedsClient(string dataPath)
      {
         // The default constructor passes an empty data path. The three handlers let the web
         // consumer hand browser work back to this client.
         _webConsumer = new WebConsumer(ReadBankServiceURL(), dataPath);
         _webConsumer.CreateSageIdEvent += CreateSageId;
         _webConsumer.PasswordResetEvent += PasswordReset;
         _webConsumer.RegisterExistingEvent += RegisterExisting;
      }

      /// <summary>
      /// Finalizer; unsubscribes from the web consumer events.
      /// </summary>
      ~BankFeedsClient()
      {
         // Detaches from the consumer's events when the finalizer runs. Until then the consumer's
         // event lists keep references to this client.
         _webConsumer.PasswordResetEvent -= PasswordReset;
         _webConsumer.CreateSageIdEvent -= CreateSageId;
         _webConsumer.RegisterExistingEvent -= RegisterExisting;
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Update bank authentication for user.
      /// </summary>
      /// <param name="siteAccountUuid">The site account UUID.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <exception cref="OperationCanceledException"></exception>
      public void UpdateBankCredentials(Guid siteAccountUuid, CancellationToken cancellationToken = default(CancellationToken))
      {
         // Only a Cancel result counts as the user cancelling. Ignore, from a forced close on a
         // service error page, returns normally.
         try 
         {
            var siteAccount = new SiteAccount { siteAccountUuid = siteAccountUuid };
            string address = _webConsumer.UpdateBankCredentials(siteAccount, cancellationToken);
            using (var webBrowserForm = new BankFeedsWebBrowserForm(address))
            {
               DialogResult dialogResult = webBrowserForm.ShowDialog();
               if (dialogResult == DialogResult.Cancel)
               {
                  throw new OperationCanceledException(Resources.UserCancelled);
               }
            }
         }
         catch (OperationCanceledException ex)
         {
            // Cancellations are logged with the UserCancelled prefix to set them apart from
            // failures. A bare throw rethrows with the original stack trace.
            Logging.Instance.LogException($"{Resources.UserCancelled} UpdateBankCredentials", ex);
            throw;
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("UpdateBankCredentials", exception);
            throw;
         }
      }

      /// <summary>
      /// Links the bank.
      /// </summary>
      /// <param name="continuationToken">The continuation token.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <returns></returns>
      public IEnumerable<IBankAccount> LinkBank(
         ref IContinuationToken continuationToken,
         CancellationToken cancellationToken = default(CancellationToken))
      {
         try
         {
            // The dialog result is not checked. Whether the user finished, cancelled or the page
            // was force-closed, the current account list is read back.
            string address = _webConsumer.LinkBank(cancellationToken);
            using (var webBrowserForm = new BankFeedsWebBrowserForm(address))
            {
               webBrowserForm.ShowDialog();                                   
            }

            // continuationToken is passed through by reference, so the caller receives whatever
            // the account fetch leaves in it.
            return GetAccounts(ref continuationToken, cancellationToken);
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("LinkBank", exception);
            throw;
         }
      }

      /// <summary>
      /// Unlinks the bank.
      /// </summary>
      /// <param name="siteAccountUuid">The site account UUID.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      public void UnlinkBank(Guid siteAccountUuid, CancellationToken cancellationToken = default(CancellationToken))
      {
         try
         {
            // Only the UUID is set on the SiteAccount sent to the consumer.
            var siteAccount = new SiteAccount();
            siteAccount.siteAccountUuid = siteAccountUuid;

            _webConsumer.UnlinkBank(siteAccount, cancellationToken);
         }
         catch (OperationCanceledException ex)
         {
            Logging.Instance.LogException($"{Resources.UserCancelled} UnlinkBank", ex);
            throw;
         }
         catch(Exception exception)
         {
            Logging.Instance.LogException("UnlinkBank", exception);
            throw;
         }
      }

      /// <summary>
      /// Unregisters the user in the service.
      /// </summary>
      public void UnRegister(CancellationToken cancellationToken = default(CancellationToken))
      {
         try
         {
            _webConsumer.UnRegister(cancellationToken);
         }
         catch (OperationCanceledException ex)
         {
            Logging.Instance.LogException($"{Resources.UserCancelled} UnRegister", ex);
            throw;
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("UnRegister", exception);
            throw;
         }
      }

      /// <summary>
      /// Gets the accounts.
      /// </summary>
      /// <param name="continuationToken">The continuation token used for large number of results.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <returns>Bank Accounts if found. null otherwise.</returns>
      public IEnumerable<IBankAccount> GetAccounts(ref IContinuationToken continuationToken, CancellationToken cancellationToken = default(CancellationToken))
      {
         try
         {
            // continuationToken is passed by reference, so the consumer can replace it for the
            // next page of a large result.
            return _webConsumer.GetAccounts(ref continuationToken, cancellationToken);
         }
         catch (OperationCanceledException ex)
         {
            Logging.Instance.LogException($"{Resources.UserCancelled} GetAccounts", ex);
            throw;
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("GetAccounts", exception);
            throw;
         }
      }

      /// <summary>
      /// Gets the transactions.
      /// </summary>
      /// <param name="accountUuid">The account UUID.</param>
      /// <param name="startDate">The start date.</param>
      /// <param name="endDate">The end date.</param>
      /// <param name="continuationToken">The continuation token.</param>
      /// <param name="cancellationToken">The cancellation tokyn.</param>
      /// <returns></returns>
      public IEnumerable<IBankTransaction> GetTransactions(Guid accountUuid,
         DateTime startDate,
         DateTime endDate,
         ref IContinuationToken continuationToken,
         CancellationToken cancellationToken = default(CancellationToken))
      {
         try
         {
            var retrievalCriteria = new RetrievalCriteria();
            // The MFA handler is attached only for this call and removed in finally. A security
            // prompt raised during the fetch opens the page, and repeated calls never stack
            // handlers.
            _webConsumer.MFARequired += requiresMFA;
            retrievalCriteria.accountUuid = accountUuid;
            retrievalCriteria.startDate = startDate;
            retrievalCriteria.endDate = endDate;

            IEnumerable<IBankTransaction> transactions = _webConsumer.GetTransactions(retrievalCriteria, ref continuationToken, cancellationToken);

            return transactions;
         }
         catch (OperationCanceledException ex)
         {
            Logging.Instance.LogException($"{Resources.UserCancelled} GetTransactions", ex);
            throw;
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("GetTransactions", exception);
            throw;
         }
         finally
         {
            _webConsumer.MFARequired -= requiresMFA;
         }
      }

      /// <summary>
      /// Links the account.
      /// </summary>
      /// <param name="accountUuid">The account UUID.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      public void LinkAccount(Guid accountUuid, CancellationToken cancellationToken = default(CancellationToken))
      {
         try
         {
            // Only the UUID is set on the Account sent to the consumer.
            var account = new Account();
            account.accountUuid = accountUuid;
            _webConsumer.LinkAccount(account, cancellationToken);
         }
         catch (OperationCanceledException ex)
         {
            Logging.Instance.LogException($"{Resources.UserCancelled} LinkAccount", ex);
            throw;
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("LinkAccount", exception);
            throw;
         }
      }

      /// <summary>
      /// Unlinks the account.
      /// </summary>
      /// <param name="accountUuid">The account UUID.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      public void UnlinkAccount(Guid accountUuid, CancellationToken cancellationToken = default(CancellationToken))
      {
         try
         {
            var account = new Account();
            account.accountUuid = accountUuid;
            _webConsumer.UnlinkAccount(account, cancellationToken);
         }
         catch (OperationCanceledException ex)
         {
            Logging.Instance.LogException($"{Resources.UserCancelled} UnlinkAccount", ex);
            throw;
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("UnlinkAccount", exception);
            throw;
         }
      }
      #endregion

      #region Event Handlers

      /// <summary>
      /// Requireses the MFA.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void requiresMFA(object sender, EventArgs e)
      {
         // The args must be MFAEventArgs. For any other type this cast gives null.
         var url = e as MFAEventArgs;
         using (var webBrowserForm = new BankFeedsWebBrowserForm(url.Url))
         {
            try
            {
               // Cancel becomes OperationCanceledException, which is logged and rethrown to
               // whatever raised the event. Ignore returns normally.
               DialogResult dialogResult = webBrowserForm.ShowDialog();
               if (dialogResult == DialogResult.Cancel)
               {
                  throw new OperationCanceledException(Resources.UserCancelled);
               }
            }
            catch (Exception exception)
            {
               Logging.Instance.LogException("requiresMFA", exception);
              throw;
            }
         }
      }
      #region Create SageID Account Event Handling

      /// <summary>
      /// Creates the sage identifier.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void CreateSageId(object sender, EventArgs e)
      {
         // Opens sign-up in the external browser without waiting. It always reports
         // SageIDCreateException back through the args.
         var args = e as CreateSageIdEventArgs;
         BrowserHelper.CreateBrowserWithURI(args.Url);
         args.Exception = new SageIDCreateException();
      }

      #endregion

      #region Password Reset Event Handling


      /// <summary>
      /// Passwords the reset.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void PasswordReset(object sender, EventArgs e)
      {
         // Opens the reset page in the external browser without waiting. It always reports
         // SageIDPasswordResetException back through the args.
         var args = e as PasswordResetEventArgs;
         BrowserHelper.CreateBrowserWithURI(args.Url);
         args.Exception = new SageIDPasswordResetException();
      }
      #endregion

      #region Register Existing Event Handling

      /// <summary>
      /// Registers the existing.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void RegisterExisting(object sender, EventArgs e)
      {
         // Unlike requiresMFA, this handler returns failures through args.Exception instead of
         // throwing, so the raiser has to check it. Cancel maps to OperationCanceledException and
         // Abort to SageIDPasswordResetException. Any other result leaves Exception unset.
         var args = e as RegisterExistingEventArgs;
         try
         {
            using (var webBrowserForm = new RegisterExistingUserForm(args.Url))
            {
               DialogResult dialogResult = webBrowserForm.ShowDialog();
               if (dialogResult == DialogResult.Cancel)
               {
                  throw new OperationCanceledException(Resources.UserCancelled);
               }
               else if (dialogResult == DialogResult.Abort)
               {
                  throw new SageIDPasswordResetException();
               } 
            }
         }
         catch (Exception exception)
         {
            Logging.Instance.LogException("RegisterExisting", exception); 
            args.Exception = exception;
         }
      }
      #endregion
      #endregion

      #region Public Static Methods
      /// <summary>
      /// Reads the bank service URL.
      /// </summary>
      /// <returns></returns>
      public static string ReadBankServiceURL()
      {
         try
         {
            // A missing or blank BankServiceURL setting, or any failure reading the configuration,
            // falls back to the built-in default address.
            var appSettingValue = ConfigurationManager.AppSettings["BankServiceURL"];
            return string.IsNullOrWhiteSpace(appSettingValue) ? Settings.Default.BankServerDefaultURL : appSettingValue;
         }
         catch
         {
            return Settings.Default.BankServerDefaultURL;
         }
      }
      #endregion

      #region IBankFeedsClient methods

      /// <summary>
      /// Logs out by cleaning up the web consumer.
      /// </summary>
      public void LogOut()
      {
         _webConsumer.Cleanup();
      }
      #endregion
   }
}
