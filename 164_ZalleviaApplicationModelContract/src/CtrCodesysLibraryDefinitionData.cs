using System;

namespace Zallevia.ApplicationModel.Contract
{
    /// <summary>
    /// A CODESYS library a definition needs; passed by value across the plug-in boundary.
    /// </summary>
    [Serializable]
    public class CtrCodesysLibraryDefinitionData
    {
    }
}
