/*
 * Implements the Online1.0 format. CreateData builds an OnlineFileDataV1_0 from the model, signs
 * it and returns the text as UTF-8 bytes. IsSavedDataCompatible gates reading: it decodes the
 * bytes, splits off the signature, and requires the JSON Version field to equal Online1.0 and the
 * signature to verify. LoadData runs that gate before deserializing. ApplyData checks version and
 * type again, then LoadAndApplySavedData matches each saved entry to a model parameter by address,
 * creating dynamic parameters where needed, and reports the addresses it could not apply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.V1_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Newtonsoft.Json.Linq;

namespace Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.V1_0
{
    internal class OnlineFileSerializerV1_0 :IOnlineFileSerializer
    {
        private readonly string _pluginType;
        private readonly string _pluginVersion;

        public OnlineFileSerializerV1_0(IMessenger? messenger, string pluginType, string pluginVersion)
        {
            // Null is rejected even though the parameter type allows it, so Messenger is never
            // null after construction.
            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            _pluginType = pluginType ?? throw new ArgumentNullException(nameof(pluginType));
            _pluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));
        }

        private IMessenger Messenger { get; }

        /// <summary>
        /// Returns saved data as byte array
        /// </summary>
        /// <param name="dataModel">DataModel</param>
        /// <returns>Data as byte array</returns>
        public byte[] CreateData(IDataModel dataModel)
        {
            // The initializer runs after the constructor has filled Parameters, so the setter
            // hands the messenger to every entry.
            var savedData = new OnlineFileDataV1_0(dataModel, _pluginType, _pluginVersion) { Messenger = Messenger };
            if (!savedData.IsValid)
            {
                // Happens, for example, when the model returns a null parameter list and
                // Parameters stays unset.
                return null;
            }

            using (StringWriter sw = new ())
            {
                savedData.WriteFileContentStringWithSignature(sw);
                return System.Text.Encoding.UTF8.GetBytes(sw.ToString());
            }
        }

        /// <summary>
        /// Returns saveable data extracted from saved data
        /// </summary>
        /// <param name="savedDataBytes">Saved data as byte array</param>
        /// <returns>Saveable data</returns>
        public IOnlineFileData LoadData(byte[] savedDataBytes)
        {
            if (savedDataBytes == null)
            {
                return null;
            }

            // Rejects bytes whose version tag is not Online1.0 or whose signature does not verify,
            // before any deserialization happens.
            if (!IsSavedDataCompatible(savedDataBytes))
            {
                return null;
            }

            string fileContent = System.Text.Encoding.UTF8.GetString(savedDataBytes);
            try
            {
                OnlineFileDataV1_0 savedData = OnlineFileDataV1_0.LoadFileContentWithSignature(fileContent);
                if (savedData == null)
                {
                    return null;
                }

                savedData.Messenger = Messenger;
                return savedData;
            }
            catch (Exception)
            {
                // Deserialization errors, such as a missing required property, end as null instead
                // of propagating.
                return null;
            }
        }

        /// <summary>
        /// Applies saved data to data model
        /// </summary>
        /// <param name="savedData">Saved data</param>
        /// <param name="dataModel">DataModel</param>
        /// <param name="failedToLoadParameterAddresses">List of parameter addresses that could not be loaded.</param>
        /// <returns>True if applying was successful</returns>
        public bool ApplyData(IOnlineFileData savedData, IDataModel dataModel, out IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            // Assigned first so that every early false return still leaves an empty list rather
            // than null.
            failedToLoadParameterAddresses = Array.Empty<string>();
            if (savedData == null)
            {
                return false;
            }

            if (!CheckVersionText(savedData.Version))
            {
                return false;
            }

            try
            {
                if (savedData is not OnlineFileDataV1_0 onlineFileDataV1)
                {
                    return false;
                }

                if (dataModel == null)
                {
                    return false;
                }

                return LoadAndApplySavedData(dataModel, onlineFileDataV1, out failedToLoadParameterAddresses);
            }
            catch (Exception)
            {
            }

            // Reached when LoadAndApplySavedData throws outside its per-entry handling, for
            // example when GetParameters returns null before the lookup is built or Parameters is
            // null.
            return false;
        }

        /// <summary>
        /// Returns true if saved data can be processed with this strategy
        /// </summary>
        /// <param name="savedDataBytes">Saved data as byte array</param>
        /// <returns>True if strategy is correct</returns>
        public bool IsSavedDataCompatible(byte[] savedDataBytes)
        {
            if (savedDataBytes == null)
            {
                return false;
            }

            try
            {
                (string fileContentWithoutSignature, string signatureBase64) = OnlineFileDataV1_0.GetFileContentWithoutSignature(System.Text.Encoding.UTF8.GetString(savedDataBytes));
                // Reads only the Version field, so a foreign format is rejected before the
                // signature is checked; a missing field gives null and fails the check.
                string? read = JObject.Parse(fileContentWithoutSignature)["Version"]?.Value<string>();
                if (!CheckVersionText(read))
                {
                    return false;
                }

                if (!OnlineFileDataV1_0.Verify(fileContentWithoutSignature, signatureBase64))
                {
                    return false;
                }
            }
            catch
            {
                // Any parse error counts as incompatible, including empty input or text that is
                // not a JSON object.
                return false;
            }

            return true;
        }

        private static bool CheckVersionText(string savedDataVersion)
        {
            const string saveDataVersionV1 = "Online1.0";
            // The == comparison is exact and case-sensitive, and the default Version of
            // OnlineFileDataV1_0 produces this value.
            return savedDataVersion == saveDataVersionV1;
        }

        private bool LoadAndApplySavedData(IDataModel dataModel, OnlineFileDataV1_0 savedData, out IReadOnlyList<string> failedToLoadParameterAddresses)
        {
            failedToLoadParameterAddresses = Array.Empty<string>();
            // A lookup tolerates duplicate addresses, and the first match is used. It is built
            // once, so parameters created further down are not in it.
            ILookup<string, IParameter> allParameters = dataModel.GetParameters(false).ToLookup(x => x.ParameterAddress.ToString()!);
            List<string> applyErrorParameterAddresses = new();
            foreach (ParameterOnlineDataV1_0 savedOnlineParameterData in savedData.Parameters)
            {
                IParameter? parameter = allParameters[savedOnlineParameterData.Address].FirstOrDefault();
                try
                {
                    if (parameter == null)
                    {
                        // Chooses the first creator whose base address is a prefix of the saved
                        // address.
                        IDynamicParameterCreator? dynamicParameterCreator = dataModel.GetDynamicParameterCreators(false)
                            ?.FirstOrDefault(x =>
                                savedOnlineParameterData.Address.StartsWith(x.ParameterBaseAddress.ToString()!));
                        if (dynamicParameterCreator != null)
                        {
                            // Skips the base address plus one more character, so base Group.Items
                            // with saved Group.Items.Foo gives Foo. A saved address equal to the
                            // base throws here, and the catch records it as a failure.
                            string dictionaryValue =
                                savedOnlineParameterData.Address
                                    .Substring(dynamicParameterCreator.ParameterBaseAddress.ToString()!.Length + 1);
                            // Raises the creator's request for a new dictionary entry; the code
                            // after it expects the handler to have added a parameter with the
                            // saved address.
                            dynamicParameterCreator.NewDictionaryValueRequestedContainer.InvokeEvent(this,
                                new DictionaryListEventArgs(dynamicParameterCreator.DynamicParameterCreatorDefinition,
                                    dictionaryValue));

                            // The parameter list is read again because the lookup above was built
                            // before the new parameter existed.
                            parameter = dataModel.GetParameters(false).ToList()
                                .FirstOrDefault(x => Equals(x.ParameterAddress.ToString(), savedOnlineParameterData.Address));
                        }
                    }

                    if (parameter == null)
                    {
                        Messenger?.Logger?.Warn($@"Failed to load parameter: {savedOnlineParameterData.Address}");
                        applyErrorParameterAddresses.Add(savedOnlineParameterData.Address);
                        continue;
                    }

                    // Passes the file's own decimal separator, which may differ from the current
                    // culture's.
                    savedOnlineParameterData.ApplyToParameter(parameter, savedData.NumberDecimalSeparator);
                }
                catch
                {
                    // An exception from one entry is logged and recorded, and the loop moves on to
                    // the next entry.
                    Messenger?.Logger?.Warn($"Failed to load saved parameter online value for parameter: {savedOnlineParameterData.Address}");
                    applyErrorParameterAddresses.Add(savedOnlineParameterData.Address);
                }
            }
            failedToLoadParameterAddresses = applyErrorParameterAddresses;
            // Returns true even when some entries failed; callers see partial failure only through
            // the list.
            return true;
        }
    }
}
