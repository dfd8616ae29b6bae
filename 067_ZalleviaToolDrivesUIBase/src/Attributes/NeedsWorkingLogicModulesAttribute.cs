using System;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// Indicates, that this parameter needs to have a logic module.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NeedsWorkingLogicModulesAttribute : Attribute
    {
        /// <summary>
        /// Parameters can be put into the Attribute, that will be used for the methode <see cref="CheckToModulesAreAvailable"/>
        /// for every page, which has a property with this attribute
        /// </summary>
        /// <param name="logicModules"></param>
        public NeedsWorkingLogicModulesAttribute(params LogicModule[] logicModules)
        {
            // With no arguments this is an empty array. The array is stored as given, with no
            // copy.
            Modules = logicModules;
        }

        /// <summary>
        /// The LogicModules
        /// </summary>
        public LogicModule[] Modules { get; }

        /// <summary>
        /// This methode is used to indicate, that a page is not useable, if the the Logic is null or the LogicModules are not working.
        /// Needs an not null <see cref="ILogic"/> and checks the LogicModules, listed in the <see cref="NeedsWorkingLogicModulesAttribute.Modules"/>.
        /// If at least one is not working as expected, the page is not useable.
        /// The <see cref="LogicModule">LogicModules</see> are:
        ///  - <see cref="LogicModule.RecordTable"/> -> <see cref="IRecordTable.RecordTableErrorType"/> must be <see cref="RecordTableErrorType.NoError"/> or <see cref="RecordTableErrorType.Untested"/>
        ///  - <see cref="LogicModule.RecordTransitionTable"/> -> <see cref="TransitionTableErrorType"/> must be <see cref="TransitionTableErrorType.NoError"/> or <see cref="TransitionTableErrorType.Untested"/>
        ///  - <see cref="LogicModule.TraceChannelsTable"/> -> <see cref="TraceConfigurationErrorType"/> must be <see cref="TraceConfigurationErrorType.NoError"/> or <see cref="TraceConfigurationErrorType.Untested"/>
        ///  - <see cref="LogicModule.ProcessChannels"/> -> <see cref="ProcessChannelConfigurationErrorType"/> must be <see cref="ProcessChannelConfigurationErrorType.NoError"/> or <see cref="ProcessChannelConfigurationErrorType.Untested"/>
        ///  - <see cref="LogicModule.CamTable"/> -> At least one <see cref="ICamTable"/> must exists and the <see cref="ICamTable.CamTableErrorType"/> must be <see cref="CamTableErrorType.NoError"/> or <see cref="CamTableErrorType.Untested"/>
        /// </summary>
        public bool CheckToModulesAreAvailable(ILogic logic, ushort? filterComponentIndexer)
        {
            // Without a logic object, any non-null Modules makes the page unusable.
            if (logic == null)
            {
                if (Modules != null && Modules.Length >= 0)
                {
                    return false;
                }

                return true;
            }

            // Modules are checked in listed order, and the first failing one ends the check with
            // false. Duplicates are simply checked again, and values not handled by the switch
            // pass.
            foreach (var logicModule in Modules)
            {
                switch (logicModule)
                {
                    case LogicModule.RecordTable:
                        if (logic.RecordTable == null || (logic.RecordTable.RecordTableErrorType != RecordTableErrorType.NoError && logic.RecordTable.RecordTableErrorType != RecordTableErrorType.Untested))
                        {
                            return false;
                        }

                        break;
                    case LogicModule.RecordTransitionTable:
                        if (logic.TransitionTable == null || (logic.TransitionTable.TransitionTableErrorType != TransitionTableErrorType.NoError && logic.TransitionTable.TransitionTableErrorType != TransitionTableErrorType.Untested))
                        {
                            return false;
                        }

                        break;
                    case LogicModule.TraceChannelsTable:
                        if (logic.TraceConfiguration == null || (logic.TraceConfiguration.TraceConfigurationErrorType != TraceConfigurationErrorType.NoError && logic.TraceConfiguration.TraceConfigurationErrorType !=  TraceConfigurationErrorType.Untested))
                        {
                            return false;
                        }

                        break;
                    case LogicModule.ProcessChannels:
                        if (logic.ProcessChannelConfiguration == null || (logic.ProcessChannelConfiguration.ProcessChannelConfigurationErrorType != ProcessChannelConfigurationErrorType.NoError && logic.ProcessChannelConfiguration.ProcessChannelConfigurationErrorType != ProcessChannelConfigurationErrorType.Untested))
                        {
                            return false;
                        }

                        break;
                    case LogicModule.CamTable:
                        // Without a filter, the cam table of component 0 is required. For example,
                        // a null filter with tables of components 1 and 2 returns false.
                        if (!filterComponentIndexer.HasValue)
                        {
                            filterComponentIndexer = 0;
                        }
                        // Only the first cam table with a matching ComponentIndexer is checked. A
                        // null CamTables gives null here, so the method returns false.
                        var camTable = logic.CamTables?.FirstOrDefault(x => x.ComponentIndexer == filterComponentIndexer.Value);
                        if (camTable == null)
                        {
                            return false;
                        }

                        if (logic.CamTables == null || (camTable.CamTableErrorType != CamTableErrorType.NoError && camTable.CamTableErrorType != CamTableErrorType.Untested))
                        {
                            return false;
                        }

                        break;
                }
            }


            // Also reached when Modules is empty, so an attribute listing no modules accepts any
            // non-null logic.
            return true;
        }
    }
}
