/*
 * String constants naming the COM component and the GUID-style ids of project object types, held
 * as text in braces.
 */
namespace CodesysAccess
{
    class Constants
    {
        /// <summary>
        /// ProgID-form text for the component; the Codesys constructor looks the component up by
        /// CLSID instead.
        /// </summary>
        internal const string CodesysComId = "CoDeSys provided by Zallevia.Application.1";
        /// <summary>
        /// Codesys builds its CLSID from its own literal with the same value rather than from this
        /// constant, so the two must be changed together.
        /// </summary>
        internal const string CodesysComClsid = "{D978C656-DBA5-494F-A5CD-7DDAF2C0E7E1}";
       
        public class ObjectType
        {
            public const string Pou = "{9A9A3E90-D363-11d5-823E-0050DA6124B7}";
            public const string DataUnitType = "{9A9A3E91-D363-11d5-823E-0050DA6124B7}";
            public const string GlobalVariableList = "{9A9A3E92-D363-11d5-823E-0050DA6124B7}";
            public const string Visualization = "{9A9A3E93-D363-11d5-823E-0050DA6124B7}";
            public const string CncList = "{9A9A3E94-D363-11d5-823E-0050DA6124B7}";
            public const string LibraryManager = "{9A9A3E95-D363-11d5-823E-0050DA6124B7}";
            public const string TargetSettings = "{9A9A3E96-D363-11d5-823E-0050DA6124B7}";
            public const string ToolInstance = "{9A9A3E97-D363-11d5-823E-0050DA6124B7}";
            public const string ToolManager = "{9A9A3E98-D363-11d5-823E-0050DA6124B7}";
            public const string ObjectDictionary = "{9A9A3E99-D363-11d5-823E-0050DA6124B7}";
            public const string PlcConfiguration = "{9A9A3E9A-D363-11d5-823E-0050DA6124B7}";
            public const string ProjectInformation = "{9A9A3E9B-D363-11d5-823E-0050DA6124B7}";
            public const string TaskConfiguration = "{9A9A3E9C-D363-11d5-823E-0050DA6124B7}";
            public const string TraceConfiguration = "{9A9A3E9D-D363-11d5-823E-0050DA6124B7}";
            public const string CoDeSysWatchManager = "{9A9A3E9E-D363-11d5-823E-0050DA6124B7}";
        }
    }
}
