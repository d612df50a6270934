/*
 * Turns the command-line arguments into one analytics record and sends it. The first four
 * arguments set the application's name, version, tracking id and client id on the shared
 * DataFormatter. The fifth picks the kind of record, and the rest fill its fields. Run then passes
 * the record to SendAnalytic, waits, and reads the outcome back from HttpPostAsync.
 */
using System;
using System.Threading;
using Sage.RALTERIA.SSF.GoogleAnalytics;

namespace Examples
{
    /// <summary>
    /// The host application's part: its properties, then one record sent to the collector that the config names.
    /// </summary>
    static class AnalyticsExample
    {
        public static int Run(string[] args)
        {
            // Six is the least any kind can use: four application properties, the kind and its
            // first field. Event and exception also read args[6].
            if (args.Length < 6)
            {
                Console.WriteLine("Usage: Examples.exe analytics <name> <version> <tracking id> <client id> event <category> <action> [<label> <value>]"
                    + " | page <title> | screen <name> | exception <screen> <description> [fatal]");
                return 1;
            }
            DataFormatter.Instance.SetApplicationProperties(new AnalyticsApplication { Name = args[0], Version = args[1], TrackingId = args[2], ClientId = args[3] });
            IAnalyticsBase record;
            switch (args[4])
            {
                case "event":
                    // Label and Value are optional: with seven arguments the label is "notSet" and
                    // the value 0. args[8] must parse as a long.
                    record = new AnalyticsEvent { Category = args[5], Action = args[6], Label = args.Length > 7 ? args[7] : "notSet", Value = args.Length > 8 ? long.Parse(args[8]) : 0 };
                    break;
                case "page":
                    record = new AnalyticsPage { Title = args[5] };
                    break;
                case "screen":
                    record = new AnalyticsScreen { Name = args[5] };
                    break;
                // Any kind other than event, page or screen is taken as an exception. IsFatal is
                // true only when args[7] is exactly "fatal".
                default:
                    record = new AnalyticsException { ScreenName = args[5], Description = args[6], IsFatal = args.Length > 7 && args[7] == "fatal" };
                    break;
            }
            DataFormatter.Instance.SendAnalytic(record);
            // The poster reports no completion: give the asynchronous posts time to finish before the process ends.
            Thread.Sleep(2000);
            Console.WriteLine(HttpPostAsync.SendData ? "sent to " + HttpPostAsync.ReadCollectURL() : "posting failed");
            return 0;
        }
    }
}
