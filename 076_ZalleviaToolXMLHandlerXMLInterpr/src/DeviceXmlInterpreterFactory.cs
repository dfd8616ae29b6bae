/*
 * Decodes a named XML byte array as UTF-8, asks the supplied factory for a schema validator, and
 * builds the interpreter class matching that validator's version string.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual;


namespace Zallevia.Tool.XMLHandler.XMLInterpreter
{
    public class DeviceXmlInterpreterFactory
    {
        public static IDeviceXmlInterpreter CreateDeviceXmlInterpreter(KeyValuePair<String, Byte[]> file,
            FileSourceEnum fileSourceEnum, ISchemaValidatorFactory schemaValidatorFactory)
        {
            // A null byte array yields null instead of an interpreter, so callers must check the
            // result.
            if(file.Value == null) return null;
            var  xmlContent  = System.Text.Encoding.UTF8.GetString(file.Value, 0, file.Value.Length);
            var validator = schemaValidatorFactory.GetSchemaValidatorFor(xmlContent);
            // Versions match by exact string equality, so "0.9" selects this class while "0.09"
            // matches none of these checks.
            if (validator?.Version == "0.9") return new DeviceXmlInterpreterXSD0_9(file.Key, xmlContent, fileSourceEnum, validator);
            if (validator?.Version == "0.10") return new DeviceXmlInterpreterXSD0_10(file.Key, xmlContent, fileSourceEnum, validator);
            if (validator?.Version == "0.11") return new DeviceXmlInterpreterXSD0_11(file.Key, xmlContent, fileSourceEnum, validator);
            // Any other version, or a null validator, falls through to this default, which then
            // receives that null validator.
            return new DeviceXmlInterpreterActual(file.Key, xmlContent, fileSourceEnum, validator);
        }

    }
}
