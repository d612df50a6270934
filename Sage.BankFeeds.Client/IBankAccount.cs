/*
 * Declares the settable fields of one bank account record, the element type that LinkBank and
 * GetAccounts on IBankFeedsClient return.
 */
namespace Sage.BankFeeds.Client
{
    using System;

    public interface IBankAccount
    {
        Guid AccountID { get; set; }

        string AccountNumber { get; set; }

        string AccountName { get; set; }

        string BankName { get; set; }

        DateTime Created { get; set; }

        /// <summary>
        /// Typed as string, unlike Created, which is a DateTime.
        /// </summary>
        string LastDownloadDate { get; set; }

        bool RequiresRefresh { get; set; }

        Guid SiteAccountID { get; set; }

        int Status { get; set; }

        int SecondsSinceLastUpdated { get; set; }
    }
}
