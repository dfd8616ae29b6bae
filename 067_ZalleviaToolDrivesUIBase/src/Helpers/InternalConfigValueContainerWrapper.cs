/*
 * Wraps an internal configuration value container and reads its data type name and internal
 * parameter address through its parameter info. Unlike the other wrappers, it does not take its
 * component path from the container. Instead it returns a fixed internal-level path.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class InternalConfigValueContainerWrapper : ParameterValueBaseWrapper
    {
        public InternalConfigValueContainerWrapper(IInternalConfigValueContainer container, ITranslationContainer translationContainer) : base(container, translationContainer)
        {
        }

        public override bool IsNotWrittenToDeviceDirty => false;
        public override uint? MaxStringLength => ((ICalculatable)Container)?.MaxStringLength;

        public override string DataTypeText => ((IInternalConfigValueContainer)Container)?.ParameterInfo?.DataTypeDefinition?.Name;

        public override bool IsDisabled => false;

        public override bool HasExternalMapping => false;
        public override IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => null;
        /// <summary>
        /// This has the same name as ConfigValueContainerWrapper.ParameterIdentifier but returns an
        /// InternalParameterAddress. It is null whenever the container or its parameter info is
        /// null.
        /// </summary>
        public InternalParameterAddress ParameterIdentifier => ((IInternalConfigValueContainer)Container)?.ParameterInfo?.InternalParameterAddress;

        public IInternalParameterInfo ParameterInfo => ((IInternalConfigValueContainer)Container)?.ParameterInfo;

        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs) { }

        /// <summary>
        /// Each read builds a new instance from the same arguments, so two reads have equal content
        /// but are never the same reference.
        /// </summary>
        public override FullComponentPath ComponentPath => new FullComponentPath(uint.MaxValue, Translation.DIAGNOSIS_LEVEL_INTERNAL, 0, Translation.DIAGNOSIS_LEVEL_INTERNAL, 0);
    }
}
