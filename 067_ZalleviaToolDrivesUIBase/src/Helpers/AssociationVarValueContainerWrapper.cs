/*
 * Adapts an association variable container to the shared parameter-wrapper surface. It exposes the
 * container's Id and string limit, fixes the dirty, disabled and external-mapping flags to false,
 * and returns null for the mapping list.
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
    public class AssociationVarValueContainerWrapper : ParameterValueBaseWrapper
    {
        public AssociationVarValueContainerWrapper(IAssociationVarValueContainer container, ITranslationContainer translationContainer) : base(container, translationContainer)
        {
        }
        /// <summary>
        /// The cast has no null check, so a null Container throws here, while MaxStringLength
        /// tolerates null.
        /// </summary>
        public uint Id => ((IAssociationVarValueContainer)Container).Id;
        
        public override bool IsNotWrittenToDeviceDirty => false;

        public override uint? MaxStringLength => ((ICalculatable)Container)?.MaxStringLength;

        public override bool IsDisabled => false;

        public override bool HasExternalMapping => false;
        public override IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => null;
        /// <summary>
        /// This override is empty, so container property changes cause no reaction in this wrapper.
        /// </summary>
        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs) { }

        /// <summary>
        /// Nothing in this class assigns this get-only property, so it reads as null.
        /// </summary>
        public override FullComponentPath ComponentPath { get; }
    }
}
