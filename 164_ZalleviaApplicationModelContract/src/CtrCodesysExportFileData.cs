/*
 * A file template that also records the parent object it is placed under.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrCodesysExportFileData : CtrCodesysFileTemplateBaseData
    {
        public CtrParentObjectInfoData ParentObject { get; set; }
    }
}
