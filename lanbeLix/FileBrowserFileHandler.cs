/*
 * Shows a modal open-file dialog configured from JSON and returns JSON naming the chosen file. Any
 * exception, including a null request or a bad filter pattern, becomes the Error text instead of
 * escaping.
 */
namespace lanbeLix
{
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;


    [Export(typeof(IClientHandler))]
    public class FileBrowserFileHandler : IClientHandler
    {
        public string GetName() => "FileBrowser";
        public string GetValue() => string.Empty;

        public object Handle(string value)
        {
            SelectedFileDto result = new SelectedFileDto();

            try
            {
                FileBrowserDto fileBrowserDto = JsonConvert.DeserializeObject<FileBrowserDto>(value);

                using (var fileDialog = new OpenFileDialog { Title = fileBrowserDto.Title, CheckFileExists = true })
                {
                    // An empty filter leaves the dialog's default filter in place.
                    if(!string.IsNullOrEmpty(fileBrowserDto.Filter))
                    {
                        fileDialog.Filter = fileBrowserDto.Filter;
                    }

                    var dlgResult = fileDialog.ShowDialog();
                    // Cancelling leaves LocalFilePath null and Error unset, so both serialize as
                    // null.
                    if (dlgResult == DialogResult.OK)
                    {
                        result.LocalFilePath = fileDialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }

            return JsonConvert.SerializeObject(result);
        }
    }
}
