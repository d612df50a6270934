using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Represents a bank transaction.
   /// </summary>
   public class BankTransaction : IBankTransaction
   {
      #region Properties

      /// <summary>
      /// Gets or sets the amount.
      /// </summary>
      /// <value>
      /// The amount.
      /// </value>
      public decimal Amount { get; set; }

      /// <summary>
      /// Gets or sets the currency code.
      /// </summary>
      /// <value>
      /// The currency code.
      /// </value>
      public string CurrencyCode { get; set; }

      /// <summary>
      /// Gets or sets the description.
      /// </summary>
      /// <value>
      /// The description.
      /// </value>
      public string Description { get; set; }

      /// <summary>
      /// Gets or sets the category.
      /// </summary>
      /// <value>
      /// The category.
      /// </value>
      public string Category { get; set; }


      /// <summary>
      /// Gets or sets the date.
      /// </summary>
      /// <value>
      /// The date.
      /// </value>
      public DateTime Date { get; set; }

      /// <summary>
      /// Gets or sets the transaction ID.
      /// </summary>
      /// <value>
      /// The transaction ID.
      /// </value>
      public string TransactionID { get; set; }

      /// <summary>
      /// Gets or sets the type.
      /// </summary>
      /// <value>
      /// The type.
      /// </value>
      public BankFeedsTransactionType Type { get; set; }

      /// <summary>
      /// Gets or sets the status.
      /// </summary>
      /// <value>
      /// The status.
      /// </value>
      public string Status { get; set; }
      #endregion

      #region Public Methods

      #endregion
   }
}
