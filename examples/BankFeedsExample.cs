/*
 * Runs one call of the bank-feeds client on the example's base folder, printing the client's log
 * messages and each account or transaction returned. Run hooks the log, builds the client and
 * turns any exception into exit code 1. Call maps the first argument to one client method. The
 * list calls pass a continuation token by ref, starting from null, and repeat while that token
 * reports more data, so every page is printed.
 */
using System;
using System.Collections.Generic;
using Sage.BankFeeds.Client;

namespace Examples
{
    /// <summary>
    /// The bank-feeds application's part: one subcommand a call of IBankFeedsClient, pages followed to the end.
    /// </summary>
    static class BankFeedsExample
    {
        public static int Run(string[] args)
        {
            // Each log message is trimmed and printed as it arrives, for every call this run
            // makes.
            Logging.Instance.LoggingHandler += (sender, e) => Console.WriteLine("log {0}: {1}", e.EventType, e.Message.Trim());
            IBankFeedsClient client = new BankFeedsClient(AppDomain.CurrentDomain.BaseDirectory);
            // Any failure, including an argument that is not a valid Guid or date, becomes a
            // one-line message and exit code 1.
            try
            {
                return Call(client, args);
            }
            catch (Exception e)
            {
                Console.WriteLine("failed: {0}: {1}", e.GetType().Name, e.Message);
                return 1;
            }
        }

        static int Call(IBankFeedsClient client, string[] args)
        {
            // Null asks for the first page. The do-while loops read MoreDataAvailable after the
            // call, so each list call must leave a non-null token here.
            IContinuationToken token = null;
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "accounts":
                    do
                    {
                        Print(client.GetAccounts(ref token, default));
                    }
                    while (token.MoreDataAvailable);
                    break;
                case "transactions":
                    do
                    {
                        // args[1] must be an account Guid and args[2] and args[3] dates that
                        // DateTime.Parse accepts in the current culture. The same range goes with
                        // every page.
                        Print(client.GetTransactions(new Guid(args[1]), DateTime.Parse(args[2]), DateTime.Parse(args[3]), ref token, default));
                    }
                    while (token.MoreDataAvailable);
                    break;
                case "link-bank":
                    // The first answer from LinkBank is printed, then the same token pages on
                    // through GetAccounts. A plain while is used here, so no GetAccounts request
                    // is made when LinkBank reports nothing more.
                    Print(client.LinkBank(ref token, default));
                    while (token.MoreDataAvailable)
                    {
                        Print(client.GetAccounts(ref token, default));
                    }
                    break;
                case "update-credentials":
                    client.UpdateBankCredentials(new Guid(args[1]), default);
                    break;
                case "unlink-bank":
                    client.UnlinkBank(new Guid(args[1]), default);
                    break;
                case "link-account":
                    client.LinkAccount(new Guid(args[1]), default);
                    break;
                case "unlink-account":
                    client.UnlinkAccount(new Guid(args[1]), default);
                    break;
                case "unregister":
                    client.UnRegister(default);
                    break;
                case "logout":
                    client.LogOut();
                    break;
                default:
                    Console.WriteLine("Usage: Examples.exe bankfeeds accounts | transactions <account> <from> <to> | link-bank | update-credentials <site account>"
                        + " | unlink-bank <site account> | link-account <account> | unlink-account <account> | unregister | logout");
                    return 1;
            }
            // Reached only after a known subcommand whose call returned without throwing.
            Console.WriteLine("done: " + args[0]);
            return 0;
        }

        static void Print(IEnumerable<IBankAccount> accounts)
        {
            // A null list prints nothing instead of throwing.
            foreach (IBankAccount account in accounts ?? new IBankAccount[0])
            {
                Console.WriteLine("account {0} site {1} {2} {3} status {4}", account.AccountID, account.SiteAccountID, account.AccountNumber, account.AccountName, account.Status);
            }
        }

        static void Print(IEnumerable<IBankTransaction> transactions)
        {
            foreach (IBankTransaction transaction in transactions ?? new IBankTransaction[0])
            {
                // The date is printed as year-month-day whatever the current culture.
                Console.WriteLine("transaction {0} {1:yyyy-MM-dd} {2} {3} {4} {5}", transaction.TransactionID, transaction.Date, transaction.Type, transaction.Amount, transaction.Description, transaction.Status);
            }
        }
    }
}
