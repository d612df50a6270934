using System;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Multi-factor authentication event arguements.
   /// </summary>
   public class MFAEventArgs : EventArgs
   {
      #region Properties

      /// <summary>
      /// Gets or sets the URL.
      /// </summary>
      /// <value>
      /// The URL.
      /// </value>
      public string Url { get; set; }
      #endregion

      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="MFAEventArgs" /> class.
      /// </summary>
      /// <param name="url">The URL.</param>
      public MFAEventArgs(string url)
      {
         // The address of the extra security page. requiresMFA opens it in a modal browser form.
         Url = url;
      }
      #endregion
   }
}
