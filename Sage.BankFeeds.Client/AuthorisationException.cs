using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Exception thrown when there is a problem with authentication.
   /// </summary>
   [Serializable]
   public class AuthorisationException : Exception
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="AuthorisationException"/> class.
      /// </summary>
      public AuthorisationException()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="AuthorisationException"/> class.
      /// </summary>
      /// <param name="message">The message.</param>
      public AuthorisationException(string message)
          : base(message)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="AuthorisationException"/> class.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="inner">The inner.</param>
      public AuthorisationException(string message, Exception inner)
          : base(message, inner)
      {
      }
      #endregion
   }
}
