namespace Sage.BankFeeds.Client
{
   partial class RegisterExistingUserForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         this.RegisterExistingWebBrowser = new System.Windows.Forms.WebBrowser();
         this.SuspendLayout();
         // 
         // RegisterExistingWebBrowser
         // 
         this.RegisterExistingWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
         this.RegisterExistingWebBrowser.Location = new System.Drawing.Point(0, 0);
         this.RegisterExistingWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         this.RegisterExistingWebBrowser.Name = "RegisterExistingWebBrowser";
         this.RegisterExistingWebBrowser.Size = new System.Drawing.Size(947, 686);
         this.RegisterExistingWebBrowser.TabIndex = 0;
         this.RegisterExistingWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.RegisterExistingWebBrowser_DocumentCompleted);
         this.RegisterExistingWebBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.RegisterExistingWebBrowser_Navigated);
         this.RegisterExistingWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.RegisterExistingWebBrowser_Navigating);
         // 
         // RegisterExistingUserForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(947, 686);
         this.Controls.Add(this.RegisterExistingWebBrowser);
         this.Name = "RegisterExistingUserForm";
         this.Text = "Bank Feeds - Register Existing User";
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.WebBrowser RegisterExistingWebBrowser;
   }
}
