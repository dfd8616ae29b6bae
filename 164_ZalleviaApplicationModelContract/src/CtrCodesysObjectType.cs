/*
 * Kind of object held in CtrCodesysGenericObjectData.Type; Generic is the zero default.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public enum CtrCodesysObjectType
    {
        Generic,
        Template,
        Folder
    }
}
