using System;
using System.Collections.Generic;
using Xunit;
using Zallevia.Sys.Persistance;

namespace Scan.Tests
{
    public class SettingsTests
    {
        private sealed class MemoryStorage : IStorage
        {
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            private static string K(string p, string k) => p + "\\" + k;
            public void StoreIntValue(string p, string k, int v) => Values[K(p, k)] = v.ToString();
            public void StoreBoolValue(string p, string k, bool v) => Values[K(p, k)] = v.ToString();
            public void StoreStringValue(string p, string k, string v) => Values[K(p, k)] = v;
            public bool TryLoadIntValue(string p, string k, ref int v) { string s; if (!Values.TryGetValue(K(p, k), out s)) return false; v = int.Parse(s); return true; }
            public bool TryLoadBoolValue(string p, string k, ref bool v) { string s; if (!Values.TryGetValue(K(p, k), out s)) return false; v = bool.Parse(s); return true; }
            public bool TryLoadStringValue(string p, string k, ref string v) { string s; if (!Values.TryGetValue(K(p, k), out s)) return false; v = s; return true; }
            public bool Exists(string p, string k) => Values.ContainsKey(K(p, k));
            public void Dispose() { }
        }

        private enum Ttl { Fast = 1, Comfort = 4 }

        [Fact]
        public void Settings_take_defaults_load_and_store_persisted_values_and_honour_a_cancel()
        {
            var storage = new MemoryStorage();
            storage.Values["\\ScanTests.Port"] = "10010";
            StorageManager.Storage = storage;
            try
            {
                var key = "ScanTests.Port";
                Settings.Add(new Setting(key, typeof(int)) { DefaultValue = 10002 });
                Assert.Equal(10010, Settings.Get(key).GetIntValue());   // stored value wins over the default

                Settings.Add(new Setting("ScanTests.Ttl", typeof(Ttl)) { DefaultValue = Ttl.Comfort });
                Assert.Equal(4, Settings.Get("ScanTests.Ttl").GetIntValue());

                object changed = null;
                var flag = new Setting("ScanTests.Flag", typeof(bool), "General", "Misc", "flag", true) { DefaultValue = false };
                Settings.Add(flag);
                flag.ValueChanged += (s, e) => changed = e.Value;
                flag.SetValue(true);
                Assert.Equal(true, changed);
                Assert.Equal("True", storage.Values["\\ScanTests.Flag"]);
                Assert.Contains(flag, Settings.GetCategorySettings("General"));

                flag.BeforeValueChanged += (s, e) => e.Cancel = true;
                flag.SetValue(false);
                Assert.True(flag.GetBoolValue());

                Assert.Throws<ArgumentException>(() => Settings.Add(new Setting(key, typeof(int))));
                Assert.False(Settings.Contains("ScanTests.Unknown"));
            }
            finally
            {
                StorageManager.Storage = null;
            }
        }
    }
}
