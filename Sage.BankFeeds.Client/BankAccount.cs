using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Represents a bank account.
   /// </summary>
   public class BankAccount : IBankAccount
   {
      #region Properties

      /// <summary>
      /// Gets or sets the account ID.
      /// </summary>
      /// <value>
      /// The account ID.
      /// </value>
      public Guid AccountID { get; set; }

      /// <summary>
      /// Gets or sets the site account ID.
      /// </summary>
      /// <value>
      /// The site account ID.
      /// </value>
      public Guid SiteAccountID { get; set; }

      /// <summary>
      /// Gets or sets the account number.
      /// </summary>
      /// <value>
      /// The account number.
      /// </value>
      public string AccountNumber { get; set; }

      /// <summary>
      /// Gets or sets the name of the account.
      /// </summary>
      /// <value>
      /// The name of the account.
      /// </value>
      public string AccountName { get; set; }

      /// <summary>
      /// Gets or sets the name of the bank.
      /// </summary>
      /// <value>
      /// The name of the bank.
      /// </value>
      public string BankName { get; set; }

      /// <summary>
      /// Gets or sets the created.
      /// </summary>
      /// <value>
      /// The created.
      /// </value>
      public DateTime Created { get; set; }

      /// <summary>
      /// Gets or sets the last download date.
      /// </summary>
      /// <value>
      /// The last download date.
      /// </value>
      public string LastDownloadDate { get; set; }

      /// <summary>
      /// Gets or sets a value indicating whether [requires refresh].
      /// </summary>
      /// <value>
      /// <c>true</c> if [requires refresh]; otherwise, <c>false</c>.
      /// </value>
      public bool RequiresRefresh { get; set; }

      /// <summary>
      /// Gets or sets the seconds since last updated.
      /// </summary>
      /// <value>
      /// The seconds since last updated.
      /// </value>
      public int SecondsSinceLastUpdated { get; set; }

      /// <summary>
      /// Gets or sets the status.
      /// </summary>
      /// <value>
      /// The status.
      /// </value>
      public int Status { get; set; }


      #endregion

      #region Public Methods

      #endregion

   }
}
