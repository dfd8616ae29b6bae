/*
 * Collects the default watchlist entries for a CPX-AP device as pairs of the device's data model
 * and a signal address. GetDefaultWatchlistAddresses tests the device against several independent
 * type checks. For each check that passes, it appends addresses from one of three sources: device
 * parameters whose id is in a fixed list, the component address of every channel, or seven fixed
 * parsed process-data addresses for vacuum devices. The checks do not exclude each other, so one
 * device can collect addresses from several branches. The result keeps append order and does not
 * remove repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using SharpCompress;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    internal static class DefaultWatchlistSignalProvider
    {
        /// <summary>
        /// Parameter ids kept for AP master devices. Seven of them also appear in
        /// InfrastructureParameters, so a device passing both checks gets each of those parameters
        /// twice.
        /// </summary>
        private static readonly ReadOnlyCollection<uint> ApMasterParameters = new ReadOnlyCollection<uint>(new uint[]
        {
            246u, 
            791u, 
            960u, 
            20001u, 
            20064u, 
            20085u, 
            20092u, 
            20087u, 
            20088u, 
            20101u, 
        });

        /// <summary>
        /// Parameter ids kept for IO-Link devices; 20074 is also in VacuumParameters.
        /// </summary>
        private static readonly ReadOnlyCollection<uint> IoLinkParameters = new ReadOnlyCollection<uint>(new uint[]
        {
            20090u, 
            20074u, 
        });

        /// <summary>
        /// Parameter ids kept for vacuum devices, alongside the parsed process-data signals added
        /// in the same branch.
        /// </summary>
        private static readonly ReadOnlyCollection<uint> VacuumParameters = new ReadOnlyCollection<uint>(new uint[]
        {
            20243u, 20244u,
            20074u, 20245u,
            20246u, 20247u, 
            20248u, 20249u,
            20250u,
        });

        /// <summary>
        /// Parameter ids kept for infrastructure devices; every id here is also in
        /// ApMasterParameters.
        /// </summary>
        private static readonly ReadOnlyCollection<uint> InfrastructureParameters = new ReadOnlyCollection<uint>(new uint[]
        {
            246u, 
            791u, 
            960u, 
            20085u, 
            20092u, 
            20087u, 
            20088u, 
        });
        
        /// <summary>
        /// Returns a new list on each call. The order of the blocks below fixes the order of
        /// entries: master parameters, then vacuum parameters and parsed signals, IO-Link
        /// parameters, channels, and finally infrastructure parameters. A device passing no check
        /// yields an empty list.
        /// </summary>
        public static IEnumerable<(IDataModel device, IAddress address)> GetDefaultWatchlistAddresses(IApDevice device)
        {
            var addresses = new List<(IDataModel device, IAddress address)>();

            if (device.IsApMasterDeviceType)
            {
                addresses.AddRange(GetFilteredAddresses(device, ApMasterParameters));
            }

            if (device.IsVacuumDevice())
            {
                addresses.AddRange(GetFilteredAddresses(device, VacuumParameters));
                // The seven fixed parsed process-data addresses follow directly after the vacuum
                // parameters, so all vacuum entries stay together.
                addresses.AddRange(GetParsedProcessDataSignalAddresses(device));
            }

            if (device.IsIolinkDevice())
            {
                addresses.AddRange(GetFilteredAddresses(device, IoLinkParameters));
            }

            // Analog and digital IO share one branch, so a device that passes both checks still
            // gets its channel addresses only once.
            if (device.IsAnalogIoDevice() || device.IsDigitalIoDevice())
            {
                addresses.AddRange(GetChannelAddresses(device));
            }

            if (device.IsInfrastructureDevice())
            {
                addresses.AddRange(GetFilteredAddresses(device, InfrastructureParameters));
            }

            return addresses;
        }
        
        /// <summary>
        /// Keeps each device parameter whose address id is in validIdList and pairs it with the
        /// device data model. Contains scans the list once per parameter. Select is deferred, so
        /// the pairs are built when the caller's AddRange enumerates them.
        /// </summary>
        private static IEnumerable<(IDataModel device, IAddress address)> GetFilteredAddresses(IApDevice device, IEnumerable<uint> validIdList)
        {
            return device.GetDeviceParameters(p => validIdList.Contains(p.ParameterAddress.GetId()))
                         .Select(p => ((IDataModel) device.DeviceDataModel, (IAddress) p.ParameterAddress));
        }

        /// <summary>
        /// Takes every channel's component address, with no filtering by channel direction or kind.
        /// </summary>
        private static IEnumerable<(IDataModel device, IAddress address)> GetChannelAddresses(IApDevice device)
        {
            return device.GetChannels().Select(channel => ((IDataModel) device.DeviceDataModel, (IAddress) channel.ComponentAddress));
        }

        /// <summary>
        /// Lists the same seven signal addresses, in the same order, that
        /// CreateVacuumSignalGroupTreeEntry in ParameterExtensions turns into signals.
        /// </summary>
        private static IEnumerable<(IDataModel device, IAddress address)> GetParsedProcessDataSignalAddresses(IApDevice device)
        {
            IDataModel dataModel = device.DeviceDataModel;

            return new (IDataModel device, IAddress address)[]
            {
                (dataModel, ActualPressureSignal.Definition.Address),
                (dataModel, ProcessQualitySignal.Definition.Address),
                (dataModel, ParsedBitProcessDataSignal.StatusOutADefinition.Address), (dataModel, ParsedBitProcessDataSignal.StatusOutBDefinition.Address),
                (dataModel, ParsedBitProcessDataSignal.DropOffDefinition.Address), (dataModel, ParsedBitProcessDataSignal.TeachInRunningDefinition.Address),
                (dataModel, ParsedBitProcessDataSignal.FeedbackPermanentStorageDefinition.Address)
            };
        }
    }
}
