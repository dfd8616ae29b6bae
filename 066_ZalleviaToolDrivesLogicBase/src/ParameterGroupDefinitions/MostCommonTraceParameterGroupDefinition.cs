/*
 * Builds the parameter group for the trace common signals: its white list holds every parameter
 * address in the full data list whose Id matches one of the definition's DataIds. The white list
 * is computed once while the base constructor runs and again on each DataModelLoaded message,
 * where new addresses are added before the base rebuilds the list. The group id 0xFFFFFFFE and key
 * "MostCommonTrace" are fixed here, and the shown name comes from the definition's CategoryName
 * rather than the constructor argument.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.SuiteUI.PlugInSide;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions
{
    public class MostCommonTraceParameterGroupDefinition : ParameterGroupDefinition
    {
        private ILogic Logic { get; }

        public override bool ShowComponents => false;

        /// <summary>
        /// GetWhilteListValues must be static because it runs as a base constructor argument,
        /// before the Logic property is assigned.
        /// </summary>
        public MostCommonTraceParameterGroupDefinition(IMessenger messenger, ILogic logic, string groupName) : base(
            messenger,
            logic,
            0xFFFFFFFE,
            "MostCommonTrace",
            groupName,
            null,
            GetWhilteListValues(logic),null
        ) {
            Logic = logic;
        }

        /// <summary>
        /// The trace signals exist only once the data model is loaded, so the white list is read
        /// again on every load before the list is rebuilt.
        /// </summary>
        protected override void DataModelLoadedMethod(MessageArgs messageArgs)
        {
            // AddToWhiteList skips addresses already present, and each address it does add
            // triggers its own rebuild before the base call rebuilds once more.
            foreach (var address in GetWhilteListValues(Logic) ?? Enumerable.Empty<ParameterAddress>())
            {
                AddToWhiteList(address);
            }
            base.DataModelLoadedMethod(messageArgs);
        }

        private static IEnumerable<ParameterAddress> GetWhilteListValues(ILogic logic)
        {
            var definition = logic?.GetTraceCommonSignalsDefinition() as TraceCommonSignalsDefinition;
            // Returns null, which the base turns into an empty white list, when there is no
            // definition, no DataIds or no data list.
            if(definition?.DataIds == null || logic?.GetDataList(true) == null)
            {
                return null;
            }

            var result = new List<ParameterAddress>();
            foreach (var dataId in definition.DataIds)
            {
                // One id can match several parameters, and every match is added; an id with no
                // match adds nothing.
                var data = logic?.GetDataList(true)
                    ?.Where(x => x != null && x.ParameterIdentifier?.ParameterAddress != null && dataId == x.ParameterIdentifier.ParameterAddress.Id)
                    ?.Select(x => x.ParameterIdentifier?.ParameterAddress);

                if(data != null)
                {
                    result.AddRange(data);
                }
            }
            return result;
        }

        /// <summary>
        /// Null when Logic or its definition is null; the groupName given to the constructor is not
        /// used for this property.
        /// </summary>
        public override string GroupName => Logic?.GetTraceCommonSignalsDefinition()?.CategoryName;
    }
}
