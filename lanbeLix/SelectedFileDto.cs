/*
 * JSON reply of a file browse: chosen path or error text.
 */
namespace lanbeLix
{
    public class SelectedFileDto
    {
        public string LocalFilePath { get; set; }
        public string Error { get; set; }
    }
}
