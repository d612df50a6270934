using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Exception thrown when the user has to reset there SageID password.
   /// </summary>
   [Serializable]
   public class SageIDPasswordResetException : Exception
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="SageIDPasswordResetException" /> class.
      /// </summary>
      public SageIDPasswordResetException()
      {
      }
      #endregion
   }
}
