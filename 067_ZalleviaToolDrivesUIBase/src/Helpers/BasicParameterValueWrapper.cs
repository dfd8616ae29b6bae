using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class BasicParameterValueWrapper : ParameterValueBaseWrapper
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">The <see cref="ParameterValueBaseWrapper"/> container.</param>
        public BasicParameterValueWrapper(IParameterValueBase container, ITranslationContainer translationContainer) : base(container, translationContainer)
        {
        }


        /// <summary>
        /// Indicates whether the value is dirty and hasn't yet been written to device.
        /// </summary>
        public override bool IsNotWrittenToDeviceDirty => false;

        /// <summary>
        /// Indicates the max string length.
        /// </summary>
        public override uint? MaxStringLength => Container?.MaxStringLength;

        /// <summary>
        /// Indicates whether the element is shown in disabled mode.
        /// </summary>
        public override bool IsDisabled => false;

        /// <summary>
        /// Indicates whether the element is mapped.
        /// </summary>
        public override bool HasExternalMapping => false;

        /// <summary>
        /// Returns an <see cref="IEnumerable{IGrouping}"/> containing all available <see cref="IExternalParameterMappingDefinition"/>
        /// that you can map this <see cref="IVariable"/> to.
        /// </summary>
        public override IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => null;


        protected override void OnContainerPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            //nothing to do
        }

        /// <summary>
        /// Indicates the <see cref="FullComponentPath"/> of this <see cref="IComponentIndexer"/>.
        /// </summary>
        public override FullComponentPath ComponentPath => null;
    }
}
