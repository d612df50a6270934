/*
 * Defines the client operations: linking and unlinking banks and accounts, refreshing bank
 * credentials, unregistering, listing accounts and transactions, and logging out. The three
 * listing calls page through a continuation token passed by ref, and every method except LogOut
 * takes a CancellationToken.
 */
namespace Sage.BankFeeds.Client
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public interface IBankFeedsClient
    {
        /// <summary>
        /// Because the token is passed by ref, an implementation can assign a new token to the
        /// caller's variable.
        /// </summary>
        IEnumerable<IBankAccount> LinkBank(ref IContinuationToken continuationToken, CancellationToken cancellationToken);

        void UpdateBankCredentials(Guid siteAccountUuid, CancellationToken cancellationToken);

        void UnlinkBank(Guid siteAccountUuid, CancellationToken cancellationToken);

        void UnRegister(CancellationToken cancellationToken);

        /// <summary>
        /// Takes an account Guid, whereas UnlinkBank and UpdateBankCredentials take a site account
        /// Guid; IBankAccount carries both, as AccountID and SiteAccountID.
        /// </summary>
        void LinkAccount(Guid accountUuid, CancellationToken cancellationToken);

        void UnlinkAccount(Guid accountUuid, CancellationToken cancellationToken);

        IEnumerable<IBankAccount> GetAccounts(ref IContinuationToken continuationToken, CancellationToken cancellationToken);

        IEnumerable<IBankTransaction> GetTransactions(Guid accountID, DateTime startDate, DateTime endDate, ref IContinuationToken continuationToken, CancellationToken cancellationToken);

        void LogOut();
    }
}
