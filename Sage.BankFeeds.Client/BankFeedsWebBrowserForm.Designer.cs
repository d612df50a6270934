namespace Sage.BankFeeds.Client
{
   partial class BankFeedsWebBrowserForm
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
         this.components = new System.ComponentModel.Container();
         this.btnCancel = new System.Windows.Forms.Button();
         this.bankFeedsWebAccess = new System.Windows.Forms.WebBrowser();
         this.YodleeTimer = new System.Windows.Forms.Timer(this.components);
         this.SuspendLayout();
         // 
         // btnCancel
         // 
         this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(697, 325);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 23);
         this.btnCancel.TabIndex = 0;
         this.btnCancel.Text = "&Cancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
         // 
         // bankFeedsWebAccess
         // 
         this.bankFeedsWebAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.bankFeedsWebAccess.Location = new System.Drawing.Point(12, 12);
         this.bankFeedsWebAccess.MinimumSize = new System.Drawing.Size(20, 20);
         this.bankFeedsWebAccess.Name = "bankFeedsWebAccess";
         this.bankFeedsWebAccess.ScrollBarsEnabled = false;
         this.bankFeedsWebAccess.Size = new System.Drawing.Size(760, 307);
         this.bankFeedsWebAccess.TabIndex = 1;
         this.bankFeedsWebAccess.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.bankFeedsWebAccess_Navigating);
         // 
         // YodleeTimer
         // 
         this.YodleeTimer.Tick += new System.EventHandler(this.YodleeTimer_Tick);
         // 
         // BankFeedsWebBrowserForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(784, 361);
         this.Controls.Add(this.bankFeedsWebAccess);
         this.Controls.Add(this.btnCancel);
         this.MinimumSize = new System.Drawing.Size(400, 150);
         this.Name = "BankFeedsWebBrowserForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Text = "Bank Feeds";
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.WebBrowser bankFeedsWebAccess;
      private System.Windows.Forms.Timer YodleeTimer;
   }
}
