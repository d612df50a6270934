using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Backend.Tests
{
    static class Dialogs
    {
        /// <summary>
        /// Once a form with this title shows, clicks its button with this text, or closes it when no text is given.
        /// </summary>
        public static Task Answer(string title, string button = null)
        {
            return Task.Run(() =>
            {
                for (int tries = 0; tries < 200; tries++, Thread.Sleep(100))
                {
                    Form form;
                    try
                    {
                        form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
                    }
                    catch (InvalidOperationException)
                    {
                        continue;
                    }
                    if (form != null)
                    {
                        form.Invoke(new Action(() =>
                        {
                            if (button == null)
                            {
                                form.Close();
                            }
                            else
                            {
                                form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                            }
                        }));
                        return;
                    }
                }
                throw new TimeoutException("No form titled " + title);
            });
        }
    }
}
