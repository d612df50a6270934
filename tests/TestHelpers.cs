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
        /// Once a form with this title shows, runs first (when given), then clicks its button with this text, or
        /// closes it when no text is given.
        /// </summary>
        public static Task Answer(string title, string button = null, Action first = null)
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
                        first?.Invoke();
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

    static class FreshDomain
    {
        /// <summary>
        /// Runs the callback in a new application domain with the given config file (or the tests' own), and
        /// returns what it stored as "result".
        /// </summary>
        public static object Run(CrossAppDomainDelegate callback, string configFile = null)
        {
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile ?? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            };
            AppDomain domain = AppDomain.CreateDomain("fresh", null, setup);
            try
            {
                domain.DoCallBack(callback);
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
