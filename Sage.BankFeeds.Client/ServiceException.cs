using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Exception thrown when the service encounters en error.
   /// </summary>
   [Serializable]
   public class ServiceException : Exception
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="ServiceException"/> class.
      /// </summary>
      public ServiceException()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="ServiceException"/> class.
      /// </summary>
      /// <param name="message">The message.</param>
      public ServiceException(string message)
          : base(message)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="ServiceException"/> class.
      /// </summary>
      /// <param name="message">The message.</param>
      /// <param name="inner">The inner.</param>
      public ServiceException(string message, Exception inner)
          : base(message, inner)
      {
      }
      #endregion

   }
}
