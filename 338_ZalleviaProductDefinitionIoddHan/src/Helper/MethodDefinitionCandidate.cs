using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ProductDefinition.IoddHandling.Helper
{
    /// <summary>
    /// Class that contains information needed in order to create a method definition.
    /// </summary>
    class MethodDefinitionCandidate
    {
        /// <summary>
        /// Creates a new instance of a method definition candidate.
        /// </summary>
        public MethodDefinitionCandidate(UIDataItemRefT uiDataItemRef, VariableT variable, ushort index, byte? subIndex, (DataTypeDefinitionKey DataTypeDefinitionKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes) dataTypeDefinitionInfos, IoddInterpretedObjectProvider ioddInterpretedObjectProvider, Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification, IoddComponentAddress componentAddress, IEnumerable<ConditionDefinitionsAttribute> attributes)
        {
            // Every argument is stored as given, with no null check or copy, so a caller that
            // passes null or later changes a shared sequence affects this candidate too.
            UIDataItemRef = uiDataItemRef;
            Variable = variable;
            // Index and SubIndex are the address of the variable on the device; a null SubIndex
            // means no subindex was given for this candidate.
            Index = index;
            SubIndex = subIndex;
            // The data type key, its definition and any extra property attributes stay together as
            // one tuple, so they always come from the same lookup.
            DataTypeDefinitionInfos = dataTypeDefinitionInfos;
            IoddInterpretedObjectProvider = ioddInterpretedObjectProvider;
            // The classification lookup is passed as a delegate, so it runs each time a caller
            // invokes it rather than once here, and it may yield several classifications for one
            // key.
            GetUserInterfaceVariableClassification = getUserInterfaceVariableClassification;
            ComponentAddress = componentAddress;
            // Attributes is kept as the same sequence that was passed in; a lazy sequence is
            // enumerated again on each use.
            Attributes = attributes;
        }
        /// <summary>
        /// UIDataItemRefT
        /// </summary>
        public UIDataItemRefT UIDataItemRef { get; }
        /// <summary>
        /// VariableT Defines a device variable and optionally one or more menu fragments.
        /// </summary>
        public VariableT Variable { get; }
        /// <summary>
        /// ComponentAddress
        /// </summary>
        public IoddComponentAddress ComponentAddress { get; }
        /// <summary>
        /// Attributes
        /// </summary>
        public IEnumerable<ConditionDefinitionsAttribute> Attributes { get; }
        /// <summary>
        /// Index
        /// </summary>
        public ushort Index { get; }
        /// <summary>
        /// SubIndex
        /// </summary>
        public byte? SubIndex { get; }
        /// <summary>
        /// IoddInterpretedObjectProvider
        /// </summary>
        public IoddInterpretedObjectProvider IoddInterpretedObjectProvider { get; }
        /// <summary>
        /// GetUserInterfaceVariableClassification
        /// </summary>
        public Func<string, IEnumerable<UserInterfaceVariableClassification>> GetUserInterfaceVariableClassification { get; }
        /// <summary>
        /// DataTypeDefinition
        /// </summary>
        public (DataTypeDefinitionKey DataTypeDefinitionKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes) DataTypeDefinitionInfos { get; }
    }
}
