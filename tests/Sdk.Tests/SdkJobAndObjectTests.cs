using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Services;
using Zallevia.ToolSuite.SDK.Xml;

namespace Sdk.Tests
{
    public class JobManagerTests
    {
        [Fact]
        public void TriggeredJobRunsOnSubscribedTargetAndSurvivesXmlRoundTrip()
        {
            var source = Guid.NewGuid();
            var target = Guid.NewGuid();
            var manager = new JobManager();
            manager.AddJob(source, "Saved", new[] { "p1" }, target, "Reload", new[] { "a", "b" });

            // saved before it runs, loaded into a fresh manager
            var stream = new MemoryStream();
            manager.SaveJobs(stream);
            stream.Position = 0;
            var loaded = new JobManager();
            loaded.LoadJobs(stream);

            var calls = new List<string>();
            Action<string, string[]> action = (name, args) => calls.Add(name + ":" + string.Join(",", args));
            loaded.Subscribe(target, action);

            loaded.TriggerJobs(source, "Saved", "other");
            Assert.Empty(calls);
            loaded.TriggerJobs(source, "Saved", "p1");
            Assert.Equal(new[] { "Reload:a,b" }, calls);

            // the job is gone once it ran
            loaded.TriggerJobs(source, "Saved", "p1");
            Assert.Single(calls);
        }

        [Fact]
        public void JobWaitsForItsTargetAndSubscriptionRulesHold()
        {
            var source = Guid.NewGuid();
            var target = Guid.NewGuid();
            var manager = new JobManager();
            manager.AddJob(source, "Ev", target, "Act");
            manager.TriggerJobs(source, "Ev", null);

            var calls = new List<string>();
            Action<string, string[]> action = (name, args) => calls.Add(name);
            manager.Subscribe(target, action);
            Assert.Equal(new[] { "Act" }, calls);

            Action<string, string[]> other = (n, a) => { };
            Assert.Throws<InvalidOperationException>(() => manager.Subscribe(target, other));
            Assert.Throws<InvalidOperationException>(() => manager.Unsubscribe(target, other));
            manager.Unsubscribe(target, action);
            Assert.False(manager.IsSubscribed(target));
        }

        [Fact]
        public void JobWithoutEventParamsRunsWhenTriggeredWithoutParams()
        {
            var source = Guid.NewGuid();
            var target = Guid.NewGuid();
            var manager = new JobManager();
            var calls = new List<string>();
            Action<string, string[]> action = (name, args) => calls.Add(name);
            manager.Subscribe(target, action);
            manager.AddJob(source, "Ev", target, "Act");

            manager.TriggerJobs(source, "Ev");
            Assert.Equal(new[] { "Act" }, calls);
        }
    }

    public class ObjectManagerTests
    {
        private interface IService { string Name { get; } }
        private class Service : IService
        {
            public Service() : this("default") { }
            public Service(string name) { Name = name; }
            public string Name { get; }
        }

        [Fact]
        public void RegistersAndCreatesByKeyTypeCreatorAndDelegate()
        {
            var manager = new ObjectManager();
            manager.Register<IService, Service>();
            manager.Register("instance", new Service("kept"));
            manager.Register<string>((ObjectCreator)((key, om, args) => "made from " + key));

            Assert.Equal("x", manager.Create<IService>(typeof(IService), "x").Name);
            Assert.Equal("kept", manager.Get<IService>("instance").Name);
            // unknown key object: falls back to the registration of its type
            Assert.Equal("made from abc", manager.Create<string>("abc"));
            // Get<T>() falls back to the first registered value of that type
            Assert.Equal("kept", manager.Get<IService>().Name);
        }

        [Fact]
        public void MissingOrMismatchingRegistrationIsReported()
        {
            var manager = new ObjectManager();
            manager.Register("key", 42);
            Assert.Throws<InvalidOperationException>(() => manager.Get<IService>("nothing"));
            Assert.Throws<InvalidOperationException>(() => manager.Get<string>("key"));
            Exception ex;
            Assert.Null(manager.CreateOrDefault<IService>("nothing", out ex));
            Assert.IsType<InvalidOperationException>(ex);
            Assert.Throws<ArgumentNullException>(() => manager.Register(null, 1));
        }
    }

