/*
 * Kind of file template held in CtrCodesysTemplateType FileTemplateType; Program is the zero
 * default.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public enum CtrCodesysTemplateType
    {
        Program,
        Functionblock,
        Method,
        Dut,
        Property,
        Interface,
        Init,
        Call,
        Gvl,
        Export
    }
}
