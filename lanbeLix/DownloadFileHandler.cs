/*
 * Downloads the file at a URL given in JSON into a new temp file and answers with JSON holding its
 * local path or an error message. On failure the temp file is deleted, but the returned path still
 * names the removed file alongside the error.
 */
namespace lanbeLix
{
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Net;


    [Export(typeof(IClientHandler))]
    public class DownloadFileHandler : IClientHandler
    {
        public string GetName() => "DownloadFile";
        public string GetValue() => string.Empty;

        public object Handle(string value)
        {
            DownloadedFileDto downloadedFile = new DownloadedFileDto();

            DownloadFileDto downloadFile = JsonConvert.DeserializeObject<DownloadFileDto>(value);
            if (downloadFile != null)
            {
                try
                {
                    // GetTempFileName creates an empty file, so the catch below removes it when
                    // the download fails.
                    downloadedFile.LocalFilePath = Path.GetTempFileName();

                    using (WebClient webClient = new WebClient())
                    {
                        // Requests go out with the current Windows user's credentials.
                        webClient.UseDefaultCredentials = true;
                        webClient.DownloadFile(downloadFile.Url, downloadedFile.LocalFilePath);
                    }
                }
                catch (Exception ex)
                {
                    downloadedFile.Error = ex.Message + " \n" + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    if (File.Exists(downloadedFile.LocalFilePath)) { File.Delete(downloadedFile.LocalFilePath); }
                }
            }
            else
            {
                downloadedFile.Error = "Can't deserialize JSON input.";
            }

            return JsonConvert.SerializeObject(downloadedFile);
        }
    }
}
