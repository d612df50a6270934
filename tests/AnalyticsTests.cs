/*
 * Sends records through the shared analytics formatter and reads back what a local collector
 * received. The fixture writes a settings file, registers the application properties and then
 * deletes the file, all once for the whole class. Every test therefore shares one collector and
 * one formatter. Each test picks out its own hit by a field value, never by position, and reads
 * the hit back from a collector line starting "hit: " as decoded form fields in posted order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Sage.RALTERIA.SSF.GoogleAnalytics;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The collector stand-in for the analytics tests, and the settings file that overrides the tracking id
    /// (under Mono the Windows path is a file of that literal name in the working directory).
    /// </summary>
    public sealed class CollectorFixture : IDisposable
    {
        public const string SettingsFile = @"C:\Sage.RALTERIA.SSF.AnalyticsSettings.xml";

        /// <summary>
        /// Listens on port 18766 for the life of the class; Dispose stops it.
        /// </summary>
        public StandInServer Collector { get; } = new StandInServer(18766);

        public CollectorFixture()
        {
            File.WriteAllText(SettingsFile, "<AnalyticsSettings><TrackingId>UA-FROM-FILE</TrackingId></AnalyticsSettings>");
            // The app's tracking id here is the value the file is expected to override: the first
            // test asserts "UA-FROM-FILE" in the posted tid.
            DataFormatter.Instance.SetApplicationProperties(new AnalyticsApplication
            {
                Name = "Payroll", Version = "1.0", TrackingId = "UA-FROM-APP", TrackingDomain = "example.test", ClientId = "client-1"
            });
            // The file exists only while SetApplicationProperties runs, so the overriding id must
            // be taken up during that call, not at send time.
            File.Delete(SettingsFile);
        }

        /// <summary>The form fields of the next hit whose fields pass the test, in the order they were posted.</summary>
        public List<KeyValuePair<string, string>> NextHit(Func<List<KeyValuePair<string, string>>, bool> match)
        {
            // The prefix test comes first so Fields, which cuts the prefix by length, only parses
            // hit lines; the matched line is parsed again for the result.
            return Fields(Collector.NextLine(line => line.StartsWith("hit: ") && match(Fields(line))));
        }

        public static List<KeyValuePair<string, string>> Fields(string line)
        {
            // Splits on '&' and then '=', decoding each side, so "hit: v=1&dt=Pay_run" gives
            // [("v","1"), ("dt","Pay_run")] and an encoded "%26" in a value comes back as '&'.
            return line.Substring("hit: ".Length).Split('&').Select(pair => pair.Split('='))
                .Select(pair => new KeyValuePair<string, string>(HttpUtility.UrlDecode(pair[0]), HttpUtility.UrlDecode(pair[1]))).ToList();
        }

        public static string Value(List<KeyValuePair<string, string>> fields, string key)
        {
            // A missing key yields the default pair, whose Value is null; callers use ?. on it for
            // that reason.
            return fields.FirstOrDefault(field => field.Key == key).Value;
        }

        public void Dispose()
        {
            Collector.Dispose();
        }
    }

    public class AnalyticsTests : IClassFixture<CollectorFixture>
    {
        readonly CollectorFixture _fixture;

        public AnalyticsTests(CollectorFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ARecordIsPostedAfterTheSystemAndApplicationFieldsAndTheOSEventGoesOutOnce()
        {
            // The screen is sent first, but only the page hit is waited for; the OS event is then
            // looked for among all hits seen.
            DataFormatter.Instance.SendAnalytic(new AnalyticsScreen { Name = "Employee list" });
            DataFormatter.Instance.SendAnalytic(new AnalyticsPage { Title = "Pay run" });

            // The title "Pay run" is matched as "Pay_run" because the formatter's encoding turns
            // spaces into underscores.
            var page = _fixture.NextHit(fields => CollectorFixture.Value(fields, "dt") == "Pay_run");
            List<string> keys = page.Select(field => field.Key).ToList();
            // The full key order: system fields, then tracking id, host, client id and application
            // fields, then the record's type and its own field.
            Assert.Equal(new[] { "v", "ua", "sr", "tid", "dh", "cid", "an", "av", "t", "dt" }, keys);
            Assert.Equal("UA-FROM-FILE", CollectorFixture.Value(page, "tid"));

            // Seen is read after the page hit arrived; it also holds hits from the class's other
            // tests, so Single checks one OS event across the formatter's life.
            var hits = _fixture.Collector.Seen.Where(line => line.StartsWith("hit: ")).Select(CollectorFixture.Fields).ToList();
            var osEvent = Assert.Single(hits, fields => CollectorFixture.Value(fields, "ec") == "OSVariants");
            Assert.Equal("1", CollectorFixture.Value(osEvent, "ev"));
        }

        [Fact]
        public void NothingIsSentWhileDisabled()
        {
            // The shared instance is switched back on before the next send, or later tests in the
            // class would post nothing.
            DataFormatter.Instance.Enabled = false;
            DataFormatter.Instance.SendAnalytic(new AnalyticsPage { Title = "hidden" });
            DataFormatter.Instance.Enabled = true;
            DataFormatter.Instance.SendAnalytic(new AnalyticsPage { Title = "shown" });

            _fixture.NextHit(fields => CollectorFixture.Value(fields, "dt") == "shown");
            // By the time the "shown" hit has arrived, a "hidden" hit sent before it would already
            // be in Seen.
            Assert.DoesNotContain(_fixture.Collector.Seen, line => line.Contains("dt=hidden"));
        }

        [Fact]
        public void AnEventsLabelAndValueGoTogether()
        {
            // A value without a label: the test expects both el and ev left out, as null.
            var unlabelled = new AnalyticsEvent { Category = "Payroll", Action = "Run", Value = 5 }.GetValues();
            Assert.Null(unlabelled["el"]);
            Assert.Null(unlabelled["ev"]);

            var labelled = new AnalyticsEvent { Category = "Payroll", Action = "Run", Label = "Weekly", Value = 5 }.GetValues();
            Assert.Equal("Weekly", labelled["el"]);
            Assert.Equal("5", labelled["ev"]);
        }

        [Fact]
        public void EncodeReplacesSeparatorsWithUnderscoresAndHalvesDoubles()
        {
            // "a (b)" first becomes "a__b_" (space, '(' and ')' each to '_'), then the doubled
            // underscore is halved to "a_b_".
            Assert.Equal("a_b_", Helpers.Encode("a (b)"));
            Assert.Equal("x_y_z", Helpers.Encode("x/y\\z"));
            // Halving is one left-to-right pass: "___" loses one pair's extra character and stays
            // "__".
            Assert.Equal("__", Helpers.Encode("___"));
        }

        [Fact]
        public void ReservedAndAccentedCharactersReachTheCollectorAsWritten()
        {
            // '&', '%' and a non-ASCII letter must be percent-encoded when posted, or the '&'
            // would split the title into a second field when Fields parses it.
            DataFormatter.Instance.SendAnalytic(new AnalyticsPage { Title = "R&D 50% Überstunden" });

            // ?. because hits without a dt field give null from Value.
            var page = _fixture.NextHit(fields => CollectorFixture.Value(fields, "dt")?.StartsWith("R") == true);
            Assert.Equal("R&D_50%_Überstunden", CollectorFixture.Value(page, "dt"));
        }
    }
}
