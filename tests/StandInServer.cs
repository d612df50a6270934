using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

// Test classes run one after another: several open windows and find them among the application's open forms.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// Runs the stand-in web services (stubs/WebServices) on 127.0.0.1 for one test, and keeps what it prints.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        readonly Process _process;
        readonly BlockingCollection<string> _lines = new BlockingCollection<string>();

        public List<string> Seen { get; } = new List<string>();

        public StandInServer(int port, string dataFile = null, string contentFolder = null)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string arguments = string.Join(" ", "\"" + Path.Combine(folder, "StandInServices.exe") + "\"", port,
                "\"" + (dataFile ?? Path.Combine(folder, "bankfeeds.json")) + "\"", "\"" + (contentFolder ?? folder) + "\"");
            _process = Process.Start(new ProcessStartInfo("mono", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            _process.OutputDataReceived += (sender, e) => { if (e.Data != null) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            NextLine(line => line.StartsWith("listening on"));
        }

        /// <summary>The next printed line that matches, waiting up to ten seconds.</summary>
        public string NextLine(Func<string, bool> match)
        {
            string line;
            while (_lines.TryTake(out line, TimeSpan.FromSeconds(10)))
            {
                Seen.Add(line);
                if (match(line))
                {
                    return line;
                }
            }
            throw new TimeoutException("The stand-in printed no such line; it printed: " + string.Join(" | ", Seen));
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}
