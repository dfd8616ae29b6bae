/*
 * Serializable container for a definition's templates, objects and libraries; each list starts
 * empty rather than null, so callers can add to it at once unless a setter assigns null.
 */
using System.Collections.Generic;

namespace Zallevia.ApplicationModel.Contract
{
    [System.Serializable]
    public class CtrCodesysDefinitionData
    {
        public List<CtrCodesysFileTemplateBaseData> Templates { get; set; } = new List<CtrCodesysFileTemplateBaseData>();

        public List<CtrCodesysObjectData> Objects { get; set; } = new List<CtrCodesysObjectData>();

        public List<CtrCodesysLibraryDefinitionData> Libraries { get; set; } = new List<CtrCodesysLibraryDefinitionData>();
    }
}
