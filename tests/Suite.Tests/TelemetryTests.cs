using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CloudServicesStandIn;
using Xunit;
using Zallevia.Suite.Telemetry;

namespace Suite.Tests
{
    public class TelemetryTests
    {
        [Fact]
        public void EventsAndMetricsReachTheIngestionEndpoint()
        {
            using (var server = new CloudServer())
            {
                server.Start();
                var received = new ManualResetEventSlim();
                server.TelemetryReceived += (s, e) =>
                {
                    lock (server.State)
                    {
                        if (server.State.TelemetryItems.Count >= 2)
                            received.Set();
                    }
                };
                var offline = Path.Combine(Path.GetTempPath(), "suite-telemetry-" + Guid.NewGuid().ToString("N"));
                var provider = new TelemetryProvider(
                    $"InstrumentationKey={Guid.NewGuid()};IngestionEndpoint={server.BaseUri}telemetry/",
                    "user-1", "session-1", "1.2.3", offline);

                provider.TrackEvent("ProjectOpened", new Dictionary<string, string> { { "Tool", "Suite" } });
                provider.TrackMetric("ScanDuration", 4.5, timeStamp: DateTimeOffset.UtcNow.AddMinutes(-1));
                provider.Flush();

                Assert.True(received.Wait(TimeSpan.FromSeconds(60)), "no telemetry arrived");
                lock (server.State)
                {
                    var items = server.State.TelemetryItems;
                    var opened = items.Single(i => i.Name == "ProjectOpened");
                    Assert.Equal("EventData", opened.Type);
                    Assert.Contains("\"Tool\":\"Suite\"", opened.Json);
                    Assert.Contains("session-1", opened.Json);
                    Assert.Contains("1.2.3", opened.Json);
                    Assert.Equal("MetricData", items.Single(i => i.Name == "ScanDuration").Type);
                }

                Assert.True(Directory.Exists(offline));
            }
        }
    }
}