    public class ProxyXmlTests
    {
        [Fact]
        public void MetaDataItemRoundTripsThroughItsProxy()
        {
            var serializer = new ProxyXmlSerializer();
            serializer.RegisterProxyCreator<MetaDataItem<string>>((o, f, a) => new MetaDataItemProxy<string>((MetaDataItem<string>)o));
            serializer.RegisterProxyResolver<MetaDataItem>((type, info) => typeof(MetaDataItemProxy<string>));

            var item = new MetaDataItem<string>("Author") { Value = "Ada" };
            var xml = serializer.Serialize(item);
            Assert.Contains("Author", xml);

            var back = serializer.Deserialize<MetaDataItem>(xml);
            Assert.Equal("Author", back.Name);
            Assert.Equal("Ada", ((MetaDataItem<string>)back).Value);
            Assert.True(back.IsEquivalentTo(item));
        }

        [Fact]
        public void UnknownProxyTypeIsRefused()
        {
            var serializer = new ProxyXmlSerializer();
            Assert.Throws<InvalidOperationException>(() => serializer.Deserialize<MetaDataItem>("<MetaDataItem Name=\"a\" />"));
        }

        [Fact]
        public void MetaDataKeepsTypedValuesAndCopies()
        {
            var data = new MetaData();
            var changed = new List<string>();
            data.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            data.SetValue(5, "Count");
            data.SetValue("x", "Count");
            data.SetValue(7, "Count");

            Assert.Equal(7, data.GetValue<int>("Count"));
            Assert.Equal("x", data.GetStringValue("Count"));
            Assert.Contains("Count", changed);

            var copy = (MetaData)data.Clone();
            Assert.True(copy.IsEquivalentTo(data));
            data.SetValue(0, "Count"); // default clears the int value
            Assert.False(data.HasValue<int>("Count"));
            Assert.Equal(7, copy.GetValue<int>("Count"));
        }
    }

    public class ClipboardAndCacheTests
    {
        private class FakeClipboard : IClipboardManager
        {
            public readonly Dictionary<string, object> Formats = new Dictionary<string, object>();
            public void CopyToClipboard(object data, string format) { Formats[format] = data; }
            public object PasteFromClipboard(string format) { object o; return Formats.TryGetValue(format, out o) ? o : null; }
            public bool ContainsData(string format) { return Formats.ContainsKey(format); }
            public void ClearClipboard() { Formats.Clear(); }
        }

        public class Point { public int X; public int Y; }

        public class PointSerializer : IClipboardSerializer<Point>
        {
            public Point DeserializeClipboardObject(object clipboardData)
            {
                var parts = ((string)clipboardData).Split(';');
                return new Point { X = int.Parse(parts[0]), Y = int.Parse(parts[1]) };
            }
            public object SerializeClipboardObject(Point p) { return p.X + ";" + p.Y; }
        }

        private class PointClipboard : ClipboardServiceBase
        {
            public PointClipboard(IClipboardManager m) : base(m) { }
            public void Copy(Point p) { CopyToClipboard(p); }
            public void Clear() { ClearClipboard<Point>(); }
        }

        [Fact]
        public void CopiesAndPastesThroughRegisteredSerializer()
        {
            var clipboard = new FakeClipboard();
            var service = new PointClipboard(clipboard);

            service.Copy(new Point { X = 1, Y = 2 }); // no serializer yet: nothing copied
            Assert.False(service.ContainsData<Point>());

            service.Register<Point, PointSerializer>();
            service.Copy(new Point { X = 3, Y = 4 });
            Assert.Equal("3;4", clipboard.Formats[typeof(Point).FullName]);
            var pasted = service.PasteFromClipboard<Point>();
            Assert.Equal(3, pasted.X);
            Assert.Equal(4, pasted.Y);

            service.Clear();
            Assert.Null(service.PasteFromClipboard<Point>());
        }

        [Fact]
        public void CacheServiceStoresTypedValues()
        {
            ICacheService cache = new CacheService();
            cache.Store("a", 3);
            Assert.True(cache.Contains("a"));
            Assert.Equal(3, cache.Get<int>("a"));
            string s;
            Assert.False(cache.TryGet("a", out s));
            cache.Clear("a");
            Assert.False(cache.Contains("a"));
            Assert.Throws<KeyNotFoundException>(() => cache.Get<int>("a"));
        }
    }
}
