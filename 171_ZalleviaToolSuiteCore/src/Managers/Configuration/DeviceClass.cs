using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Represents a class of devices, e.g. "All devices", "CMMT-AS", "CMMT-AS" and "EMCA".
    /// </summary>
    [DebuggerDisplay("{ToString()}")]
    public class DeviceClass : IEquatable<DeviceClass>
    {
        /// <summary>
        /// Default TG which holds for all devices.
        /// </summary>
        public static DeviceClass DefaultDeviceClass = new DeviceClass();

        private readonly HashSet<string> _devices;

        /// <summary>
        /// Instantiates a default instance which indicates the tool group for all devices.
        /// </summary>
        private DeviceClass()
        {
            _devices = new HashSet<string>();
        }

        /// <summary>
        /// Instantiates a new instance for a pre-defined collection of classes.
        /// </summary>
        /// <param name="classes">Collection of device names, must not be <c>null</c> or contain any item <c>null</c> otherwise</param>
        /// <exception cref="ArgumentNullException"><paramref name="classes" /> is <c>null</c></exception>
        /// <exception cref="ArgumentException"><paramref name="classes" /> is empty</exception>
        public DeviceClass(IEnumerable<string> classes)
        {
            if (classes == null)
            {
                throw new ArgumentNullException(nameof(classes));
            }
            if (!classes.Any())
            {
                throw new ArgumentException(nameof(classes));
            }

            // Duplicate names collapse in the set, so ["A","A"] equals ["A"].
            _devices = new HashSet<string>(classes);
        }

        /// <summary>
        /// Gets all device names of a <see cref="DeviceClass"/> instance which must not represent the default device class (all devices).
        /// </summary>
        /// <returns>The device names of this class.</returns>
        public List<string> GetDeviceNames()
        {
            if (IsDefaultClass())
            {
                throw new InvalidOperationException("Device names cannot be queried for a default ToolGroup.");
            }

            return _devices.ToList();
        }

        /// <summary>
        /// Checks if this device class contains a certain device.
        /// </summary>
        /// <param name="device">Device to check</param>
        /// <returns><c>True</c> if contained in this class, <c>false</c> otherwise.</returns>
        /// <exception cref="ArgumentNullException">Device is <c>null</c></exception> 
        public bool Contains(string device)
        {
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }

            // default TG always contains
            if (IsDefaultClass())
            {
                return true;
            }

            return _devices.Contains(device);
        }

        /// <summary>
        /// Checks if an instance of <see cref="DeviceClass"/> intersects with another instance.
        /// </summary>
        /// <param name="that">Other instance</param>
        /// <returns><c>True</c> if they intersect, <c>false</c> otherwise.</returns>
        internal bool Intersects(DeviceClass that)
        {
            // default TGs always intersect
            if (IsDefaultClass() || that.IsDefaultClass())
            {
                return true;
            }

            // Two classes intersect when they share at least one device name, e.g. ["A","B"] and
            // ["B","C"] share "B".
            return _devices.Intersect(that._devices).Any();
        }
        /// <summary>
        /// Checks whether this DeviceClass represents the default class, i.e. contains all devices.
        /// </summary>
        public bool IsDefaultClass()
        {
            return this == DefaultDeviceClass;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return Equals(obj as DeviceClass);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // XOR of the name hashes makes the hash independent of order, consistent with
            // SetEquals in Equals.
            return _devices.Aggregate(0, (seed, device) => seed ^ device.GetHashCode());
        }

        /// <summary>
        /// Check if this instance is equal to another one.
        /// </summary>
        /// <param name="other">Other instance to compare with.</param>
        /// <returns><c>True</c> if equal, <c>false</c> otherwise.</returns>
        public bool Equals(DeviceClass other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return _devices.SetEquals(other._devices);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string devices = IsDefaultClass() ? "*" : string.Join(",", _devices);
            return string.Format($"DeviceClass[{devices}]");
        }

        /// <summary>
        /// Creates a new instance of DeviceClass based on JSON.
        /// </summary>
        /// <param name="src">JSON Object</param>
        /// <returns><see cref="DeviceClass"/> instance.</returns>
        /// <exception cref="ArgumentNullException"><para><paramref name="src"/> is <c>null</c></para></exception>
        /// <exception cref="ArgumentException"><paramref name="src"/> is empty</exception>
        public static DeviceClass FromJson(JArray src)
        {
            if (src == null)
            {
                throw new ArgumentNullException(nameof(src));
            }

            if (!src.Any())
            {
                throw new ArgumentException(nameof(src));
            }

            // Any "*" entry makes the whole class the default, so ["*","A"] becomes "all devices"
            // and "A" is discarded.
            if (src.Any(t => t.Value<string>() == "*"))
            {
                // TG for all devices
                return DefaultDeviceClass;
            }

            return new DeviceClass(src.Select(t => t.Value<string>()));
        }

        /// <summary>
        /// Serializes this instance to a JSON representation.
        /// </summary>
        /// <returns>JSON representation.</returns>
        public JArray ToJson()
        {
            // The default class serializes as ["*"], which FromJson maps back to the same shared
            // instance.
            return (this.IsDefaultClass()) ? new JArray("*") : new JArray(_devices);
        }
    }
}
