/*
 * Repairs loaded parameter addresses that match no parameter in the data model, for array
 * parameters whose saved instances are offset by the array size. ProcessParameters collects the
 * unmatched addresses and groups them by id. It keeps only groups whose id belongs to a model
 * array parameter larger than one. Each kept group is rewritten when its highest instance exceeds
 * the group's count divided by the array size. Addresses change in place through each parameter's
 * Address setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using SharpCompress;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore;

internal static class LegacyParameterAddressPreprocessor
{
    private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(LegacyParameterAddressPreprocessor));

    public static void ProcessParameters(IDataModel dataModel, IEnumerable<IParameterSaveLoadData> parameterList)
    {
        var allParameters = dataModel.GetParameters(false).ToList();
        var parameters = parameterList.ToList();
        // Matching is an exact string comparison with each model parameter's
        // ParameterAddress.ToString(); when every loaded address matches, nothing is changed.
        var parameterAddressListFailed = GetFailedParameterAddressList(allParameters, parameters);
        if (!parameterAddressListFailed.Any())
        {
            return;
        }

        // On WPF the array instances starts with 0, e.g P123.0.4, P123.1.4. But in the saved project (.engproj) they have the array instances starting with the size of the
        // array just like the Modbus addresses, e.g P123.10.4, P123.11.4.
        parameterAddressListFailed.GroupBy(p => GetAddressId(p.Address)).ForEach(g =>
        {
            // Addresses without a usable id fall into group 0, and they are rewritten only if a
            // model array parameter has id 0.
            if (IsArrayParameter(allParameters, g.Key, out var arraySize))
            {
                TryUpdateParameterGroupAddresses(g.ToList(), arraySize);
            }
        });
    }

    private static void TryUpdateParameterGroupAddresses(IEnumerable<IParameterSaveLoadData> parameters, uint arraySize)
    {
        // Each address is parsed once and paired with its parameter, so the filter and the update
        // reuse the same parsed parts.
        var addressedParameters = parameters.Select(p => (ParseAddress(p.Address), p)).ToList();

        // Integer division: with array size 10 and ten saved addresses P123.10.4 to P123.19.4,
        // this gives 1. The maximum instance of 19 exceeds it, so the group becomes P123.0.4 to
        // P123.9.4.
        var expectedSategoryID = addressedParameters.Count() / arraySize;
        // DefaultIfEmpty(0u) keeps Max from throwing on an empty list.
        var maxInstance = addressedParameters.Select(p => p.Item1.Item2).DefaultIfEmpty(0u).Max();

        if (maxInstance > expectedSategoryID)
        {
            addressedParameters.Where(t =>
            {
                var (_, instance, _) = t.Item1;

                // Entries parsed as all zeros, which include unparsable addresses, are skipped and
                // keep their original text.
                return instance != 0 || t.Item1.Item1 != 0 || t.Item1.Item3 != 0;
            }).ForEach(p => UpdateParameterAddress(p.p, p.Item1.id, p.Item1.instance, p.Item1.arrayIndex, arraySize));
        }
    }

    private static void UpdateParameterAddress(IParameterSaveLoadData parameter, uint id, uint instance, uint arrayIndex, uint arraySize)
    {
        // Subtracting the array size maps a saved instance back to a zero-based one: with array size 10,
        // P123.11.4 becomes P123.1.4.
        var updatedInstance = instance >= arraySize ? instance - arraySize : instance;
        // Only the instance changes. The text is rebuilt as P{id}.{instance}.{arrayIndex}, so the
        // original prefix character and any leading zeros are replaced.
        parameter.Address = $"P{id}.{updatedInstance}.{arrayIndex}";
    }

    private static (uint id, uint instance, uint arrayIndex) ParseAddress(string address)
    {
        // The first character is dropped unchecked as the prefix; an empty string throws
        // ArgumentOutOfRangeException here.
        var idInstanceArrayIndex = address.Substring(1).Split('.');

        if (idInstanceArrayIndex.Length == 3 &&
            uint.TryParse(idInstanceArrayIndex[0], out var id) &&
            uint.TryParse(idInstanceArrayIndex[1], out var instance) &&
            uint.TryParse(idInstanceArrayIndex[2], out var arrayIndex))
        {
            return (id, instance, arrayIndex);
        }

        // The zero result is what the filter in TryUpdateParameterGroupAddresses recognises and
        // skips.
        Logger.Error("Couldn't parse loaded parameter address: " + address);
        return (0, 0, 0);
    }

    private static bool IsArrayParameter(IEnumerable<IParameter> allParameters, uint id, out uint arraySize)
    {
        arraySize = 1;
        // The first model parameter with this id decides; later ones with the same id are ignored.
        var param = allParameters.FirstOrDefault(p => p.GetId() == id);
        if (param == null || !param.IsArrayParameter())
        {
            return false;
        }

        // A missing ArraySize counts as 1, so only arrays of two or more elements return true.
        arraySize = param.ParameterArrayAddress.ArraySize ?? 1;
        return arraySize > 1;
    }

    private static List<IParameterSaveLoadData> GetFailedParameterAddressList(IEnumerable<IParameter> allParameters, IEnumerable<IParameterSaveLoadData> parameterList)
    {
        // Every loaded parameter is compared against every model parameter, so the cost grows with
        // the product of both counts.
        return parameterList.Where(p => allParameters.All(a => a.ParameterAddress.ToString() != p.Address)).ToList();
    }

    private static uint GetAddressId(string address)
    {
        var dotIndex = address.IndexOf(".", StringComparison.Ordinal);
        if (dotIndex <= 1) // <= 1 means no "." found or just a "." in the address but no numeric id i.e 69.100
        {
            return 0;
        }

        // uint.Parse throws on a non-numeric id such as in Pab.1.2, unlike ParseAddress, which
        // logs and returns zeros.
        return uint.Parse(address.Substring(1, dotIndex - 1));
    }
}
