/*
 * Empty serializable type; when set on the controller, it is written as an empty
 * AddOnInstructionDefinitions element.
 */
using System;
using System.Xml.Serialization;

namespace Zallevia.Rockwell.Export.Builder
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class AddOnInstructionDefinitionsExportData
    {
    }
}
