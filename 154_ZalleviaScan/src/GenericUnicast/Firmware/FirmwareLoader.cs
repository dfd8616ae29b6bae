/*
 * Reads an XML firmware file and fills the caller's collections with its version, release date,
 * change logs, environment variables and the matching applications. Parse streams through the file
 * once with an XmlReader. It decides the result from the header elements, optionally stops at the
 * end of the head element, and turns any exception raised while reading into an error text plus a
 * load state. An instance holds only an optional translator, which is used to localize error
 * messages.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    /// <summary>
    /// this class encapsulates the work to load own firmware fwuXX-files with loader implementation V1
    /// </summary>
    public class FirmwareLoader
    {
        /// <summary>
        /// Fallback message template used when no translator is set: {0} is the firmware file path,
        /// {1} the reason.
        /// </summary>
        private const string ErrorFirmwareFileLoaded = "Firmware file '{0}' not loaded: {1}";

        /// <summary>
        /// When null, every error message is built with string.Format from the English templates
        /// instead of being looked up by key.
        /// </summary>
        private readonly ITranslator _translator;
        private const string DefaultTwoLetterIsoLanguage = "EN";

        /// <summary>
        /// Without a translator, errors come out as the formatted English templates.
        /// </summary>
        public FirmwareLoader()
        {
            _translator = null;
        }

        public FirmwareLoader(ITranslator translator)
        {
            _translator = translator;
        }


        /// <summary>
        /// Try to read out the needed data from the firmware file
        /// </summary>
        /// <param name="hardwareTypeId">Id used to verify the hardware type</param>
        /// <param name="fwFile">path to the firmware file</param>
        /// <param name="fileEnvVars">environment variables with keys and values found in firmware file</param>
        /// <param name="deviceEnvVars">environment variables with keys and values found in firmware file as far as they apply to the device</param>
        /// <param name="deviceWhiteListEnvVars">white list environment variables with keys and values found in firmware file as far as they apply to the device</param>
        /// <param name="idToIndex">maps application ids to indexes found in firmware file</param>
        /// <param name="applications">applications found in firmware file as far as the match to idToIndex mapping</param>
        /// <param name="disableFirmwareCheck">optional parameter to indicate if firmware check should be skipped</param>
        /// <param name="headerOnly">parse header only</param>
        /// <param name="error">error parsing the firmware file</param>
        public FirmwareLoadState Parse(
            string hardwareTypeId, 
            string fwFile,
            Dictionary<string, string> fileEnvVars, Dictionary<string, string> deviceEnvVars, Dictionary<string, string> deviceWhiteListEnvVars,
            Dictionary<int, int> idToIndex,
            List<Application> applications,
            bool disableFirmwareCheck, bool headerOnly,
            Dictionary<string, string> changeLogs, out DateTime releaseDate,
            out string version, out string error)
        {
            // Starts as loaded and is only downgraded by mismatches or errors found later, so a
            // file with no problems keeps this value.
            FirmwareLoadState ret = FirmwareLoadState.FirmwareFileLoaded;
            bool applicationRead = false;

            // Stays "-" when the file has no version element.
            version = "-";
            
            releaseDate = DateTime.MinValue;

            // The caller must pass empty collections, because Parse only adds to them. These
            // checks sit outside the try, so their exceptions reach the caller instead of becoming
            // an error state. The changeLogs dictionary is not checked.
            if (fileEnvVars.Count != 0)
                throw new ArgumentException("fileEnvVars.Count must be zero!");
            if (deviceEnvVars.Count != 0)
                throw new ArgumentException("deviceEnvVars.Count must be zero!");
            if (deviceWhiteListEnvVars.Count != 0)
                throw new ArgumentException("deviceWhiteListEnvVars.Count must be zero!");
            if (applications.Count != 0)
                throw new ArgumentException("applications.Count must be zero!");

            // Duplicate-key ArgumentExceptions thrown inside this block are caught below and
            // reported as OtherLoadingError, not rethrown.
            try
            {
                error = String.Empty;

                // parse firmware file and extract hardwareId, version and applications
                using (XmlReader xrd = XmlReader.Create(fwFile))
                {
                    while (xrd.Read())
                    {
                        switch (xrd.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (xrd.Name == "firmware")
                                {
                                    // A missing version attribute, or the value "1", is accepted.
                                    // For example, version="2" sets the out version to "2" and
                                    // returns FirmwareFileMismatch at once, so no change-log
                                    // default is added.
                                    if (xrd.GetAttribute("version") != null && !xrd.GetAttribute("version").Equals("1"))
                                    {
                                        version = xrd.GetAttribute("version");
                                        error = "Firmware Version {0} is not supported, please try to update your application.";
                                        error = _translator != null ? _translator.Translate(error, version) : string.Format(error, version);                                       
                                        return FirmwareLoadState.FirmwareFileMismatch;
                                    }
                                }
                                else if (xrd.Name == "version")
                                {
                                    version = xrd.ReadString();
                                }
                                else if (xrd.Name == "device-family")
                                {
                                    // The file's family goes into fileEnvVars and the caller's
                                    // hardwareTypeId goes into deviceEnvVars, both under the key
                                    // "device-family". For example, with hardwareTypeId
                                    // "CPX-E-CEC" and a file family "CPX", both entries are
                                    // stored, the state becomes FirmwareFileMismatch, and parsing
                                    // continues.
                                    string fileFamily = xrd.ReadString();
                                    if (fileEnvVars.ContainsKey(xrd.Name))
                                        throw new ArgumentException(String.Format("The key {0} (device-family) must exist only once.", xrd.Name));
                                    fileEnvVars.Add(xrd.Name, fileFamily);
                                    if (deviceEnvVars.ContainsKey(xrd.Name))
                                        throw new ArgumentException(String.Format("The key {0} (device-family) must exist only once.", xrd.Name));
                                    deviceEnvVars.Add(xrd.Name, hardwareTypeId);
                                    if (!hardwareTypeId.Equals(fileFamily))
                                    {
                                        error = _translator != null ? _translator.Translate("ErrorFirmwareFileLoaded", fwFile, "HardwareTypeId mismatch!") : string.Format(ErrorFirmwareFileLoaded, fwFile, "HardwareTypeId mismatch!");
                                        ret = FirmwareLoadState.FirmwareFileMismatch;
                                    }
                                }
                                else if (xrd.Name == "whitelist")
                                {
                                    // This inner loop consumes the reader up to the closing
                                    // whitelist tag, so the outer loop resumes after it.
                                    while (xrd.Read())
                                    {
                                        if (xrd.NodeType == XmlNodeType.Element && xrd.Name == "env")
                                        {
                                            string key = xrd.GetAttribute("key");
                                            string match = xrd.GetAttribute("match");

                                            // An env entry without key or match is skipped and
                                            // marks the result as a parsing error, but the
                                            // remaining entries are still read.
                                            if (key == null || match == null)
                                            {
                                                error = _translator != null ? _translator.Translate("ErrorFirmwareFileLoaded", fwFile, "Environment variable parsing error!") : string.Format(ErrorFirmwareFileLoaded, fwFile, "Environment variable parsing error!");
                                                ret = FirmwareLoadState.EnvironmentVariableParsingError; 
                                                continue;
                                            }

                                            // Each whitelist key is stored both in fileEnvVars and
                                            // in deviceWhiteListEnvVars. A second occurrence of a
                                            // key in the file throws, which the catch turns into
                                            // OtherLoadingError.
                                            if (fileEnvVars.ContainsKey(key))
                                                throw new ArgumentException(String.Format("The key {0} for the environment (whitelist) must exist only once.", key));
                                            fileEnvVars.Add(key, match);
                                            if (deviceWhiteListEnvVars.ContainsKey(key))
                                                throw new ArgumentException(String.Format("The key {0} for the environment (whitelist) must exist only once.", key));
                                            deviceWhiteListEnvVars.Add(key, match);
                                        }
                                        if (xrd.NodeType == XmlNodeType.EndElement && xrd.Name == "whitelist")
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (xrd.Name == "date")
                                {
                                    // An unparsable date leaves releaseDate at DateTime.MinValue.
                                    // Parsing uses the current culture.
                                    DateTime.TryParse(xrd.ReadString(), out releaseDate);
                                }
                                else if (xrd.Name == "changelog")
                                {
                                    // The language is taken from the first attribute, whatever its
                                    // name, and upper-cased, so lang="de" is stored under "DE". A
                                    // changelog with no attributes is stored under "EN".
                                    var language = DefaultTwoLetterIsoLanguage;
                                    if (xrd.HasAttributes)
                                        language = xrd.GetAttribute(0).ToUpperInvariant();

                                    if (changeLogs.ContainsKey(language))
                                        throw new ArgumentException(String.Format("The key {0} for the changelog must exist only once.", language));

                                    changeLogs.Add(language, xrd.ReadString());
                                }
                                else if (xrd.Name == "application")
                                {
                                    // Each id in the space-separated list becomes one Application,
                                    // but only when the content is gzip-compressed, the id parses
                                    // as an int and idToIndex knows it. For example, with ids="2 3
                                    // 9" and idToIndex {2:0, 3:1}, two applications are added and
                                    // 9 is dropped.
                                    string compressed = xrd.GetAttribute("compressed");
                                    string ids = xrd.GetAttribute("ids");
                                    string appVersion = xrd.GetAttribute("version");

                                    string value = xrd.ReadString();

                                    foreach (string stringId in ids.Split(' '))
                                    {
                                        int id;
                                        if (value != null && compressed != null 
                                            && compressed.Equals("gzip") && int.TryParse(stringId, out id) 
                                            && idToIndex.ContainsKey(id))
                                        {
                                            var tmp = new Application(value, id, idToIndex[id], compressed.Equals("gzip"), appVersion);
                                            applications.Add(tmp);
                                        }
                                    }

                                    // The total count is tested once the whole file has been read,
                                    // so it only fails when no application element has matched.
                                    applicationRead = true;
                                }
                                break;

                            case XmlNodeType.EndElement:
                                // The end of the head element is where header results take effect:
                                // any state other than loaded or match discards the collected
                                // applications and the file and device variables.
                                // deviceWhiteListEnvVars is left as it is.
                                if (xrd.Name == "head")
                                {
                                    //in that case we do not clear environment
                                    if (!(ret == FirmwareLoadState.FirmwareFileLoaded || ret == FirmwareLoadState.FirmwareFileMatch))
                                    {
                                        //clear applications list
                                        applications.Clear();
                                        fileEnvVars.Clear();
                                        deviceEnvVars.Clear();
                                    }
                                    
                                    // A header-only call returns here, before the application
                                    // check and the change-log default below.
                                    if (headerOnly)
                                    {
                                        //we're done
                                        return ret;
                                    }
                                }
                                break;
                        }
                    }

                    // Fails only if an application element was seen, application ids were
                    // expected, and none of them matched.
                    if (applicationRead && idToIndex.Count != 0 && applications.Count == 0)
                    {
                        error = _translator != null ? _translator.Translate("ErrorFirmwareFileLoaded", fwFile, "Error reading application setting!") : string.Format(ErrorFirmwareFileLoaded, fwFile, "Error reading application setting!");
                        ret = FirmwareLoadState.OtherLoadingError;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from opening or reading the XML, including the duplicate-key ones,
                // ends up here with its message embedded in the error text.
                error = _translator != null ? _translator.Translate("ErrorFirmwareFileLoaded", fwFile, ex.Message) : string.Format(ErrorFirmwareFileLoaded, fwFile, ex.Message);
                ret = FirmwareLoadState.OtherLoadingError;
            }
            // Guarantees an "EN" change-log entry for every path that reaches this line, using "-"
            // when the file had none.
            if(!changeLogs.ContainsKey(DefaultTwoLetterIsoLanguage))
                changeLogs.Add(DefaultTwoLetterIsoLanguage, "-");

            return ret;
        }
    }
}
