/*
 * Holds one saved snapshot of parameter online values, along with the creating plugin's type and
 * version, a format version tag and the decimal separator in use when it was written. Writing
 * serializes the object as indented JSON and appends, as the last line, a base64 signature of
 * exactly that JSON text made with RsaKey. Reading splits off the last line as the signature and
 * deserializes the rest, while the signature check is a separate static Verify call. The Messenger
 * setter pushes the messenger into every parameter entry, so it must run after Parameters is
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.V1_0.Data
{
    internal class OnlineFileDataV1_0 : IOnlineFileData
    {
        /// <summary>
        /// The same key text is used for signing in WriteFileContentStringWithSignature and for
        /// checking in Verify.
        /// </summary>
        private readonly static string RsaKey = "<RSAKeyValue><Modulus>RSA_MODULUS_PLACEHOLDER</Modulus><Exponent>AQAB</Exponent><P>RSA_P_PLACEHOLDER</P><Q>RSA_Q_PLACEHOLDER</Q><DP>RSA_DP_PLACEHOLDER</DP><DQ>RSA_DQ_PLACEHOLDER</DQ><InverseQ>RSA_INVERSEQ_PLACEHOLDER</InverseQ><D>RSA_D_PLACEHOLDER</D></RSAKeyValue>";
        private IMessenger? _messenger;

        /// <summary>
        /// Writes stored data to StringWriter along with signature
        /// </summary>
        /// <param name="sw">StringWriter used for storage</param>
        public void WriteFileContentStringWithSignature(StringWriter sw)
        {
            // The signature covers this string exactly, without the newline that WriteLine adds
            // after it; PreprocessFileContent rebuilds the same text on read.
            string saveableData = JsonConvert.SerializeObject(this, Formatting.Indented);
            sw.WriteLine(saveableData);
            string signatureBase64 = Convert.ToBase64String(SignAndVerify.Sign256(saveableData, RsaKey)!);
            sw.Write(signatureBase64);
        }

        /// <summary>
        /// Splits the text into lines, takes the last line as the signature and rejoins the rest
        /// with this writer's newline and no trailing newline, so the result matches the signed
        /// JSON. For example, lines "{", "  ...", "}", "SIG" give signature "SIG" and content
        /// ending in "}". Empty input has no lines and throws at the index below, and callers catch
        /// that.
        /// </summary>
        private static (string fileContent, string signatureBase64) PreprocessFileContent(string fileContent)
        {
            List<string> lines = new();
            using (StringReader reader = new(fileContent))
            {
                string? read;
                while ((read = reader.ReadLine()) != null)
                {
                    lines.Add(read);
                }
            }

            string signatureBase64 = lines[lines.Count - 1];
            lines.RemoveAt(lines.Count - 1);
            using (StringWriter sw = new StringWriter())
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    string read = lines[i];
                    // Only the lines before the last get a newline, because the signed JSON had
                    // none at its end.
                    if (i < lines.Count - 1)
                    {
                        sw.WriteLine(read);
                    }
                    else
                    {
                        sw.Write(read);
                    }
                }

                sw.Flush();
                fileContent = sw.ToString();
            }

            return (fileContent, signatureBase64);
        }

        internal static bool Verify(string fileContentWithoutSignature, string signatureBase64)
        {
            // Stays false when the base64 text is malformed or Verify256 throws, because the catch
            // below swallows every exception.
            bool isOk = false;

            try
            {
                var receivedBytes = Convert.FromBase64String(signatureBase64);
                isOk = SignAndVerify.Verify256(fileContentWithoutSignature, receivedBytes!, RsaKey);
            }
            catch
            {
            }

            return isOk;
        }

        public static OnlineFileDataV1_0? LoadFileContentWithSignature(string fileContent)
        {
            // The signature is not checked here; OnlineFileSerializerV1_0.LoadData calls
            // IsSavedDataCompatible first.
            return JsonConvert.DeserializeObject<OnlineFileDataV1_0>(GetFileContentWithoutSignature(fileContent).fileContent);
        }

        public static (string fileContent, string signatureBase64) GetFileContentWithoutSignature(string fileContent)
        {
            return PreprocessFileContent(fileContent);
        }

        /// <summary>
        /// Saved data version
        /// </summary>
        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "Online1.0";

        public OnlineFileDataV1_0()
        {
            // Newtonsoft calls this constructor on load and then overwrites the separator with the
            // one stored in the file, so the writer's separator is what travels with the data.
            NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
        }

        public OnlineFileDataV1_0(IDataModel dataModel, string pluginType, string pluginVersion) : this()
        {
            PluginType = pluginType;
            PluginVersion = pluginVersion;
            IReadOnlyList<IParameter> allParameters = dataModel.GetParameters(false);
            // Keeps writable parameters that are not marked do-not-persist. Read-only or
            // do-not-persist ones are kept only when their address is listed in
            // ReadOnlyParameterAddressesNeededInProjectDataModel, and none of them are kept when
            // that list is null.
            List<IParameter> onlineParameters = allParameters?.Where(x =>
            {
                if (!x.IsWritable || x.GetDoNotPersist() == true)
                {
                    var addressesNeededInProjectDataModel = dataModel.ReadOnlyParameterAddressesNeededInProjectDataModel;
                    if (addressesNeededInProjectDataModel == null) return false;
                    return addressesNeededInProjectDataModel.Contains(x.ParameterAddress);
                }

                return true;
            }).ToList();
            // A null parameter list from the model leaves Parameters null, which makes IsValid
            // false and CreateData return null.
            if (onlineParameters != null)
            {
                Parameters = new List<ParameterOnlineDataV1_0>();
                foreach (IParameter parameter in onlineParameters)
                {
                    // Messenger is still unset during construction, so entries start with null;
                    // the object initializer in CreateData assigns it afterwards through the
                    // propagating setter.
                    Parameters.Add(new ParameterOnlineDataV1_0(parameter) { Messenger = Messenger });
                }
            }
        }

        [JsonIgnore]
        public IMessenger? Messenger
        {
            get => _messenger;
            set
            {
                _messenger = value;
                // While Parameters is null, only the field is stored, and entries added later get
                // the messenger only if the setter runs again.
                if (Parameters == null)
                {
                    return;
                }

                foreach (ParameterOnlineDataV1_0 parameter in Parameters)
                {
                    if (parameter != null)
                    {
                        parameter.Messenger = _messenger;
                    }
                }
            }
        }

        [JsonIgnore]
        public bool IsValid => PluginType != null && PluginVersion != null && Version != null && NumberDecimalSeparator != null && Parameters != null;

        /// <summary>
        /// Name of the type of datamodel plugin that created previous data
        /// </summary>
        [JsonProperty("PluginType", Required = Required.Always)]
        public string PluginType { get; set; }

        /// <summary>
        /// Version of the datamodel plugin that created previous data
        /// </summary>
        [JsonProperty("PluginVersion", Required = Required.Always)]
        public string PluginVersion { get; set; }

        /// <summary>
        /// Number decimal separator used on writing data file.
        /// </summary>
        [JsonProperty("NumberDecimalSeparator", Required = Required.Always)]
        public string NumberDecimalSeparator { get; set; }

        /// <summary>
        /// Accepted parameter online values
        /// </summary>
        [JsonProperty("Parameters", Required = Required.Always)]
        public IList<ParameterOnlineDataV1_0> Parameters { get; set; }
    }
}
