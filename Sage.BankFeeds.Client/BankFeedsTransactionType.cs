namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Transaction types used in the BankFeeds application.
   /// </summary>
   public enum BankFeedsTransactionType
   {
      /// <summary>
      /// Not specified.
      /// </summary>
      NotSpecified,

      /// <summary>
      /// The this credit transaction.
      /// </summary>
      Credit,

      /// <summary>
      /// The this debit transaction.
      /// </summary>
      Debit,

      /// <summary>
      /// The other transaction.
      /// </summary>
      Other,

      /// <summary>
      /// Unkown transaction.
      /// </summary>
      Unknown
   }
}
