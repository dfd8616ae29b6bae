/*
 * Description element whose text is written as CDATA through the members inherited from
 * CDataContentBase.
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
    public class DescriptionExportData : CDataContentBase
    {
    }
}
