using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Sage.BankFeeds.Client
{
    /// <summary>
    /// Windows Form for generic browser support.
    /// </summary>
    public partial class BankFeedsWebBrowserForm : Form
   {
      #region Enums And Constants

      /// <summary>
      /// 120000 ms is two minutes. The countdown is restarted by each Navigating event and stopped
      /// by each Navigated event, so it measures one page load.
      /// </summary>
      private const int YODLEE_TIMEOUT = 120000; //simple timeout to close browser
      /// <summary>
      /// This style bit is OR-ed into the class style in CreateParams to hide the title-bar close
      /// box.
      /// </summary>
      private const int CP_NOCLOSE_BUTTON = 0x200;

      #endregion

      #region Fields

      /// <summary>
      /// Force Closed with force flag.
      /// </summary>
      private bool _forceClose;

      /// <summary>
      /// Flags when the user cancelled
      /// </summary>
      private bool _cancelled;

      /// <summary>
      /// Origin URL.
      /// </summary>
      private Uri _originatingURL;

      #endregion

      #region Constructors
      
      /// <summary>
      /// Initializes a new instance of the <see cref="BankFeedsWebBrowserForm"/> class.
      /// </summary>
      /// <param name="url">The URL.</param>
      public BankFeedsWebBrowserForm(string url)
      {
         InitializeComponent();

         DialogResult = DialogResult.None;
         // The timer starts here, so the first page also gets two minutes to load.
         YodleeTimer.Interval = YODLEE_TIMEOUT;
         YodleeTimer.Enabled = true;
         bankFeedsWebAccess.DocumentCompleted += bankFeedsWebAccess_DocumentCompleted; ;
         bankFeedsWebAccess.Navigated += bankFeedsWebAccess_Navigated;
         // Kept so that Retry after a timeout reloads the starting page, not whichever page the
         // user had reached.
         bankFeedsWebAccess.Url = _originatingURL = new Uri(url);
      }
      #endregion

      #region Private Methods

      /// <summary>
      /// Creates the params.
      /// </summary>
      /// <returns></returns>
      protected override CreateParams CreateParams
      {
         get
         {
            CreateParams cp = base.CreateParams;
            cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;  //Disable the X on the title bar
            return cp;
         }
      }

      /// <summary>
      /// Documents the completed.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="WebBrowserDocumentCompletedEventArgs" /> instance containing the event data.</param>
      void bankFeedsWebAccess_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
      {
         // Pumps messages and sleeps in 500 ms steps until the control stops reporting busy, and
         // only then measures the page.
         while (((WebBrowser)sender).IsBusy)
         {
            Application.DoEvents();
            Thread.Sleep(500);
         }

         //Expand window to showAll of the required HTML
         int widthBorder = this.Width - ((WebBrowser)sender).Width;
         int heightBorder = this.Height - ((WebBrowser)sender).Height;
         // The form is sized to the page content plus the frame around the browser, capped at the
         // primary screen. For example, a form 800 wide around a browser 760 wide leaves a 40
         // border, so a 900-wide page asks for 940.
         int x = Math.Min(((WebBrowser)sender).Document.Body.ScrollRectangle.Size.Width + widthBorder, Screen.PrimaryScreen.Bounds.Width);
         int y = Math.Min(((WebBrowser)sender).Document.Body.ScrollRectangle.Size.Height + heightBorder, Screen.PrimaryScreen.Bounds.Height);
         this.Size = new Size(x, y);
         // The form is re-centred after every resize so the enlarged window stays on screen.
         CenterToScreen();
      }

      /// <summary>
      /// Bank feeds web access_ navigated.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="WebBrowserNavigatedEventArgs" /> instance containing the event data.</param>
      void bankFeedsWebAccess_Navigated(object sender, WebBrowserNavigatedEventArgs e)
      {
         // A finished navigation cancels the pending timeout. Navigating starts it again for the
         // next load.
         YodleeTimer.Stop();

         // A page title containing "technical difficulties", in any case, stops loading. The form
         // then closes with the force flag, so ShowDialog returns Ignore instead of Cancel.
         if (((WebBrowser)sender).Document.Title.ToLower().Contains("technical difficulties"))
         {
            ((WebBrowser)sender).Stop();
            _forceClose = true;
            this.Close();
         }
      }

      /// <summary>
      /// Raises the <see cref="E:System.Windows.Forms.Form.FormClosing" /> event.
      /// </summary>
      /// <param name="e">A <see cref="T:System.Windows.Forms.FormClosingEventArgs" /> that contains the event data.</param>
      protected override void OnFormClosing(FormClosingEventArgs e)
      {
         // Close() called from code also reports UserClosing. So a close passes here only with
         // _forceClose or _cancelled set. Other reasons, such as Windows shutdown, always pass.
         if ((e.CloseReason == CloseReason.UserClosing) && (!_forceClose) && (!_cancelled))
         {
            e.Cancel = true; //block users as they cannot clear this box manually
            return; //Do not allow to close
         }

         // Handlers are detached only once the close goes ahead, so that no navigation event
         // restarts the timer on a closing form and a refused close keeps them.
         RemoveNavigationEvents();
         YodleeTimer.Stop();

         e.Cancel = false;
         base.OnFormClosing(e);
      }

      /// <summary>
      /// Raises the <see cref="E:System.Windows.Forms.Form.FormClosed" /> event.
      /// </summary>
      /// <param name="e">A <see cref="T:System.Windows.Forms.FormClosedEventArgs" /> that contains the event data.</param>
      protected override void OnFormClosed(FormClosedEventArgs e)
      {
         // The result is set after the base event and is what ShowDialog returns. Every close
         // gives Cancel except the forced one, which gives Ignore.
         base.OnFormClosed(e);
         YodleeTimer.Stop();

         if (!_forceClose)
         {
            DialogResult = DialogResult.Cancel;
         }
         else
         {
            DialogResult = DialogResult.Ignore; //force close
         }
      }

      /// <summary>
      /// Removes the navigation events.
      /// </summary>
      private void RemoveNavigationEvents()
      {
         bankFeedsWebAccess.DocumentCompleted -= bankFeedsWebAccess_DocumentCompleted;
         bankFeedsWebAccess.Navigated -= bankFeedsWebAccess_Navigated;
         bankFeedsWebAccess.Navigating -= bankFeedsWebAccess_Navigating;
      }

      /// <summary>
      /// Bank feeds web access_ navigating.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="WebBrowserNavigatingEventArgs" /> instance containing the event data.</param>
      private void bankFeedsWebAccess_Navigating(object sender, WebBrowserNavigatingEventArgs e)
      {
         // Stop then Start resets the two-minute countdown for each new navigation.
         YodleeTimer.Stop();
         YodleeTimer.Start();
      }

      /// <summary>
      /// Yodlees the timer_ tick.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
      private void YodleeTimer_Tick(object sender, EventArgs e)
      {
         // The load and the timer are stopped before the modal prompt, because the tick would
         // otherwise fire again while the box is open.
         bankFeedsWebAccess.Stop();
         YodleeTimer.Stop();

         DialogResult result = MessageBox.Show(Properties.Resources.TimeoutMessage, "Yodlee problem", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
         if (result == DialogResult.Retry)
         {
            // Navigating restarts the countdown for this reload.
            bankFeedsWebAccess.Url = _originatingURL; //try again
         }
         else
         {
            // The user chose Cancel, so the close counts as theirs and gives Cancel.
            _cancelled = true;
            Close();
         }
      }

      /// <summary>
      /// Handles the Click event of the btnCancel control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
      private void btnCancel_Click(object sender, EventArgs e)
      {
         // NOTE: we must set cancelled when the user initiated the cancelling...
         _cancelled = true;
         Close();
      }
      #endregion



  }
}
