/*
 * Turns a data model into signed UTF-8 bytes in the "1.0" save format, and turns such bytes back
 * into a working data model. CreateData builds a DataModelSaveLoadDataV1_0 record and writes it
 * with its signature. LoadData first checks the version text and the signature through
 * IsSavedDataCompatible, then parses the record. ApplyData takes a loaded record and builds a new
 * model through a caller-supplied factory. It attaches matching description containers,
 * initializes the model, selects role and variant, and replays saved parameter values before
 * registering the model with the manager. The messenger passed to the constructor is assigned to
 * each record and model these methods create or load.
 */
namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_0;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_0.Data;
using Newtonsoft.Json.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;

public class DataModelSerializerV1_0 : IDataModelSerializer
{
    /// <summary>
    /// The plugin type and version given to the constructor are written into every record that
    /// CreateData builds.
    /// </summary>
    private readonly string _pluginType;

    private readonly string _pluginVersion;

    /// <summary>
    /// All three arguments are required; a null one throws ArgumentNullException.
    /// </summary>
    public DataModelSerializerV1_0(
        IMessenger messenger,
        string pluginType,
        string pluginVersion)
    {
        Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
        _pluginType = pluginType ?? throw new ArgumentNullException(nameof(pluginType));
        _pluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));
    }

    private IMessenger Messenger { get; }

    /// <summary>
    /// A null dataModel is allowed and gives a null file version. That version comes from the first
    /// ProductMetaInfoDataSourceFiles of the product definition under key "Default", and any
    /// missing link in that chain yields null instead of throwing. The firmware and optional file
    /// names come from the "Firmware" and "Optional" entries of deviceDescriptions, which are
    /// likewise null when the key is absent.
    /// </summary>
    public byte[] CreateData(
        IDataModel? dataModel,
        string orderCode,
        string? partNumber,
        int deviceDataModelIndex,
        IReadOnlyDictionary<string, DataContainer>? deviceDescriptions,
        IReadOnlyDictionary<string, string>? productDescriptionFileKeys,
        int? baseDataModelIndex)
    {
        var data = new DataModelSaveLoadDataV1_0(
            dataModel,
            deviceDataModelIndex,
            _pluginType,
            _pluginVersion,
            orderCode,
            partNumber,
            dataModel?.GetProductDefinitionByProductDescriptionKey("Default")
                ?.ProductMetaInfos?.OfType<ProductMetaInfoDataSourceFiles>()
                .FirstOrDefault()
                ?.MetaInfoMainDataSourceFile?.FileVersion,
            deviceDescriptions?.GetValueOrDefault(
                    "Firmware")
                ?.Name,
            deviceDescriptions?.GetValueOrDefault(
                    "Optional")
                ?.Name,
            baseDataModelIndex
        )
        {
            Messenger = Messenger
        };
        // Callers must handle a null result, which is returned when the built record reports
        // itself invalid.
        if (!data.IsValid)
        {
            return null;
        }

        // The signature is written into the same text as the content, and the whole text is UTF-8
        // encoded. LoadData and IsSavedDataCompatible decode with UTF-8 too, so the encodings must
        // stay matched.
        using var sw = new StringWriter();
        data.WriteFileContentStringWithSignature(sw);
        return Encoding.UTF8.GetBytes(sw.ToString());
    }

    /// <summary>
    /// Returns null for null input, for incompatible or badly signed data, for a null parse result,
    /// or when parsing throws; bad content never raises an exception to the caller.
    /// </summary>
    public IDataModelSaveLoadData LoadData(byte[] savedDataBytes)
    {
        if (savedDataBytes == null)
        {
            return null;
        }

        if (!IsSavedDataCompatible(savedDataBytes))
        {
            return null;
        }

        var fileContent = Encoding.UTF8.GetString(savedDataBytes);
        try
        {
            var result = DataModelSaveLoadDataV1_0.LoadFileContentWithSignature(fileContent);
            if (result == null)
            {
                return null;
            }

            // The messenger is assigned after parsing, so the loaded record logs through this
            // serializer's messenger.
            result.Messenger = Messenger;
            return result;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// The two out lists start empty so that every early return leaves them set.
    /// usedDeviceDescriptions is filled only at the end, so it stays empty when AddDataModel fails.
    /// failedToLoadParameterAddresses can hold entries even when the method later returns false.
    /// </summary>
    public bool ApplyData(
        IDataModelSaveLoadData? savedData,
        IDataModelManager dataModelManager,
        IReadOnlyList<DataContainer>? productDescriptions,
        Func<string?, IEnumerable<(string productDefinitionKey, uint productDefinitionPriority, string alternativeFileKey)>, IDataModel?, IDataModel>
            createDataModelFunc,
        Action<IDataModel, string, int, IReadOnlyList<IParameterSaveLoadData>, int?>? beforeApplySavedParameterData,
        out IReadOnlyList<string> usedDeviceDescriptions,
        out IReadOnlyList<string> failedToLoadParameterAddresses
    )
    {
        var usedDescriptionFileDataKeysWithDataContainers = new List<(string, DataContainer)>();
        usedDeviceDescriptions = Array.Empty<string>();
        failedToLoadParameterAddresses = Array.Empty<string>();
        if (savedData == null)
        {
            return false;
        }

        // The version text must be exactly "1.0", and the record must also be a
        // DataModelSaveLoadDataV1_0 instance; either failure returns false.
        if (!CheckVersionText(savedData.Version))
        {
            return false;
        }

        try
        {
            if (savedData is not DataModelSaveLoadDataV1_0 deserializedData)
            {
                return false;
            }

            // The base model is looked up only when the record stores a base index; otherwise the
            // factory receives null.
            IDataModel baseDataModel = null;
            if (deserializedData.BaseDataModelIndex != null)
            {
                baseDataModel = dataModelManager.GetDataModel(
                    deserializedData.BaseDataModelIndex.Value);
            }

            // Each legacy entry keeps its first two items, and only the "Default" entry gets an
            // alternative file key. For order code "A1", part number "P2" and version "3", that
            // key is "A1;P2;3". A null part number interpolates as empty and gives "A1;;3".
            var productDefinitionIdAndFileVersion = global::Zallevia.Commissioning.DataModel.DataModel.LegacyProductDefinitionInitInfo.Select(
                                                                                        x => (
                                                                                            x.Item1,
                                                                                            x.Item2,
                                                                                            x.Item1 == "Default"
                                                                                                ? $"{deserializedData.OrderCode};{deserializedData.PartNumber};{deserializedData.DefaultDeviceDescriptionFileVersion}"
                                                                                                : null))
                                                                                    .ToList();

            // The factory gets null as its first argument. If the returned model does not
            // implement INeedMessenger, the cast throws and the outer catch logs it and returns
            // false.
            var dataModel = createDataModelFunc.Invoke(null, productDefinitionIdAndFileVersion, baseDataModel);
            // ReSharper disable once RedundantCast
            ((INeedMessenger)dataModel).Messenger = Messenger;

            // Containers are matched by exact equality between their name and the saved file name.
            // A saved null name could match a container with a null name, but the Name != null
            // check below discards that match.
            var firmwareDescription = productDescriptions?.FirstOrDefault(x =>
                                          object.Equals(x.Name, deserializedData.FirmwareDeviceDescriptionFileName))
                                      ?? null;
            if (firmwareDescription?.Name != null)
            {
                usedDescriptionFileDataKeysWithDataContainers.Add(("Firmware", firmwareDescription));
            }

            var optionalDescription = productDescriptions?.FirstOrDefault(x =>
                                          object.Equals(x.Name, deserializedData.OptionalDeviceDescriptionFileName))
                                      ?? null;
            if (optionalDescription?.Name != null)
            {
                usedDescriptionFileDataKeysWithDataContainers.Add(("Optional", optionalDescription));
            }

            // Containers are set only when at least one matched, and this happens before
            // Initialize. A false result aborts before the model is initialized or registered.
            if (usedDescriptionFileDataKeysWithDataContainers.Any() &&
                !dataModel.SetProductDescriptionDataContainers(deserializedData.OrderCode,
                    usedDescriptionFileDataKeysWithDataContainers.ToArray()))
            {
                return false;
            }

            // Role and variant are picked from the model's definitions after Initialize. The
            // callback below therefore sees the model with both set, but before any saved value is
            // applied.
            dataModel.Initialize();
            SetActiveUserRoleAsId(dataModel, deserializedData.Role);
            SetActiveVariantAsModuleCode(dataModel, deserializedData.ModuleCode);
            // The module code reaches the callback as decimal text, and the saved parameters as a
            // new list.
            beforeApplySavedParameterData?.Invoke(dataModel,
                deserializedData.ModuleCode.ToString(),
                deserializedData.DataModelIndex,
                deserializedData.Parameters.Cast<IParameterSaveLoadData>().ToList(),
                deserializedData.BaseDataModelIndex
            );

            // LoadAndApplySavedData returns true unless it throws; per-parameter failures only end
            // up in failedToLoadParameterAddresses.
            var loadResult = LoadAndApplySavedData(dataModel, deserializedData, out failedToLoadParameterAddresses);
            if (loadResult)
            {
                // Saved values are copied into the project parameters before the model is added to
                // the manager under the index stored in the record.
                dataModel.CopySavedToProjectParameters();

                if (!dataModelManager.AddDataModel(dataModel, deserializedData.DataModelIndex, true))
                {
                    return false;
                }
            }

            usedDeviceDescriptions = usedDescriptionFileDataKeysWithDataContainers.Select(x => x.Item2.Name).ToList();
            return loadResult;
        }
        catch (Exception ex)
        {
            // Any exception is logged as a warning and yields false; the out lists keep whatever
            // values they held at that point.
            Messenger?.Logger?.Warn("Failed to apply saved data model: " + ex);
        }

        return false;
    }

    /// <summary>
    /// Picks the variant whose address segment "Id", read as uint, equals the saved module code. No
    /// match sets VariantDefinition to null. A null variant list leaves the current variant
    /// unchanged.
    /// </summary>
    private void SetActiveVariantAsModuleCode(
        IDataModel? dataModel,
        uint deserializedDataModuleCode)
    {
        var variants = dataModel?.GetVariantDefinitions();
        if (variants != null)
        {
            dataModel.VariantDefinition = variants
                                         .FirstOrDefault(x => x.Address.GetSegmentAs<uint>("Id") ==
                                                              deserializedDataModuleCode);
        }
    }

    /// <summary>
    /// Only roles implementing IUInt32IdBasedRoleDefinition can match. The uint Id and the int role
    /// are compared as widened values, so a negative saved role such as -1 never matches and sets
    /// RoleDefinition to null.
    /// </summary>
    private void SetActiveUserRoleAsId(
        IDataModel? dataModel,
        int deserializedDataRole)
    {
        var roles = dataModel?.GetRoleDefinitions();
        if (roles != null)
        {
            dataModel.RoleDefinition = roles.FirstOrDefault(x =>
                                                                (x as IUInt32IdBasedRoleDefinition)?.Id ==
                                                                deserializedDataRole);
        }
    }

    /// <summary>
    /// Splits off the signature, parses the rest as JSON and reads "Version" as a string. The
    /// version is checked before the signature, so only data claiming "1.0" reaches Verify. Any
    /// exception, such as malformed JSON or a missing signature part, returns false.
    /// </summary>
    public bool IsSavedDataCompatible(byte[] savedDataBytes)
    {
        if (savedDataBytes == null)
        {
            return false;
        }

        try
        {
            var (dataWithoutSignature, signature) =
                DataModelSaveLoadDataV1_0.GetFileContentWithoutSignature(Encoding.UTF8.GetString(savedDataBytes));
            var jObject = JObject.Parse(dataWithoutSignature);
            var dataModelVersion = jObject
                                  ["Version"]
                                  ?.Value<string>();
            if (!CheckVersionText(dataModelVersion))
            {
                return false;
            }

            var isValid = DataModelSaveLoadDataV1_0.Verify(dataWithoutSignature, signature);
            if (!isValid)
            {
                return false;
            }
        }
        catch
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The comparison is exact, so "1.00", "1.0 " and null all fail.
    /// </summary>
    private static bool CheckVersionText(string savedDataVersion)
    {
        return savedDataVersion == "1.0";
    }

    /// <summary>
    /// Builds a lookup from address text to parameters, so duplicate addresses are allowed and the
    /// first one wins. Each saved parameter is handled inside its own try, so one failure is
    /// recorded and the loop moves on to the next parameter.
    /// </summary>
    private bool LoadAndApplySavedData(
        IDataModel? dataModel,
        DataModelSaveLoadDataV1_0? savedData,
        out IReadOnlyList<string> failedToLoadDeviceParameterAddresses
    )
    {
        failedToLoadDeviceParameterAddresses = Array.Empty<string>();

        var parameterTextToDataModelParameter = dataModel.GetParameters(false).ToLookup(x => x.ParameterAddress.ToString());

        var failedToLoadParameterAddressesTmp = new List<string>();
        foreach (var savedParameterData in savedData.Parameters)
        {
            var parameterAddressText = GetParameterAddressText(savedParameterData);
            var parameter = parameterTextToDataModelParameter[parameterAddressText].FirstOrDefault();
            try
            {
                if (parameter == null)
                {
                    // An unknown address is offered to the first dynamic creator whose base
                    // address text is a prefix of it.
                    var dynCreator =
                        dataModel
                           .GetDynamicParameterCreators(false)
                           ?.FirstOrDefault(x => parameterAddressText.StartsWith(
                                                    x.ParameterBaseAddress.ToString()));
                    if (dynCreator != null)
                    {
                        // The list value is the text after the base address and one separator
                        // character. For example, base "A.B" with saved address "A.B.X" gives "X".
                        // A saved address equal to the base makes Substring throw, and the catch
                        // records it as failed.
                        var listValue = parameterAddressText.Substring(
                            dynCreator.ParameterBaseAddress.ToString().Length + 1);
                        // Raising this event is expected to create the parameter. The parameters
                        // are then queried again by exact address, because the earlier lookup
                        // cannot contain new entries.
                        dynCreator.NewDictionaryValueRequestedContainer.InvokeEvent(this,
                            new DictionaryListEventArgs(dynCreator.DynamicParameterCreatorDefinition, listValue));
                        parameter = dataModel
                                   .GetParameters(false)
                                   .ToList()
                                   .FirstOrDefault(x =>
                                                       Equals(x.ParameterAddress.ToString(), parameterAddressText));
                    }
                }

                // Parameters that still cannot be resolved are logged and recorded, and the loop
                // continues with the next saved entry.
                if (parameter == null)
                {
                    Messenger?.Logger?.Warn(
                        "Failed to load device parameter: " + parameterAddressText);
                    failedToLoadParameterAddressesTmp.Add(parameterAddressText);
                    continue;
                }

                // The record's saved decimal separator is passed along, so numeric text is read
                // the way it was written.
                savedParameterData.ApplyToParameter(parameter,
                    savedData.NumberDecimalSeparator);
            }
            catch
            {
                Messenger?.Logger?.Warn(
                    "Failed to load saved parameter value for parameter: " + parameterAddressText);
                failedToLoadParameterAddressesTmp.Add(parameterAddressText);
            }
        }

        failedToLoadDeviceParameterAddresses = failedToLoadParameterAddressesTmp;
        return true;
    }

    /// <summary>
    /// Derived classes can map a saved address to different text. The default returns the saved
    /// Address unchanged, and both the lookup and the prefix checks use the returned text.
    /// </summary>
    protected virtual string GetParameterAddressText(
        ParameterSaveLoadDataV1_0 savedParameterData)
    {
        return savedParameterData.Address;
    }
}
