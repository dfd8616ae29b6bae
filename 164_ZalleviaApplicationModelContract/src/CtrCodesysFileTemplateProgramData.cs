/*
 * A file template that also carries the task settings for a program.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrCodesysFileTemplateProgramData : CtrCodesysFileTemplateBaseData
    {
        public CtrCodesysTaskDefinitionData TaskDefinition { get; set; }
    }
}
