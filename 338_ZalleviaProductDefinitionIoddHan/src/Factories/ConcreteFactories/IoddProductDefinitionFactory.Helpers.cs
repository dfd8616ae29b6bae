using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_101;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0
    {
        /// <summary>The datatype the reference names in the given datatypes, or null.</summary>
        private static DatatypeT GetDatatypeByRef(DatatypeRefT dataTypeRefT, Func<IEnumerable<DatatypeT>> getDatatypes) =>
            getDatatypes()?.FindDataTypeT(dataTypeRefT);

        /// <summary>A file the IODD names (device images) from the additional containers of the IODD's container.</summary>
        private static byte[] GetDataFile(DataContainer dataContainer, string fileName) => IoddFiles.Get(dataContainer, fileName);
    }

    public partial class IoddProductDefinitionFactoryV1_0_1
    {
        // The state Create keeps while it builds one product definition; Create sets each of these first.
        private DataContainer dataContainer;
        private IODDLoader ioddLoader;
        private IODevice ioDevice;
        private UserInterfaceClassifier _userInterfaceClassifier;
        private List<MethodDefinitionCandidate> _methodDefinitionCandidates;
        private ILookup<string, VariableT> _variableLookUp;

        /// <summary>A file the IODD names (device images) from the additional containers of the IODD's container.</summary>
        private byte[] GetExternalFile(string fileName) => IoddFiles.Get(this.dataContainer, fileName);

        /// <summary>The datatype a reference names, from the standard definitions first, then from the device's own.</summary>
        private DatatypeT FindDatatype(DatatypeRefT dataTypeRefT) => DetermineDataTypeT(dataTypeRefT, this.ioDevice, this.ioddLoader);

        /// <summary>The variable with the given id, or null.</summary>
        private VariableT FindVariable(string variableId) => variableId == null ? null : this._variableLookUp[variableId].FirstOrDefault();

        /// <summary>How the user interface shows the variable with the given id (menus, buttons).</summary>
        private IEnumerable<UserInterfaceVariableClassification> FindVariableClassification(string variableId) =>
            this._userInterfaceClassifier.UserInterfaceVariableClassifications[variableId];

        private void AddMethodDefinitionCandidate(MethodDefinitionCandidate candidate) => this._methodDefinitionCandidates.Add(candidate);
    }

    internal static class IoddFiles
    {
        public static byte[] Get(DataContainer dataContainer, string fileName)
        {
            if (fileName == null)
            {
                return null;
            }

            return dataContainer?.AdditionalDataContainers
                ?.FirstOrDefault(x => string.Equals(x.Name, fileName, StringComparison.CurrentCultureIgnoreCase))
                ?.GetContent();
        }
    }
}
