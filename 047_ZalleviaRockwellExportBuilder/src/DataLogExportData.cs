/*
 * Empty data log type; the controller's list of it is ignored by serialization.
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
    public class DataLogExportData
    {
    }
}
