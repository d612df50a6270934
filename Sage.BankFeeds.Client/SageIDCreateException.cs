using System;


namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Creates not SageID account created.
   /// </summary>
   [Serializable]
   public class SageIDCreateException : Exception
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="SageIDCreateException" /> class.
      /// </summary>
      public SageIDCreateException()
      {
      }
      #endregion
   }
}
