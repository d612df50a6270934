using System;
using System.Linq;

namespace Examples
{
    /// <summary>
    /// Does the host's part for each library: the first argument picks the library, the rest go to its example.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string library = args.Length > 0 ? args[0] : string.Empty;
            string[] rest = args.Length > 0 ? args.Skip(1).ToArray() : args;
            switch (library)
            {
                case "message-handler":
                    return MessageHandlerExample.Run(rest);
                case "bankfeeds":
                    return BankFeedsExample.Run(rest);
                case "analytics":
                    return AnalyticsExample.Run(rest);
                case "launchpad":
                    return LaunchpadExample.Run(rest);
                default:
                    Console.WriteLine("Usage: Examples.exe message-handler | bankfeeds <call> [args] | analytics <args> | launchpad <args>");
                    return 1;
            }
        }
    }
}
