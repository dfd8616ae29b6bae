/*
 * Declares, as static read-only fields, the message types the data model uses on the messenger.
 * Notification types are built with MessageType<TArgs>, whose type argument fixes the payload a
 * subscriber receives. Request types are built with RequestMessageType<T>, whose type argument is
 * the answer type. Each field passes its own name through nameof, so renaming a field also changes
 * that name string. The second constructor argument is an interface type such as IParameter,
 * IDataModel, IDataModelManager or IDataIssueManager, and all but two fields also pass
 * typeof(IViolateDataModelMessengerRules); the fields are built once at type initialization and
 * depend on nothing else here.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger.Enums;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    /// <summary>
    /// Excluded from code coverage; the class holds only field initializers and no logic to test.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class DataModelMessageTypeDefines
    {
        /// <summary>
        /// Per-parameter notifications whose payload is the affected IParameter itself, wrapped in
        /// DataMessageArgs; each of these four passes IParameter as the second constructor
        /// argument.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IParameter>> ParameterActiveValueIsDifferentChanged = new MessageType<DataMessageArgs<IParameter>>(nameof(ParameterActiveValueIsDifferentChanged), typeof(IParameter), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IParameter>> ParameterWarningsChanged = new MessageType<DataMessageArgs<IParameter>>(nameof(ParameterWarningsChanged), typeof(IParameter), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IParameter>> ParameterErrorsChanged = new MessageType<DataMessageArgs<IParameter>>(nameof(ParameterErrorsChanged), typeof(IParameter), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IParameter>> OnlineParameterValueChanged = new MessageType<DataMessageArgs<IParameter>>(nameof(OnlineParameterValueChanged), typeof(IParameter), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// Carries a parameter address and an info text instead of the parameter object, so
        /// subscribers receive an address and text rather than a live IParameter instance.
        /// </summary>
        public static readonly IMessageType<ParameterIdentifierAndInfoTextMessageArgs> ParameterBindableValueTextCouldNotBeAppliedAndGotReset =
            new MessageType<ParameterIdentifierAndInfoTextMessageArgs>(nameof(ParameterBindableValueTextCouldNotBeAppliedAndGotReset), typeof(IParameter), typeof(IViolateDataModelMessengerRules));

        /// <summary>
        /// Carries plain IMessageArgs with no payload, and is one of the two fields that pass no
        /// IViolateDataModelMessengerRules type, unlike its WithCalculation counterpart below.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> NotifyUnitsWillChangeWithoutCalculation = new MessageType<IMessageArgs>(nameof(NotifyUnitsWillChangeWithoutCalculation), typeof(IDataModel));
        /// <summary>
        /// Has-changed messages carry the IUnitConverter as payload; the WithoutCalculation and
        /// WithCalculation groups each form a will-change, have-changed and single-unit-changed
        /// set.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IUnitConverter>> NotifyUnitsHaveChangedWithoutCalculation = new MessageType<DataMessageArgs<IUnitConverter>>(nameof(NotifyUnitsHaveChangedWithoutCalculation), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// Payload is a four-item Tuple of converter, physical quantity and two unit definitions in
        /// Item1 to Item4; the last two share a type, so swapping them still compiles.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition, IPhysicalUnitDefinition>>> NotifyUnitHasChangedWithoutCalculation = new MessageType<DataMessageArgs<Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition, IPhysicalUnitDefinition>>>(nameof(NotifyUnitHasChangedWithoutCalculation), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<IMessageArgs> NotifyUnitsWillChangeWithCalculation = new MessageType<IMessageArgs>(nameof(NotifyUnitsWillChangeWithCalculation), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IUnitConverter>> NotifyUnitsHaveChangedWithCalculation = new MessageType<DataMessageArgs<IUnitConverter>>(nameof(NotifyUnitsHaveChangedWithCalculation), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition, IPhysicalUnitDefinition>>> NotifyUnitHasChangedWithCalculation = new MessageType<DataMessageArgs<Tuple<IUnitConverter, IPhysicalQuantityDefinition, IPhysicalUnitDefinition, IPhysicalUnitDefinition>>>(nameof(NotifyUnitHasChangedWithCalculation), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// Carries only the IUnitConverter, outside the will-change and have-changed sets above.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IUnitConverter>> NotifyUnitConverterHasChanged = new MessageType<DataMessageArgs<IUnitConverter>>(nameof(NotifyUnitConverterHasChanged), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));

        /// <summary>
        /// IsDataModelChanging pushes the current bool state, while IsDataModelChangingRequest lets
        /// a caller ask for it; the request is typed on IDataModelManager rather than IDataModel.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> IsDataModelChanging = new MessageType<DataMessageArgs<bool>>(nameof(IsDataModelChanging), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<bool> IsDataModelChangingRequest = new RequestMessageType<bool>(nameof(IsDataModelChangingRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));

        /// <summary>
        /// Payload is the new DataState value; unlike the saved and dirty flags below, no request
        /// type for it is declared here.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<DataState>> DataStateChanged = new MessageType<DataMessageArgs<DataState>>(nameof(DataStateChanged), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// The saved and dirty flags each have a Changed notification with a bool payload and a
        /// matching Request returning bool, so a subscriber can query the current value instead of
        /// waiting for the next change.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> DataModelSavedChanged = new MessageType<DataMessageArgs<bool>>(nameof(DataModelSavedChanged), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<bool> DataModelSavedRequest = new RequestMessageType<bool>(nameof(DataModelSavedRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<bool>> DataModelDirtyChanged = new MessageType<DataMessageArgs<bool>>(nameof(DataModelDirtyChanged), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<bool> DataModelDirtyRequest = new RequestMessageType<bool>(nameof(DataModelDirtyRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// Passes null as the second constructor argument and no third, unlike every other field;
        /// the payload is a TimeMeasureInformation for the device description load.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<TimeMeasureInformation>> DeviceDescriptionLoadingTime = new MessageType<DataMessageArgs<TimeMeasureInformation>>(nameof(DeviceDescriptionLoadingTime), null);
        /// <summary>
        /// Plain IMessageArgs with no payload, separate from the WithCalculation and
        /// WithoutCalculation unit messages above.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> UnitsHaveChanged = new MessageType<IMessageArgs>(nameof(UnitsHaveChanged), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));

        
        /// <summary>
        /// Every definition request names IDataModelManager and returns either a sequence of
        /// definitions or a read-only dictionary keyed by Guid.
        /// </summary>
        public static readonly IRequestMessageType<IEnumerable<IEnumDataTypeDefinition>> EnumDefinitionsRequest = new RequestMessageType<IEnumerable<IEnumDataTypeDefinition>>(nameof(EnumDefinitionsRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<IEnumerable<IDataTypeDefinition>> DataTypeDefinitionsRequest = new RequestMessageType<IEnumerable<IDataTypeDefinition>>(nameof(DataTypeDefinitionsRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<IEnumerable<IPhysicalQuantityDefinition>> PhysicalQuantitiesRequest = new RequestMessageType<IEnumerable<IPhysicalQuantityDefinition>>(nameof(PhysicalQuantitiesRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<IEnumerable<IDiagnosisDefinition>> DiagnosisDefinitionsRequest = new RequestMessageType<IEnumerable<IDiagnosisDefinition>>(nameof(DiagnosisDefinitionsRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<IEnumerable<IMethodDefinition>> MethodDefinitionsRequest = new RequestMessageType<IEnumerable<IMethodDefinition>>(nameof(MethodDefinitionsRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// MethodDefinitionRequest, singular, returns a Guid-keyed dictionary, whereas
        /// MethodDefinitionsRequest above returns a plain sequence; ParameterDefinitionRequest and
        /// ParameterDefinitionsRequest differ in the same way.
        /// </summary>
        public static readonly IRequestMessageType<IReadOnlyDictionary<Guid,IMethodDefinition>> MethodDefinitionRequest = new RequestMessageType<IReadOnlyDictionary<Guid,IMethodDefinition>>(nameof(MethodDefinitionRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<IEnumerable<IParameterDefinition>> ParameterDefinitionsRequest = new RequestMessageType<IEnumerable<IParameterDefinition>>(nameof(ParameterDefinitionsRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IRequestMessageType<IReadOnlyDictionary<Guid, IParameterDefinition>> ParameterDefinitionRequest = new RequestMessageType<IReadOnlyDictionary<Guid, IParameterDefinition>>(nameof(ParameterDefinitionRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));

        /// <summary>
        /// The tuple element names StringDefinitionId and State exist only at compile time; at run
        /// time the payload is a ValueTuple&lt;string, DataDescriptionState&gt;, so the element
        /// order must stay as declared.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<(string StringDefinitionId, DataDescriptionState State)>> ProductDefinitionStateChanged = new MessageType<DataMessageArgs<(string StringDefinitionId, DataDescriptionState State)>>(nameof(ProductDefinitionStateChanged), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// Returns, per Guid key, a sequence of the same (StringDefinitionId, State) pairs that the
        /// notification above sends one per message.
        /// </summary>
        public static readonly IRequestMessageType<IReadOnlyDictionary<Guid, IEnumerable<(string StringDefinitionId, DataDescriptionState State)>>> ProductDefinitionStateRequest = new RequestMessageType<IReadOnlyDictionary<Guid, IEnumerable<(string StringDefinitionId, DataDescriptionState State)>>>(nameof(ProductDefinitionStateRequest), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));

        public static readonly IMessageType<DataMessageArgs<IRoleDefinition>> ActiveRoleChanged = new MessageType<DataMessageArgs<IRoleDefinition>>(nameof(ActiveRoleChanged), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// DataModelAdded, DataModelRemoved and DataModelMoved carry the affected IDataModel and
        /// are typed on IDataModelManager, while ActiveRoleChanged above carries an
        /// IRoleDefinition.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IDataModel>> DataModelAdded = new MessageType<DataMessageArgs<IDataModel>>(nameof(DataModelAdded), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IDataModel>> DataModelRemoved = new MessageType<DataMessageArgs<IDataModel>>(nameof(DataModelRemoved), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IDataModel>> DataModelMoved = new MessageType<DataMessageArgs<IDataModel>>(nameof(DataModelMoved), typeof(IDataModelManager), typeof(IViolateDataModelMessengerRules));

        /// <summary>
        /// Typed on the abstract DataModelLoadedMessageArgs, so publishers send a concrete subclass
        /// and subscribers can test its type, for example FullDataModelLoadedMessageArgs against
        /// ParametersAddedDataModelLoadedMessageArgs, to tell a full load from a parameter change.
        /// </summary>
        public static readonly IMessageType<DataModelLoadedMessageArgs> DataModelLoaded = new MessageType<DataModelLoadedMessageArgs>(nameof(DataModelLoaded), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// Load start and finish carry plain IMessageArgs with no payload.
        /// </summary>
        public static readonly IMessageType<IMessageArgs> DataModelLoadStarted = new MessageType<IMessageArgs>(nameof(DataModelLoadStarted), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<IMessageArgs> DataModelLoadFinished = new MessageType<IMessageArgs>(nameof(DataModelLoadFinished), typeof(IDataModel), typeof(IViolateDataModelMessengerRules));

        /// <summary>
        /// Issue-state notifications carry a sequence of IParameter rather than one parameter per
        /// message, and name IDataIssueManager as the second argument.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IEnumerable<IParameter>>> DataErrorStateChanged = new MessageType<DataMessageArgs<IEnumerable<IParameter>>>(nameof(DataErrorStateChanged), typeof(IDataIssueManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IEnumerable<IParameter>>> DataWarningStateChanged = new MessageType<DataMessageArgs<IEnumerable<IParameter>>>(nameof(DataWarningStateChanged), typeof(IDataIssueManager), typeof(IViolateDataModelMessengerRules));
        public static readonly IMessageType<DataMessageArgs<IEnumerable<IParameter>>> DataActiveValueIsDifferentStateChanged = new MessageType<DataMessageArgs<IEnumerable<IParameter>>>(nameof(DataActiveValueIsDifferentStateChanged), typeof(IDataIssueManager), typeof(IViolateDataModelMessengerRules));
        /// <summary>
        /// Payload is the sequence of IDataIssueManager instances, typed on
        /// IDataIssueManagersManager.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IEnumerable<IDataIssueManager>>> DataIssueManagersChanged = new MessageType<DataMessageArgs<IEnumerable<IDataIssueManager>>>(nameof(DataIssueManagersChanged), typeof(IDataIssueManagersManager), typeof(IViolateDataModelMessengerRules));
    }
}
