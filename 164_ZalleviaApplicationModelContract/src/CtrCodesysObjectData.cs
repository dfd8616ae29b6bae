using System;

namespace Zallevia.ApplicationModel.Contract
{
    /// <summary>
    /// Base of the CODESYS objects (templates, generic objects) a definition creates; passed by
    /// value across the plug-in boundary.
    /// </summary>
    [Serializable]
    public class CtrCodesysObjectData
    {
    }
}
