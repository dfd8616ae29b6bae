/*
 * Adds no members, so a rung's Text element takes its whole form from CDataContentBase.
 */
using System.Xml.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class TextExportData : CDataContentBase {
    }
}
