/*
 * Turns the embedded catalog JSON of four tools into CatalogData objects keyed by each tool's
 * GUID, using the component-data JSON settings. It also offers two helpers that read a whole file
 * or stream into a string.
 */
using Zallevia.ComponentData.Contract;
using Newtonsoft.Json;
using Zallevia.ComponentData.Json;
using log4net;
using Zallevia.ProjectConverter.Export.CPX;
using Zallevia.ProjectConverter.Export.CMMT_AS;
using Zallevia.ProjectConverter.Export.CMMT_ST;
using Zallevia.ProjectConverter.Export.Generic;
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ProjectConverter.Export
{
    public class Catalogdata
    {
        private static ILog _log = LogManager.GetLogger(typeof(Catalogdata));

        /// <summary>
        /// Builds the catalog data of all supported tools, keyed by tool id.
        /// </summary>
        public static Dictionary<Guid, CatalogData> GetCatalogJsonCache()
        {
            // All four strings are parsed again on every call. If two tools share a GUID, the
            // initializer's Add throws and no dictionary is returned.
            return new Dictionary<Guid, CatalogData>
        {
          { CPX_Plugindata.ToolGuid, DeserializeCatalogJson(CPX_Plugindata.CatalogJson) },
          { CMMTAS_Plugindata.ToolGuid, DeserializeCatalogJson(CMMTAS_Plugindata.CatalogJson) },
          { CMMTST_Plugindata.ToolGuid, DeserializeCatalogJson(CMMTST_Plugindata.CatalogJson) },
          { Generic_Plugindata.ToolGuid, DeserializeCatalogJson(Generic_Plugindata.CatalogJson) },
        };
        }

        private static CatalogData DeserializeCatalogJson(string catalogjson)
        {
            try
            {
                return JsonConvert.DeserializeObject<CatalogData>(catalogjson, ComponentDataJsonSettings.Default);
            }
            catch (JsonException e)
            {
                _log.Error(e);
                // A bare throw keeps the original stack trace, so one bad catalog makes the whole
                // cache build fail after it has been logged.
                throw;
            }            
        }

        public static string LoadFileasString(string filename)
        {
            using (FileStream SourceStream = File.OpenRead(filename))
            {
                using (StreamReader reader = new StreamReader(SourceStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static string LoadStreamAsString(Stream stream)
        {
            // Disposing the reader also closes the caller's stream, so the stream cannot be read
            // again afterwards.
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
