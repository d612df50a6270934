/*
 * Posts each collected hit as a form to the collector address, asynchronously. A single static
 * flag gates all posting: once a synchronous send error or a failed completion clears it, every
 * later PostData call in the process returns without sending. Responses are otherwise ignored.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;

namespace Sage.RALTERIA.SSF.GoogleAnalytics
{
    public class HttpPostAsync
    {
        private const string DefaultCollectURL = "https://www.google-analytics.com/collect";
        private static List<int> analyticsErrors = new List<int>() { 400, 401, 403, 503 };
        public static bool SendData { get { return sendData; } }
        /// <summary>
        /// Starts true and is only ever cleared, never reset.
        /// </summary>
        private static bool sendData = true;
        public static void PostData(NameValueCollection dataToPost)
        {
            // when true, we continue to post data, when false we have received an error
            if (sendData)
            {
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        // The address is read on each post; an invalid one throws here and stops
                        // all further posting.
                        Uri url = new Uri(ReadCollectURL());
                        client.UploadProgressChanged += client_UploadProgressChanged;
                        client.UploadValuesCompleted += client_UploadValuesCompleted;
                        // The call returns at once, and the outcome arrives in
                        // client_UploadValuesCompleted.
                        client.UploadValuesAsync(url, "POST", dataToPost);
                    }
                    catch (Exception ex)
                    {
                        // Failures are only written to the console, and callers are never told.
                        Console.WriteLine("Failed to post");
                        Console.WriteLine(ex.Message);
                        sendData = false;
                    }
                }
            }
        }

        /// <summary>
        /// The collector's address: the AnalyticsCollectURL setting, else the public collector.
        /// </summary>
        public static string ReadCollectURL()
        {
            try
            {
                var appSettingValue = ConfigurationManager.AppSettings["AnalyticsCollectURL"];
                // A missing or blank AnalyticsCollectURL setting yields the default collector.
                return string.IsNullOrWhiteSpace(appSettingValue) ? DefaultCollectURL : appSettingValue;
            }
            catch
            {
                // A failure to read the configuration also falls back to the default.
                return DefaultCollectURL;
            }
        }

        private static void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
        }

        private static void client_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result throws when the upload failed or was cancelled, so those cases
                // reach the catch below and clear the flag.
                if (e.Result != null)
                {
                    // we do nothing with the resultant data, no error codes provided anyway
                    string responseString = Encoding.Default.GetString(e.Result);

                    if (e.Error != null)
                    {
                        Console.WriteLine("Failed to post");
                        Console.WriteLine(e.Error.Message);
                        sendData = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to post");
                Console.WriteLine(ex.Message);
                sendData = false;
            }
        }
    }
}
