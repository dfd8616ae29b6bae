/*
 * Refers to a parent by two string ids: a template id and an object id.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrCodesysObjectParentData
    {
        public string ParentTemplateId { get; set; }
        public string ParentCodesysObjectId { get; set; }
    }
}
