using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Event arguments for the registration of an existing user.
   /// </summary>
   public class RegisterExistingEventArgs : EventArgs
   {
      #region Properties

      /// <summary>
      /// Gets the URL.
      /// </summary>
      /// <value>
      /// The URL.
      /// </value>
      public string Url { get; private set; }

      /// <summary>
      /// Gets or sets the exception.
      /// </summary>
      /// <value>
      /// The exception.
      /// </value>
      public Exception Exception { get; set; }

      #endregion 

      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="RegisterExistingEventArgs" /> class.
      /// </summary>
      /// <param name="url">The URL.</param>
      public RegisterExistingEventArgs(string url)
      {
         // Url is fixed at construction. Exception stays settable so the handler can report a
         // failure back to the raiser through this same instance.
         Url = url;
      }
      #endregion

   }
}
