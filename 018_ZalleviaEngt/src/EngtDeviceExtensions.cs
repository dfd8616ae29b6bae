/*
 * Extension methods for EngtDevice: UpdateFrom copies a fixed set of properties from one device
 * onto another, and Children builds a lookup, keyed by logic address, of the devices listed on a
 * gateway's interfaces. Children returns an empty dictionary for devices that are not gateways and
 * throws when two children share a logic address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt
{
    public static class EngtDeviceExtensions
    {
        public static void UpdateFrom(this EngtDevice updateTarget, EngtDevice updateSource)
        {
            // Only these nine properties are assigned; every other property of the target keeps
            // its current value.
            updateTarget.Interfaces = updateSource.Interfaces;
            updateTarget.BufferSize = updateSource.BufferSize;
            updateTarget.EngpVersion = updateSource.EngpVersion;
            updateTarget.EngtVersion = updateSource.EngtVersion;
            updateTarget.ZalleviaPartNumberDevice = updateSource.ZalleviaPartNumberDevice;
            updateTarget.ZalleviaProductKey = updateSource.ZalleviaProductKey;
            updateTarget.IsEngtGateway = updateSource.IsEngtGateway;
            updateTarget.LogicAddress = updateSource.LogicAddress;
            updateTarget.OrderCode = updateSource.OrderCode;
        }

        public static IReadOnlyDictionary<ushort, EngtDevice> Children(this EngtDevice device)
        {
            var children = new Dictionary<ushort, EngtDevice>();

            // A non-gateway yields an empty dictionary, never null.
            if (!device.IsEngtGateway) return children;

            // Interfaces whose Devices is null are skipped, and only devices listed directly on an
            // interface are collected, not their own children.
            foreach (var childDevice in device.Interfaces.Where(x => x.Devices != null)
                .SelectMany(networkInterface => networkInterface.Devices))
            {
                // A repeated address throws instead of overwriting the earlier entry.
                if (children.ContainsKey(childDevice.LogicAddress))
                    throw new Exception(
                        $"Duplicate logic address found: {childDevice.LogicAddress}. Specification does not allow this.");

                children.Add(childDevice.LogicAddress, childDevice);
            }

            return children;
        }
    }
}
