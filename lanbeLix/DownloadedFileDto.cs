/*
 * JSON reply of a download: local file path, error text, or both.
 */
namespace lanbeLix
{
    public class DownloadedFileDto
    {
        public string LocalFilePath { get; set; }
        public string Error { get; set; }
    }
}
