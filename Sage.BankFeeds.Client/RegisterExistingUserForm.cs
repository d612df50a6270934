using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Windows form for registering an existing user.
   /// </summary>
   public partial class RegisterExistingUserForm : Form
   {
      #region outside url path constants
      /// <summary>
      /// Each path is matched with Contains against the whole absolute URI, query string included.
      /// Only the invited path has a leading slash.
      /// </summary>
      private const string BfInvited = "/mc/invited";
      private const string BfRegistered = "mc/registered";
      private const string BfRegistration = "mc/registration";
      private const string BfSignout = "mc/signout";
      private const string BfForgotPassword = "forgotpassword";
      #endregion

      #region Fields

      /// <summary>
      /// Flags where the  user is on the registration page as opposed to the sign in page.
      /// </summary>
      private bool _onRegistrationPage;

      /// <summary>
      /// Flags whether the user is changing their password.
      /// </summary>
      private bool _onPasswordReset;

      /// <summary>
      /// Origin URL.
      /// </summary>
      private Uri _originatingURL;

      /// <summary>
      /// Set in Navigated just before Close, so that OnFormClosed can turn the page reached into a
      /// DialogResult.
      /// </summary>
      private bool _invitedDetected;
      private bool _registeredDetected;
      #endregion


      #region Constructors
      
      /// <summary>
      /// Initializes a new instance of the <see cref="RegisterExistingUserForm"/> class.
      /// </summary>
      /// <param name="url">The URL.</param>
      public RegisterExistingUserForm(string url)
      {
         InitializeComponent();
        
         RegisterExistingWebBrowser.Url = _originatingURL = new Uri(url);
      }
      #endregion
      
      #region protected Methods

      /// <summary>
      /// Raises the <see cref="E:System.Windows.Forms.Form.FormClosed" /> event.
      /// </summary>
      /// <param name="e">A <see cref="T:System.Windows.Forms.FormClosedEventArgs" /> that contains the event data.</param>
      protected override void OnFormClosed(FormClosedEventArgs e)
      {
         base.OnFormClosed(e);
         // Invited, or any close not reported as UserClosing, gives Cancel. Registered gives
         // Ignore and forgot-password gives Abort. Otherwise the existing result is kept. Close()
         // from code counts as UserClosing, so the flags decide.
         if (_invitedDetected || e.CloseReason != CloseReason.UserClosing)
         {
            DialogResult = DialogResult.Cancel;
         }
         else if (_registeredDetected)
         {
            DialogResult = DialogResult.Ignore;
         }
         else
         {
            if (_onPasswordReset)
            {
               DialogResult = DialogResult.Abort;
            }
         }
      } 
      #endregion

      #region Private Methodss
      private void RegisterExistingWebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
      {
         // Invited is tested first, so a URI containing both paths counts as invited.
         if (e.Url.AbsoluteUri.Contains(BfInvited))
         {
            _invitedDetected = true;
            Close();
         }
         else if (e.Url.AbsoluteUri.Contains(BfRegistered))
         {
            _registeredDetected = true;
            Close();
         }
         else if (e.Url.AbsoluteUri.Contains(BfRegistration))
         {
            // Remembered so that a later sign-out clears this flag only when it leaves the
            // registration page.
            _onRegistrationPage = true;
         }
      }

      private void RegisterExistingWebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
      {
         // Runs before the page loads. A forgot-password link closes the form at once, leaving the
         // reset to the caller.
         if (e.Url.AbsoluteUri.Contains(BfSignout) && _onRegistrationPage)
         {
            _onRegistrationPage = false;
         }
         else if (e.Url.AbsoluteUri.Contains(BfForgotPassword))
         {
            _onPasswordReset = true;
            Close();
         }
      }

      private void RegisterExistingWebBrowser_DocumentCompleted(object sender,
                                                                WebBrowserDocumentCompletedEventArgs e)
      {
         // Pumps messages and sleeps in 500 ms steps until the control is idle before measuring.
         while (((WebBrowser) sender).IsBusy)
         {
            Application.DoEvents();
            Thread.Sleep(500);
         }

         //Expand window to showAll of the required HTML
         int widthBorder = this.Width - ((WebBrowser) sender).Width;
         int heightBorder = this.Height - ((WebBrowser) sender).Height;
         // The width is page content plus the frame, capped at the screen. For example, a border
         // of 20 and a page 1000 wide give 1020.
         int x =
            Math.Min(
               ((WebBrowser) sender).Document.Body.ScrollRectangle.Size.Width +
               widthBorder, Screen.PrimaryScreen.Bounds.Width);
         int y =
            Math.Min(
               ((WebBrowser) sender).Document.Body.ScrollRectangle.Size.Height +
               heightBorder, Screen.PrimaryScreen.Bounds.Height);
         this.Size = new Size(x, y);
         CenterToScreen();
      }
      #endregion
   }
}
