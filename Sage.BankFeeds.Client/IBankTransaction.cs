/*
 * Declares the settable fields of one transaction, the element type that GetTransactions returns.
 */
namespace Sage.BankFeeds.Client
{
    using System;

    public interface IBankTransaction
    {
        decimal Amount { get; set; }

        string CurrencyCode { get; set; }

        string Description { get; set; }

        string Category { get; set; }

        DateTime Date { get; set; }

        string TransactionID { get; set; }

        BankFeedsTransactionType Type { get; set; }

        /// <summary>
        /// Typed as string, unlike IBankAccount.Status, which is an int.
        /// </summary>
        string Status { get; set; }
    }
}
