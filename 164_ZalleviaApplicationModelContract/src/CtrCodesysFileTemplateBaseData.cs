/*
 * Base for file templates: an object plus its template kind and its content string.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrCodesysFileTemplateBaseData : CtrCodesysObjectData
    {
        public CtrCodesysTemplateType FileTemplateType { get; set; }

        public string Content { get; set; }
    }
}
