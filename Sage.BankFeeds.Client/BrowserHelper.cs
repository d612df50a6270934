using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace Sage.BankFeeds.Client
{
   /// <summary>
   /// Browser helper interfaces for Windows Desktop applications.
   /// </summary>
   public class BrowserHelper
   {
      /// <summary>
      /// Opens the browwser with a URI.
      /// </summary>
      /// <param name="uriName">Name of the URI.</param>
      public static void CreateBrowserWithURI(string uriName)
      {
         // FileName holds a URI, not a program. On .NET Framework a Process uses the shell by
         // default, so the shell opens whatever is registered for that address.
         using (Process myProcess = new Process())
         {
            myProcess.StartInfo = new ProcessStartInfo();
            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            myProcess.StartInfo.FileName = uriName;
            // Mono on Linux no longer hands an address to the desktop's opener, so xdg-open is started with it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
               myProcess.StartInfo.FileName = "xdg-open";
               myProcess.StartInfo.Arguments = "\"" + uriName + "\"";
            }
            myProcess.Start();
         }
      }

      /// <summary>
      /// Opens the browwser with HTML.
      /// </summary>
      /// <param name="htmlTxt">The HTML TXT.</param>
      public static void CreateBrowserWithHTML(string htmlTxt)
      {
         // The name is the current time in file-time ticks plus a suffix, for example
         // 130000000000000000Temp.html. It is written relative to the working directory, so the
         // file lands wherever that points.
         string storeHtmlName = DateTime.Now.ToFileTime() + "Temp.html";
         File.WriteAllText(storeHtmlName, htmlTxt);

         string fullName = Path.GetFullPath(storeHtmlName);
         var file = new Uri(fullName);
         CreateBrowserWithURI(file.AbsoluteUri);
      }

      /// <summary>
      /// Gets Google home html homepage as a test to see if the users machine has HTML support.
      /// </summary>
      /// <returns>Google HTML.</returns>
      public static string GetHTML()
      {
         string Google = "http://google.com";
         string htmlRegisterResponse = string.Empty;
         var googleRequest = (HttpWebRequest)WebRequest.Create(Google);
         var googleResponse = (HttpWebResponse)googleRequest.GetResponse();
         if (googleResponse.StatusCode == HttpStatusCode.OK)
         {
            Stream googleDataStream = googleResponse.GetResponseStream();
            StreamReader googleSReader = null;
            // With no declared character set, the reader uses its own default encoding and
            // byte-order-mark detection instead.
            if (googleResponse.CharacterSet == null)
            {
               googleSReader = new StreamReader(googleDataStream);
            }
            else
            {
               googleSReader = new StreamReader(googleDataStream, System.Text.Encoding.GetEncoding(googleResponse.CharacterSet));
            }

            htmlRegisterResponse = googleSReader.ReadToEnd();
            googleResponse.Close();
            googleSReader.Close();
         }

         return htmlRegisterResponse;
      }
   }
}
