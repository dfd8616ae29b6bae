/*
 * Sets up the data side of the CMXH plugin on top of the CMMO base data manager. Construction
 * registers calculator types found by reflection. AfterInit, and later each ControllerDescription
 * change while the plugin is open, rewrites the fixed identification values. InitializeErrorGroups
 * rebuilds the error group list from ErrorGroupMapping, filtered by bus protocol, control profile
 * and a two-part minimum version, then stores the count and asks the views to refresh.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Interfaces;
using System.Reflection;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

using ProductTypes = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.DeviceType;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Managers
{
    /// <summary>
    /// The CMMO Controller Data Manager
    /// </summary>
    internal class CmxhDataManager : CmmoBaseDataManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmxhDataManager"/> class.
        /// </summary>
        public CmxhDataManager()
        {
            // Scans every type in the executing assembly and registers each concrete FunctionCalc
            // subclass with CalculatorFactory under its simple type name.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                if (type.IsSubclassOf(typeof(FunctionCalc)) && !type.IsAbstract)
                {
                    CalculatorFactory.AddFunction(type.Name, type);
                }
            }
        }

        /// <summary>Reset device parameters.</summary>
        /// <remarks>
        /// Call order:
        /// --> <b>AfterInit<b>
        /// --> Open.
        /// </remarks>
        protected override void AfterInit()
        {
            base.AfterInit();

            // The description is set after base initialization, and the ValueChanged handler is
            // attached only in AfterOpen, so the identification must be updated explicitly on the
            // next line.
            this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value = "EXCM-2ST-C3-1";
            this.UpdatePlugInIdentification();
        }

        /// <summary>The plugin has opened successfully now.</summary>
        /// <remarks>
        /// Call order:
        /// --> SetServiceProviderIntern
        /// --> CreateFieldbusAccess
        /// --> Open
        ///     --> BeforeOpen
        ///         --> InitDevice
        ///         --> LoadOrCreateData
        ///         --> LoadParams => AfterInit
        ///     --> <b>AfterOpen</b>.
        /// </remarks>
        protected override void AfterOpen()
        {
            // Subscribes before base opens, while BeforeClose detaches after base closes, the
            // reverse order.
            this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged += this.ControllerDescription_ValueChanged;
            base.AfterOpen();
        }

        /// <summary>Device is released now.</summary>
        protected override void BeforeClose()
        {
            base.BeforeClose();
            this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged -= this.ControllerDescription_ValueChanged;
        }

        public override IFHPPObjectList LoadFhppObjectList()
        {
            // Returns null, so this plugin supplies no FHPP object list.
            return null;
        }

        public override void InitializeErrorGroups()
        {
            // Runs first so the BusProtocol value read below is the ModbusTCP value it writes.
            this.UpdatePlugInIdentification();

            CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT errorGroupList = this.Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar();
            // Clears the existing list so each call rebuilds it from scratch.
            errorGroupList.Clear(true);

            int busProtocol = (int)this.Params.CmmoBase.Data.Identification.BusProtocol.Value;
            CMMOBaseVarsT.ControlProfilesEnum controlProfile = this.Params.CmmoBase.Data.ApplicationData.ControlProfile.Value;
            int errorGroupCounter = 0;

            foreach (CmmoBase.Util.CmmoBaseErrorGroup item in this.ErrorGroupMapping)
            {
                // Only configurable mapping entries are considered.
                if (item.Configurable)
                {
                    bool validFieldbus = false;

                    // FieldbusDependency is a comma-separated list of bus protocol numbers, and an
                    // empty first entry means the group applies to every fieldbus. Example: "3,5"
                    // keeps the group only when the bus protocol value is 3 or 5. int.Parse throws
                    // on a non-numeric entry.
                    string[] fieldbusList = item.FieldbusDependency.Split(new char[] { ',' });
                    if (!string.IsNullOrEmpty(fieldbusList[0]))
                    {
                        foreach (string fieldbus in fieldbusList)
                        {
                            if (busProtocol == int.Parse(fieldbus, System.Globalization.CultureInfo.InvariantCulture))
                            {
                                validFieldbus = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        validFieldbus = true;
                    }

                    // Under control profile CP0Pos, fault numbers 47 and 55 are excluded whatever
                    // the fieldbus.
                    if (controlProfile == CMMOBaseVarsT.ControlProfilesEnum.CP0Pos)
                    {
                        if (item.Number == 47 || item.Number == 55)
                        {
                            validFieldbus = false;
                        }
                    }

                    // Splits the minimum version into at most two parts, and an entry without a
                    // dot is skipped. Example: "1.3" gives major 1 and minor 3 below.
                    var vesion = item.MinCmmoVersion.Split(new char[] { '.' }, 2);
                    validFieldbus &= vesion.Length == 2;

                    if (validFieldbus)
                    {
                        CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT newItem = (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)errorGroupList.AddNew();

                        //Item Identification
                        newItem.FaultNumber.Value = item.Number;
                        newItem.FaultMessage.Value = item.DescriptionTranslationKey;
                        newItem.MinFirmwareVersion.Major.Value = int.Parse(vesion[0], System.Globalization.CultureInfo.InvariantCulture);
                        newItem.MinFirmwareVersion.Minor.Value = int.Parse(vesion[1], System.Globalization.CultureInfo.InvariantCulture);

                        //LogbookType
                        newItem.ErrorType.Value = item.ErrorType;
                        newItem.DiagnosisSave.Value = item.InitializationDiagnosisSave;

                        //LogbookTypeAllowed
                        newItem.ErrorAllowed.Value = item.MaximumErrorType == CMMOBaseVarsT.ErrorTypesEnum.Error;
                        // WarningAllowed is false only when the minimum and maximum types are the
                        // same non-warning type, for example both Error. A Warning minimum, two
                        // equal Warning types or a range such as Ignore to Error all keep it true.
                        newItem.WarningAllowed.Value = !(item.MaximumErrorType == item.MinimumErrorType && item.MaximumErrorType != CMMOBaseVarsT.ErrorTypesEnum.Warning) ||
                                            item.MinimumErrorType == CMMOBaseVarsT.ErrorTypesEnum.Warning;
                        newItem.IgnoreAllowed.Value = item.MinimumErrorType == CMMOBaseVarsT.ErrorTypesEnum.Ignore;

                        newItem.DiagnosisSaveAllowed.Value = item.AdjustabilityDiagnosisSave;

                        //ErrorReactionConfigurable
                        newItem.ErrorReactionSum.Value = item.AvailableErrorReactionsSum;

                        // ErrorReaction values 1, 2, 4 and 8 select motion ends directly; 16, 32
                        // and 64 select the same motion ends as 2, 4 and 8. DefaultMotionEnd
                        // stores the matching value from the first group, and any other value
                        // gives None and 0.
                        switch ((int)item.ErrorReaction)
                        {
                            case 1:
                                newItem.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.NoMotionEnd;
                                newItem.DefaultMotionEnd.Value = 1;
                                break;
                            case 2:
                            case 16:
                                newItem.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.Quickstop;
                                newItem.DefaultMotionEnd.Value = 2;
                                break;
                            case 4:
                            case 32:
                                newItem.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.ClearRemainingPath;
                                newItem.DefaultMotionEnd.Value = 4;
                                break;
                            case 8:
                            case 64:
                                newItem.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.Blocking;
                                newItem.DefaultMotionEnd.Value = 8;
                                break;
                            default:
                                newItem.MotionEnd.Value = CMMOBaseVarsT.MotionEndOptionsEnum.None;
                                newItem.DefaultMotionEnd.Value = 0;
                                break;
                        }

                        // The second group also sets OutputStage true, while the first sets it
                        // false; any other reaction value leaves OutputStage as AddNew created it.
                        switch ((int)item.ErrorReaction)
                        {
                            case 1:
                            case 2:
                            case 4:
                            case 8:
                                newItem.OutputStage.Value = false;
                                break;
                            case 16:
                            case 32:
                            case 64:
                                newItem.OutputStage.Value = true;
                                break;
                        }

                        // Counts only the items actually added; the total goes to
                        // ErrorManagement.Count before the views are told to update.
                        errorGroupCounter++;
                    }
                }
            }
          
            this.Params.CmmoBase.Data.Controller.ErrorManagement.Count.Value = errorGroupCounter;
            this.SendCommand("UpdateErrorManagementViews", CommandEventArgs.Empty);
        }

        private void ControllerDescription_ValueChanged(object sender, EventArgs e)
        {
            this.UpdatePlugInIdentification();
        }

        /// <summary>
        /// Writes the CMXH product type, the ModbusTCP bus protocol and fixed identification
        /// numbers; every call writes the same values.
        /// </summary>
        private void UpdatePlugInIdentification()
        {
            string description = this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value;

            this.Params.CmmoBase.Data.Identification.ProductType.Value = (long)ProductTypes.CMXH;
            this.Params.CmmoBase.Data.Identification.MotorTechnology.Value = 2;
            this.Params.CmmoBase.Data.Identification.NominalCurrent.Value = 2;
            this.Params.CmmoBase.Data.Identification.InputVoltage.Value = 2;
            this.Params.CmmoBase.Data.Identification.BusProtocol.Value = CMMOBaseVarsT.BusProtocolsEnum.ModbusTCP;
            this.Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = 1;
        }
    }
}
