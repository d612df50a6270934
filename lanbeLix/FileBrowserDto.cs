/*
 * Holds the dialog title and optional filter read from the browse request JSON.
 */
namespace lanbeLix
{
    public class FileBrowserDto
    {
        public string Title { get; set; }
        public string Filter { get; set; }
    }
}
