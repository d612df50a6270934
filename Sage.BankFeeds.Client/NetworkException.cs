using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Exception thow by Bankfeed Server when the network fails.
   /// </summary>
   [Serializable]
   public class NetworkException : Exception
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="NetworkException"/> class.
      /// </summary>
      public NetworkException()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="NetworkException"/> class.
      /// </summary>
      /// <param name="message">The message.</param>
      public NetworkException(string message)
          : base(message)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="NetworkException"/> class.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="inner">The inner.</param>
      public NetworkException(string message, Exception inner)
          : base(message, inner)
      {
      }
      #endregion

   }
}
