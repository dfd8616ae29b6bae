using System;

namespace Zallevia.ApplicationModel.Contract
{
    /// <summary>
    /// An application element definition of the catalog, identified as
    /// <see cref="CtrApplicationElementData.DefinitionID"/> and
    /// <see cref="CtrApplicationElementData.DefinitionVersion"/> name it; passed by value across
    /// the plug-in boundary.
    /// </summary>
    [Serializable]
    public class CtrElementDefinitionData
    {
        public string DefinitionID { get; set; }

        public Version DefinitionVersion { get; set; }
    }
}
