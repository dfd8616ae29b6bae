/*
 * Has no members, so it serializes as an empty element.
 */
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export.Builder{
  
    [IgnoreType]
    [System.Serializable]
    public class SafetyInfoExportData
    {
        
    }
}
