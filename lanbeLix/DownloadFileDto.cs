/*
 * Carries the URL that a download request deserializes from JSON.
 */
namespace lanbeLix
{
    public class DownloadFileDto
    {
        public string Url { get; set; }
    }
}
