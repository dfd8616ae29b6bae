/*
 * Keeps options as text in an in-memory dictionary and acts as the IStorage that typed store and
 * load calls go through. Each key is a relative path and a key joined with a backslash. Store
 * methods turn ints and bools into text on write, and the load methods parse that text back on
 * read, all sharing TryLoadValue for the lookup. Every public member locks the dictionary, and the
 * Options property lets callers read a snapshot or merge in a whole set of pairs at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.Sys.Persistance;

namespace Zallevia.DeviceServices
{
    public class OptionStorage:IStorage, IDisposable
    {
        /// <summary>
        /// Holds every value as text and also serves as the lock object for every member, so reads,
        /// merges and stores never interleave.
        /// </summary>
        private readonly Dictionary<string, string> _options = new Dictionary<string, string>();

        public IEnumerable<KeyValuePair<string, string>> Options
        {
            get
            {
                lock (_options)
                {
                    // Copies the pairs into an array while locked, so the caller can enumerate it
                    // after the lock is released while other threads keep storing.
                    return _options.ToArray();
                }
            }

            set
            {
                lock (_options)
                {
                    // Merges rather than replaces: a key in value overwrites the stored text, a
                    // new key is added, and keys not in value keep their values.
                    foreach (var o in value)
                    {
                        if (_options.ContainsKey(o.Key))
                        {
                            _options[o.Key] = o.Value;
                        }
                        else
                            _options.Add(o.Key, o.Value);
                    }

                    // Runs while the lock is still held, after every pair has been merged.
                    Settings.InitializeSettings();
                }
            }
        }

        /// <summary>
        /// Clearing leaves the instance usable; later stores simply fill the dictionary again.
        /// </summary>
        public void Dispose()
        {
            lock (_options)
            {
                _options.Clear();
            }
        }

        public void StoreIntValue(string relativePath, string key, int value)
        {
            lock (_options)
            {
                // Example: relativePath "Scan" and key "Ttl" give the key "Scan\Ttl"; the load
                // methods and Exists build keys the same way.
                var k = string.Join("\\", relativePath, key);
                if (_options.ContainsKey(k))
                    _options[k] = value.ToString();
                else
                    _options.Add(k, value.ToString());
            }
        }

        public void StoreBoolValue(string relativePath, string key, bool value)
        {
            lock (_options)
            {
                var k = string.Join("\\", relativePath, key);
                if (_options.ContainsKey(k))
                    _options[k] = value.ToString();
                else
                    _options.Add(k, value.ToString());
            }
        }

        public void StoreStringValue(string relativePath, string key, string value)
        {
            lock (_options)
            {
                var k = string.Join("\\", relativePath, key);
                if (_options.ContainsKey(k))
                    _options[k] = value;
                else
                    _options.Add(k, value);
            }
        }

        /// <summary>
        /// A missing key returns false and leaves value unchanged, but a present key whose text is
        /// not a number makes int.Parse throw instead of returning false.
        /// </summary>
        public bool TryLoadIntValue(string relativePath, string key, ref int value)
        {
            // Declared dynamic so it can be passed as the ref object parameter, and the string it
            // receives is handed to int.Parse with the call resolved at runtime.
            dynamic o = null;
            var ret = TryLoadValue(relativePath, key, ref o);

            if(ret)
                value = int.Parse(o);

            return ret;
        }

        private bool TryLoadValue(string relativePath, string key, ref object value)
        {
            lock (_options)
            {
                var k = string.Join("\\", relativePath, key);
                if (!_options.ContainsKey(k))
                    return false;

                try
                {
                    value = _options[k];
                }
                catch (Exception)
                {
                    return false;
                }

                return true;
            }
        }

        public bool TryLoadBoolValue(string relativePath, string key, ref bool value)
        {
            lock (_options)
            {
                // TryLoadValue takes the same lock again, which C# lock allows on the same thread.
                dynamic o = null;
                var ret = TryLoadValue(relativePath, key, ref o);
                if (ret)
                    value = bool.Parse(o);

                return ret;
            }
        }

        public bool TryLoadStringValue(string relativePath, string key, ref string value)
        {
            lock (_options)
            {
                dynamic o = null;
                var ret = TryLoadValue(relativePath, key, ref o);
                if (ret)
                    value = o;

                return ret;
            }
        }

        public bool Exists(string relativePath, string key)
        {
            lock (_options)
            {
                var k = string.Join("\\", relativePath, key);
                return _options.ContainsKey(k);
            }
        }
    }
}
