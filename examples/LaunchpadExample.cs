/*
 * Builds a LaunchpadManager over a client proxy and config, server and host-window managers, then
 * registers three handlers with it. It runs one launch, help or handle command from the arguments,
 * then keeps a message loop alive while any launchpad window is visible. The settings query points
 * the manager at LaunchpadSettings.xml beside the executable, and the help handler prints the
 * topic it is given. Handlers are registered before the switch, so they are in place for whatever
 * the command triggers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lanbeLix;

namespace Examples
{
    /// <summary>
    /// The payroll program's part: it gives the launchpad its client settings file and help, opens pages
    /// and addresses, and answers what a page's script asks of the client proxy.
    /// </summary>
    static class LaunchpadExample
    {
        /// <summary>The client settings file, beside the example.</summary>
        class LaunchpadSettingsFile : Query
        {
            public override string GetValue() => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LaunchpadSettings.xml");
        }

        class WinHelpHandler : IClientHandler
        {
            public string GetName() => HandlerNames.WinHelpHandler;

            /// <summary>
            /// The value is empty; only Handle does work, printing the topic and returning true as
            /// the handled result.
            /// </summary>
            public string GetValue() => string.Empty;

            public object Handle(string value)
            {
                Console.WriteLine("help topic " + value);
                return true;
            }
        }

        public static int Run(string[] args)
        {
            var clientProxy = new ClientProxy();
            var manager = new LaunchpadManager(clientProxy, new LaunchpadConfigManager(), new ServerManager(), new HostWindowManager());
            manager.RegisterHandler(new LaunchpadSettingsFile());
            manager.RegisterHandler(new WinHelpHandler());
            manager.RegisterHandler(new Invoke());
            // Every subcommand needs a second argument, so with fewer than two arguments the usage
            // is printed.
            switch (args.Length > 1 ? args[0] : string.Empty)
            {
                case "url":
                    manager.Launch(args[1]);
                    break;
                case "page":
                    // The hash is the first argument after the id that is neither flag, else
                    // empty, and the flags count wherever they stand. For example, "page 7 hidden
                    // abc" launches page 7 with hash "abc", hidden and not forced.
                    manager.Launch(IntPtr.Zero, int.Parse(args[1]), args.Contains("forceShow"), args.Skip(2).FirstOrDefault(arg => arg != "forceShow" && arg != "hidden") ?? string.Empty, args.Contains("hidden"));
                    break;
                case "help":
                    Console.WriteLine("handled: " + manager.LaunchWebHelp(IntPtr.Zero, int.Parse(args[1])));
                    break;
                case "handle":
                    // Calls the proxy directly, as a page script would, with the JSON text or an
                    // empty string, and prints its answer.
                    Console.WriteLine(clientProxy.Handle(args[1], args.Length > 2 ? args[2] : string.Empty));
                    break;
                default:
                    Console.WriteLine("Usage: Examples.exe launchpad url <url> | page <id> [forceShow] [hash] [hidden] | help <id> | handle <name> [json]");
                    return 1;
            }
            // Returns at once if the command left no visible launchpad window.
            RunWhileWindowsOpen();
            return 0;
        }

        /// <summary>Keeps the message loop running until the last launchpad window closes.</summary>
        static void RunWhileWindowsOpen()
        {
            // The list is taken once, so only windows visible now get a close handler; a window
            // opened later does not.
            var windows = Application.OpenForms.OfType<LaunchpadWindow>().Where(window => window.Visible).ToList();
            foreach (LaunchpadWindow window in windows)
            {
                Console.WriteLine("window: " + window.Text);
                window.FormClosed += (sender, e) =>
                {
                    // The sender is left out of the check, so the window being closed can't keep
                    // the loop alive. The loop ends when no other visible launchpad window
                    // remains.
                    if (!Application.OpenForms.OfType<LaunchpadWindow>().Any(open => open != sender && open.Visible))
                    {
                        Application.ExitThread();
                    }
                };
            }
            if (windows.Count > 0)
            {
                // Without a main form, Run keeps pumping messages until ExitThread is called from
                // the handler above.
                Application.Run();
            }
        }
    }
}
