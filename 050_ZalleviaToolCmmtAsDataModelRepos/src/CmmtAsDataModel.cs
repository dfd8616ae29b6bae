/*
 * Supplies the device-specific settings that the shared drive data model base class asks for.
 * These are the parameter and internal-parameter addresses it reads, the enumeration and
 * physical-quantity definitions it uses, the two UI write blacklists and the translation
 * resources. Everything is exposed as overridden properties, so the base class decides when each
 * value is read. The class is exported to the System.Composition container as IDataModel and
 * marked Shared, so every import within one container receives the same instance.
 */
using System.Collections.Generic;
using System.Composition;
using Zallevia.Tool.Drives.DataModelBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.CommonLib.Properties;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using static Zallevia.Tool.CmmtAs.DeviceDescription.PhysicalQuantities;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.DataModelRepository
{
    [Export(typeof(IDataModel))]
    [Shared]
    public class CmmtAsDataModel : DataModelBase
    {
        /// <summary>
        /// Each read constructs a new blacklist object, so the address list inside it is rebuilt on
        /// every access rather than cached.
        /// </summary>
        protected override IToolParameterUIWritableBlackList ToolParameterUIWritableBlackList => new
            ToolParameterUIWritableBlackList();
        protected override IToolValueUIWritableBlackList ToolValueUIWritableBlackList => new
            ToolValueUIWritableBlackList();
        /// <summary>
        /// This is the same address as the first entry of
        /// ReadOnlyParameterAddressesNeededInProjectDataModel below.
        /// </summary>
        protected override ParameterAddress ActiveUserUnitParameterAddress =>
            ParameterAddresses.P1_1150_0_0;
        /// <summary>
        /// This address and the driving shaft address below are also entries in
        /// ToolParameterUIWritableBlackList.
        /// </summary>
        protected override ParameterAddress GearRatioMotorSideParameterAddress =>
            ParameterAddresses.P1_1242_0_0;
        protected override ParameterAddress GearRatioDrivingShaftParameterAddress =>
            ParameterAddresses.P1_1243_0_0;
        protected override ParameterAddress FeedNumeratorParameterAddress => ParameterAddresses.P1_1194_0_0;
        protected override ParameterAddress FeedDenomeratorParameterAddress =>
            ParameterAddresses.P1_1195_0_0;
        protected override ParameterAddress NocCodeParameterAddress => ParameterAddresses.P0_71_0_0;
        protected override InternalParameterAddress ActiveRoleInternalParameterAddress =>
            InternalParameterAddresses.I18;

        ////////////////
        /// Enums
        ////////////////
        protected override EnumDefinition MMJobType => DeviceDescription.Enumerations.MMJobType.Definition;

        /// <summary>
        /// The empty array means no entries of the job type enumeration are listed for ignoring,
        /// and the comparator list below is empty in the same way.
        /// </summary>
        protected override IEnumerable<EnumEntry> MMJobTypeEntryIgnoreItems => new EnumEntry[] { };

        protected override EnumDefinition MMComperatorType =>
            DeviceDescription.Enumerations.MMComparatorType.Definition;

        protected override IEnumerable<EnumEntry> MMComperatorTypeEntryIgnoreItems => new EnumEntry[] { };

        protected override EnumDefinition UserUnit => DeviceDescription.Enumerations.UserUnit.Definition;

        protected override PhysicalQuantity
            PhysicalQuantityPosition => DeviceDescription.PhysicalQuantities.Position.Definition;
        protected override PhysicalQuantity
            PhysicalQuantitySpeed => DeviceDescription.PhysicalQuantities.Speed.Definition;
        protected override PhysicalQuantity
            PhysicalQuantityAcceleration => DeviceDescription.PhysicalQuantities.Acceleration.Definition;
        protected override PhysicalQuantity
            PhysicalQuantityJerk => DeviceDescription.PhysicalQuantities.Jerk.Definition;

        /// <summary>
        /// A fresh array is built on each read, in the listed order with the active user unit
        /// first.
        /// </summary>
        public override IEnumerable<ParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel =>
            new[]
            {
                ParameterAddresses.P1_1150_0_0, // 1150 - Active user unit
                ParameterAddresses.P0_960_0_0,
                ParameterAddresses.P0_961_0_0,
                ParameterAddresses.P0_962_0_0,
                ParameterAddresses.P0_963_0_0,
                ParameterAddresses.P0_964_0_0,
                ParameterAddresses.P0_965_0_0,
                ParameterAddresses.P0_966_0_0,
                ParameterAddresses.P0_9550_0_0,
                ParameterAddresses.P0_9560_0_0,
                ParameterAddresses.P0_9570_0_0,
                ParameterAddresses.P0_9580_0_0,
                ParameterAddresses.P0_9590_0_0,
            };

        ////////////////
        /// Resources
        ////////////////
        public override Dictionary<string, string> ResourcesDeviceXMLTranslations =>
            _resourcesDeviceXmlTranslations ?? (_resourcesDeviceXmlTranslations =
                new Dictionary<string, string>
                {
                    { "en", Resources.DeviceXMLTranslations_en },
                    { "de", Resources.DeviceXMLTranslations_de }
                });

        /// <summary>
        /// Returns the same English resource that the "en" entry of the dictionary above maps to.
        /// </summary>
        public override string DefaultResourcesDeviceXMLTranslations => Resources.DeviceXMLTranslations_en;

        /// <summary>
        /// Built on the first read and stored in its backing field, so later reads return the same
        /// dictionary instance. Keys are the language codes "en" and "de", mapped to the matching
        /// resource text, the same pattern as the device XML translations above.
        /// </summary>
        public override Dictionary<string, string> ResourcesInternalParametersXMLTranslations =>
            _resourcesInternalParametersXmlTranslations ?? (_resourcesInternalParametersXmlTranslations =
                new Dictionary<string, string>
                {
                    { "en", Resources.InternalParametersXMLTranslations_en },
                    { "de", Resources.InternalParametersXMLTranslations_de }
                });

        public override string DefaultResourcesInternalParametersXMLTranslations =>
            Resources.InternalParametersXMLTranslations_en;

        public override string ResourcesInternalParameters => Resources.InternalParameters;

        /// <summary>
        /// Cache fields for the two translation dictionaries, which stay null until the matching
        /// property is first read.
        /// </summary>
        private Dictionary<string, string> _resourcesDeviceXmlTranslations;
        private Dictionary<string, string> _resourcesInternalParametersXmlTranslations;
    }
}
