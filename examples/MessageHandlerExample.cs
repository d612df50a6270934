using System;
using System.Windows.Forms;
using CalbeTro.Platform.UI.MFC.DotNetMessageHandler;
using CalbeTroPlatformUIInterfaces;

namespace Examples
{
    /// <summary>
    /// The native shell's part: it hands each window message to DotNetMessageHandler before dispatching it.
    /// Here a Tab key press goes to the first of two text boxes; the form's dialog-key processing moves the focus.
    /// </summary>
    static class MessageHandlerExample
    {
        const uint WM_KEYDOWN = 0x0100;

        public static int Run(string[] args)
        {
            using (Form form = new Form())
            {
                TextBox first = new TextBox();
                TextBox second = new TextBox { Top = 30 };
                form.Controls.Add(first);
                form.Controls.Add(second);
                form.Show();
                first.Focus();

                tagSBDMSG message = new tagSBDMSG { hWnd = first.Handle, message = WM_KEYDOWN, wParam = (uint)Keys.Tab };
                bool handled = new DotNetMessageHandler().PreTranslateMessage(ref message);
                Console.WriteLine("handled: {0}, lResult: {1}, focus on the second box: {2}", handled, message.lResult, second.Focused);
            }
            return 0;
        }
    }
}
