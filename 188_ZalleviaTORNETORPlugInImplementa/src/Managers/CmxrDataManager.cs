/*
 * Maintains the CMXR controller configuration tree for the editor plug-in. It builds the variable
 * tree and translation table, fills in defaults for a new (Virgin) configuration, and keeps
 * dependent values consistent while the user edits. AfterOpen attaches value-changed handlers,
 * command handlers and name validators, and BeforeClose detaches the same handlers and commands,
 * so any new subscription needs a matching removal. Changes to handling type, axis counts,
 * kinematic sizes and tripod size cascade into axis arrays, CAN IDs, dynamic limits, DH
 * transformation entries and base coordinates. Option cards are created with generated addresses,
 * unique names and per-channel entries, and their names feed an endpoints declaration file that is
 * written only when its text changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Common;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.Plugins.CMXR;
using Zallevia.TORNETOR.Interfaces.Plugins.Drivers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces;
using Zallevia.TORNETOR.PlugInImplementation.CMXRC2.Communication.ControlInterface;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// Summary description for DataManager.
    /// </summary>
    public class CmxrDataManager : DrivesDataManager
    {
        /// <summary>
        /// Resolved through VariableAccess on every access rather than held in a field, so each
        /// handler in this class reads the tree anew whenever it touches Params.
        /// </summary>
        public ICMXRC2VarsT Params
        {
            get
            {
                return VariableAccess.GetVariables(this);
            }
        }

        /// <summary>
        /// This is a plain cast of the base TransTable. It only succeeds because CreateTransTable
        /// returns a CMXRC2TranslationTable, so both must change together.
        /// </summary>
        protected CMXRC2TranslationTable Translations
        {
            get
            {
                return (CMXRC2TranslationTable)TransTable;
            }
        }

        #region Variables
        /// <summary>
        /// Holds the endpoints text that UpdateEndpointsFile last wrote. It starts empty, so the
        /// first call always writes, because the generated text holds at least the VAR GLOBAL USER
        /// and END_VAR lines.
        /// </summary>
        private string endpointsString = string.Empty;
        #endregion

        public CmxrDataManager()
        {
            SaveFormat = SaveFormats.ArchiveFormat;

            // A private calculator factory is filled here and handed to the base class through
            // GetCalcFactory. Each string is the lookup key for its function type, so renaming a
            // key breaks every expression that refers to it by that name.
            ownCalculatorFactory = new CalculatorFactory(false);
            ownCalculatorFactory.AddFunction("IsValidTaltetoName", typeof(IsValidTaltetoName));
            ownCalculatorFactory.AddFunction("IsValidUserMessage", typeof(IsValidUserMessage));
            ownCalculatorFactory.AddFunction("IsHexOrDecString", typeof(IsHexOrDecString));
            ownCalculatorFactory.AddFunction("IsReservedIdentifier", typeof(IsReservedIdentifier));
            ownCalculatorFactory.AddFunction("IsValidCfg", typeof(IsValidCfg));
            ownCalculatorFactory.AddFunction("UtcToLocaltime", typeof(UtcToLocaltime));
            ownCalculatorFactory.AddFunction("IsDifferentNetwork", typeof(IsDifferentNetwork));
            ownCalculatorFactory.AddFunction("NormalizeDirectoryPath", typeof(NormalizeDirectoryPath));
            ownCalculatorFactory.AddFunction("UserMessages_LanguageHasEntries", typeof(UserMessagesLanguageHasEntries));
            ownCalculatorFactory.AddFunction("UserMessages_EntriesAvailable", typeof(UserMessagesEntriesAvailable));
            ownCalculatorFactory.AddFunction("HasArrayElements", typeof(HasArrayElements));
            ownCalculatorFactory.AddFunction("IsValidNetBiosName", typeof(IsValidNetBiosName));

            ownCalculatorFactory.AddFunction("IsPositionWithinLimits", typeof(IsPositionWithinLimits));
            

        }
    
        private CalculatorFactory ownCalculatorFactory;

        /// <summary>
        /// The base class gets the factory filled in the constructor instead of its own, and this
        /// factory is non-null from construction on.
        /// </summary>
        protected override CalculatorFactory GetCalcFactory()
        {
            return ownCalculatorFactory;
        }

        /// <summary>
        /// Checks if the TORNETOR internal used variables are valid
        /// </summary>
        public override bool IsValid()
        {
            // Since we need the CMXR parameters and currently (status 03.12.2013) it
            // is not even possible to configure the drives, we better check 
            // the CMXR parameters (which are also available from drivers).
            return Params.Cmxr.GetVar().Valid;
        }

        #region from DataManager class

        /// <summary>
        /// Clears and opens the central data storage with new data. 
        /// </summary>
        protected override void Open()
        {
            // Clear previous entries that we add in Create(isTemplate:true)
            Params.Cmxr.AxisLink.MainAxes.GetVar().Clear();

            // base.Open runs after the clear, so whatever it loads ends up in an empty MainAxes
            // array.
            base.Open();

            // The above should normally add StandardMainAxes
            // but for archives it adds nothing (can this be a CRPF thing?)
            if (Virgin)
            {
                // A new configuration gets two main axes. AfterOpen later names them with numbers
                // 1 and 2 and gives them CAN IDs 2 and 3; any later resizing goes through
                // OnAxisConfigurationChanged.
                Params.Cmxr.AxisLink.MainAxes.GetVar().AddNew();
                Params.Cmxr.AxisLink.MainAxes.GetVar().AddNew();
            }
        }

        /// <summary>
        /// Creates a new Variable Tree
        /// </summary>
        /// <returns>Variable Tree</returns>
        protected override VariableCollection CreateVariables()
        {
            // The tree root is created with an empty name and the variant factory supplied by the
            // base class.
            return new CMXRC2VarsT(string.Empty, GetVariantFactory());
        }

        /// <summary>
        /// Creates a new TranslationTable
        /// </summary>
        /// <returns>TranslationTable</returns>
        protected override Zallevia.EditorSDK.Translation.TranslationTable CreateTransTable()
        {
            return new CMXRC2TranslationTable();
        }

        /// <summary>
        /// Open should be called after the Variables are loaded.
        ///
        /// Here we can check the integrity of the loaded variables
        /// and fix it if necessary
        /// </summary>
        protected override void AfterOpen()
        {
            // Configuration via Ethernet; use connection settings from the profile.
            UsesEthernet = true;
            // Both transport flags are set before base.AfterOpen, so the base logic runs with
            // Ethernet on and RS232 off.
            UsesRS232 = false;

            base.AfterOpen();

            // Each subscription in this block has a matching removal in BeforeClose. Adding one
            // here without removing it there leaves the handler attached after the configuration
            // closes.
            Params.Cmxr.Configuration.ControllerInterface.ValueChanged += ControllerInterface_ValueChanged;
            Params.Cmxr.Configuration.OperatingMode.ValueChanged += OperatingMode_ValueChanged;
            Params.Cmxr.Handling.HandlingType.ValueChanged += HandlingType_ValueChanged;
            Params.Cmxr.Handling.TotalAxesCount.ValueChanged += AxesCount_ValueChanged;
            Params.Cmxr.Configuration.OptionCards.GetVar().ValueChanged += CodesysDepenency_ValueChanged;
            Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.ValueChanged += CodesysDepenencyIpAddressNic1_ValueChanged;
            Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.ValueChanged += CodesysDepenencyIpAddressNic2_ValueChanged;
            Params.Cmxr.Handling.TripodSize.ValueChanged += TripodSize_ValueChanged;
            Params.Cmxr.Handling.WristAxesCount.ValueChanged += WristAxesCount_ValueChanged;
            Params.Cmxr.Handling.KinematicSizeExch.ValueChanged += KinematicSizeExch_ValueChanged;
            Params.Cmxr.Handling.KinematicOrientationIsHorizontal.ValueChanged += KinematicOrientation_ValueChanged;
            Params.Cmxr.Handling.KinematicSizeExct.ValueChanged += KinematicSizeExct_ValueChanged;

            // Cyclic IO count handlers are attached to each peripheral entry present at this
            // point. They all share one method, which finds its own entry by comparing the sender
            // with each entry's IOCount.
            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                entry.CyclicIOs.IOCount.ValueChanged += PeripheralsCyclicIOCount_ValueChanged;
            }
            
            

            //
            // Register SendCommand events that do not pertain to commandbuttons
            // 
            RegCommandHandler("AddOptionCard", CommandEventHandler_AddOptionCard);
            // The command name strings must match those passed to SendCommand elsewhere in this
            // class, for example in SetMainAxesDefaultTransformationParameters. BeforeClose
            // unregisters each handler under the same name.
            RegCommandHandler("RemoveOptionCard", CommandEventHandler_RemoveOptionCard);
            RegCommandHandler("CheckEndpointsFile", CommandEventHandler_CheckEndpointsFile);
            RegCommandHandler("ResetProgramTable", CommandEventHandler_ResetProgramTable);
            RegCommandHandler("ResetReferenceSystemsTable", CommandEventHandler_ResetReferenceSystemsTable);
            RegCommandHandler("ResetToolTable", CommandEventHandler_ResetToolTable);
            RegCommandHandler("SetTripodTransformationParametersToDefault", CommandEventHandler_SetTripodTransformationParametersToDefault);
            RegCommandHandler("UpdateCodesysUpToDateStatus", CommandEventHandler_UpdateCodesysUpToDateStatus);
            
            //
            // Register Validators
            //
            foreach (object element in Params.Cmxr.Configuration.OptionCards)
            {
                // OptionCards is walked as object and each element is cast, so every element must
                // implement ITypeCardT; any other element would throw InvalidCastException here.
                CMXRC2VarsT.ITypeCardT card = (CMXRC2VarsT.ITypeCardT)element;

                // Card name and address validators are attached here only for cards present at
                // open time. AddOptionCard attaches the same two validator types to cards it
                // creates later, so both places must stay in step.
                card.Name.AddValidator(new NameValidator(this));
                card.Address.AddValidator(new OptionCardAddressValidator(this));

                // Each digital, analog voltage, analog current and encoder entry gets its own
                // NameValidator instance, the same validator type AddOptionCard attaches when it
                // creates such entries.
                foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in card.Io.NameList)
                {
                    entry.Name.AddValidator(new NameValidator(this));
                }

                foreach (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry in card.AnalogVoltage.ConfigList)
                {
                    entry.Name.AddValidator(new NameValidator(this));
                }

                foreach (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT entry in card.AnalogCurrent.ConfigList)
                {
                    entry.Name.AddValidator(new NameValidator(this));
                }

                foreach (CMXRC2VarsT.TypeCardT.EncoderT.EncoderListT.IEntryT entry in card.Encoder.EncoderList)
                {
                    entry.Name.AddValidator(new NameValidator(this));
                }
                                
            }

            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                // Each device name gets a NameValidator with the entry's Type added as a
                // dependency. Its CAN ID gets a CopDeviceAddressValidator with DisplayEnable added
                // as a dependency.
                NameValidator nameValidator = new NameValidator(this);
                nameValidator.AddVariableDependency(entry.Type);
                entry.DeviceName.AddValidator(nameValidator);

                CopDeviceAddressValidator addressValidator = new CopDeviceAddressValidator(this);
                addressValidator.AddVariableDependency(entry.DisplayEnable);
                entry.CANID.AddValidator(addressValidator);

                //cyclic IO on COP device
                foreach (CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT item in entry.CyclicIOs.IO)
                {
                    // Cyclic IO rows that exist at open time get their name validators here; rows
                    // rebuilt later by PeripheralsCyclicIOCount_ValueChanged get theirs there.
                    item.Name.AddValidator(new NameValidator(this));
                }

            }

            // Main, wrist and auxiliary axis names all receive name validators here.
            // AdjustAxisCount gives the same validator to axis entries it adds later.
            AppendAxisNameValidators(Params.Cmxr.AxisLink.MainAxes);
            AppendAxisNameValidators(Params.Cmxr.AxisLink.WristAxes);
            AppendAxisNameValidators(Params.Cmxr.AxisLink.AuxiliaryAxes);

            // register I/O Card name change events
            foreach (object element in Params.Cmxr.Configuration.OptionCards)
            {
                // Compile-state notifications are hooked for every card already present;
                // AddOptionCard does the same for each new card once it is part of the collection.
                CMXRC2VarsT.ITypeCardT card = (CMXRC2VarsT.ITypeCardT)element;
                RegisterVariableNameChanges(card);
            }

            // AskUser is set to true on every open, not only for new configurations; the Virgin
            // branch sets it again.
            Params.Runtime.Gui.AskUser.Value = true;
            if (Virgin)
            {
                
                // Settings that cannot be done in the CrpfBuilder as e.g. StandardMainAxes cannot be used
                Params.Runtime.Gui.AskUser.Value = true;
                // Option cards and program rows depend on the controller interface, so these calls
                // use whatever interface value the tree holds at this point of a new
                // configuration.
                SetDefaultOptionCards();
                InitProgramList();
                SetDynamicValuesUnits();
                SetDefaultBaseCoordinates();
                
                Params.Cmxr.Handling.HandlingName.Value = Translations.DefaultsHandlingName.TranslatedMsg;
                // Spaces in the translated axis text become underscores, so a text such as "Axis
                // 1" would become "Axis_1".
                Params.Cmxr.AxisLink.MainAxes[0].Name.Value = TransTable.Translate(Translations.AxisLinkTableAxisConfigName.ID, 1).Replace(" ", "_");
                Params.Cmxr.AxisLink.MainAxes[1].Name.Value = TransTable.Translate(Translations.AxisLinkTableAxisConfigName.ID, 2).Replace(" ", "_");

                // Assigned in the ROD but explicitly CAN settings
                Params.Cmxr.AxisLink.MainAxes[0].CanID.Value = CAN_ID_OFFSET + 0;
                // CAN IDs start at CAN_ID_OFFSET (2), so the two main axes get 2 and 3, the same
                // numbers SetDriveBusCanIds gives the first two main axes.
                Params.Cmxr.AxisLink.MainAxes[1].CanID.Value = CAN_ID_OFFSET + 1;

                // Transformation defaults run last, so they see the handling type and the two main
                // axes prepared above.
                SetMainAxesDefaultTransformationParameters();
                SetWristAxesDefaultTransformationParameters();                
            }

            ((IDrivesVarsT)Params).Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value = true;
        }

        void KinematicSizeExct_ValueChanged(object sender, EventArgs e)
        {
            // A change of the T-gantry kinematic size reapplies the T-gantry dynamic defaults to
            // all main axes; the handler does not check the current handling type first.
            SetValuesTGantry();
        }

        void WristAxesCount_ValueChanged(object sender, EventArgs e)
        {
            // A change in the wrist axis count only matters here for the tripod handling type;
            // other types keep their wrist axis values.
            if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Tripod)
            {
                SetTripodWristAxesStandardValues();
            }
        }

        private void SetTripodWristAxesStandardValues()
        {
            // The method checks the handling type itself, so SetTripodAxisConfiguration can call
            // it without checking first. With no wrist axes it returns without changes.
            if (Params.Cmxr.Handling.HandlingType.Value != CMXRC2VarsT.HandlingTypeEnum.Tripod)
                return;
            CMXRC2VarsT.CmxrT.AxisLinkT.IWristAxesT wristAxisConfigs = Params.Cmxr.AxisLink.WristAxes;
            if (wristAxisConfigs.GetCount() <= 0)
                return;
            // Only the first wrist axis receives the tripod standard values, and any further wrist
            // axes keep their settings. The gear ratio is written as numerator 30 over denominator
            // 1.
            CMXRC2VarsT.ITypeAxisParametersT wristAxisConfig = wristAxisConfigs[0];
            wristAxisConfig.AxisType.Value = CMXRC2VarsT.AxisTypeEnum.ROT;
            wristAxisConfig.Simulated.Value = false;
            wristAxisConfig.ControllerType.Value = CMXRC2VarsT.ControllerTypeEnum.PAS;
            wristAxisConfig.PositionMinimum.Value = -180.0;
            wristAxisConfig.PositionMaximum.Value = 180.0;
            wristAxisConfig.VelocityMaximum.Value = 1100.0;
            wristAxisConfig.AccelerationMaximum.Value = 70000.0;
            wristAxisConfig.JerkMaximum.Value = 90000000.0;
            wristAxisConfig.FeedFactor.Value = 360.0;
            wristAxisConfig.GearRatio.Denominator.Value = 1;
            wristAxisConfig.GearRatio.Numerator.Value = 30;
            wristAxisConfig.ReducedVelocity.Value = 50.0;
        }

        void CommandEventHandler_UpdateCodesysUpToDateStatus(string command, CommandEventArgs e)
        {
            // Command form of RefreshCodesysUpToDate, so the up-to-date flag can be recomputed by
            // sending the command name.
            RefreshCodesysUpToDate();
        }

        void CommandEventHandler_SetTripodTransformationParametersToDefault(object sender, CommandEventArgs e)
        {
            // Both routes end in ImportTripodTransformationData: a StreamReader parameter imports
            // a file, and a null argument loads the default text for the current tripod size. That
            // default text is looked up by the TripodSize enum name, for example "expt45", so one
            // parser serves both routes.
            using (ICmxrDatabase cmxrDatabase = CmxrDatabase.CreateInstance())
            {
                if (e != null && typeof(StreamReader) == e.Parameter.GetType()) //StreamReader used, when importing from .dhp file
                {
                    ImportTripodTransformationData((TextReader)e.Parameter);
                }
                else if (e == null) //null parameter used, only when resetting DH-parameter to default values
                {
                    string tripodConfig = cmxrDatabase.GetTripodSizeConfig(Params.Cmxr.Handling.TripodSize.Value.ToString());
                    // The database text is encoded with Encoding.Default and read back through a
                    // StreamReader, so it can be parsed like a file;
                    // ImportTripodTransformationData closes this reader.
                    TextReader txtReader = new StreamReader(new MemoryStream(System.Text.Encoding.Default.GetBytes(tripodConfig)));
                    ImportTripodTransformationData(txtReader);
                }
            }
        }

        public void RefreshCodesysUpToDate()
        {
            CodesysManager codesysManager = (CodesysManager)GetService(typeof(CodesysManager));
            string lastTornetorWrittenHash = Params.Cmxr.Codesys.LastTornetorWrittenProjectHash.Value;
            string compareValue = CodesysAccess.ComAccess.ProjectHashHelper.GetHashOfTornetorConfiguration(codesysManager.GetOptionsCardList());
            // UpToDate becomes true only when the stored LastTornetorWrittenProjectHash string
            // equals the hash computed now from the CodesysManager service's option card list; any
            // difference marks it false.
            Params.Cmxr.Codesys.UpToDate.Value = lastTornetorWrittenHash == compareValue;
        }

        public void ImportTripodTransformationData(TextReader configFileReader)
        {
            // The whole text is read and the reader closed before any value is parsed, so callers
            // must not use the reader afterwards.
            IConfigurationAccess configuration = ConfigurationAccessFactory.CreateConfiguration();
            configuration.ReadConfiguration(configFileReader);
            configFileReader.Close();

            IConfigurationSection loadSection = configuration["MC.TRIPOD:0.Geometry"];

            // Keys join a letter prefix with the main axis index. The first main axis reads F10,
            // F20, F30, D10 to D30 and P10 to P30, the second F11 and so on. Values are parsed
            // with the invariant culture, so the text must use a dot as decimal separator, and an
            // unparsable number throws FormatException.
            int i = 0;
            foreach (CMXRC2VarsT.ITypeTripodTransformationsT tripodConfig in Params.Cmxr.Transformations.Tripod.MainAxes)
            {
                tripodConfig.F1.Value = double.Parse(loadSection["F1" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.F2.Value = double.Parse(loadSection["F2" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.F3.Value = double.Parse(loadSection["F3" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.D1.Value = double.Parse(loadSection["D1" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.D2.Value = double.Parse(loadSection["D2" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.D3.Value = double.Parse(loadSection["D3" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.P1.Value = double.Parse(loadSection["P1" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.P2.Value = double.Parse(loadSection["P2" + i].Value, CultureInfo.InvariantCulture);
                tripodConfig.P3.Value = double.Parse(loadSection["P3" + i].Value, CultureInfo.InvariantCulture);
                // LL alone uses the index plus one, so the first main axis reads LL1 and the
                // second LL2.
                tripodConfig.LL.Value = double.Parse(loadSection["LL" + (i + 1)].Value, CultureInfo.InvariantCulture);

                i++;
            }

            IConfigurationSection feedConstSection = configuration["IO.ONBOARD.CAN:0.DRVARS2K"];
            // Feed constants are offered only when this section has at least three entries. The
            // user must answer Yes before FeedFactor of the first three main axes is overwritten;
            // No keeps the current feed factors.
            if (feedConstSection.GetAllEntries().Length >= 3)
            {
                DialogResult userSelection = MessageBox.Show(
                        Plugin.DrivesGuiManager.FrameworkForm,
                        this,
                        TransTable.Translate(
                            Translations.TransformationsPanelImportFeedConstantsWarning.ID),
                        Translations.MessageBoxTitleWarning.ID,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);
                if (userSelection == DialogResult.Yes)
                {
                    // Reads Feed_Constant_Axis_0 to Feed_Constant_Axis_2 into MainAxes[0] to
                    // MainAxes[2], so MainAxes must hold at least three entries at this point.
                    for (int k = 0; k <= 2; k++)
                    {
                        CMXRC2VarsT.ITypeAxisParametersT axisConfig = Params.Cmxr.AxisLink.MainAxes[k];
                        axisConfig.FeedFactor.Value = double.Parse(feedConstSection["Feed_Constant_Axis_" + k].Value, CultureInfo.InvariantCulture);
                    }
                }
            }            
        }

        void CodesysDepenency_ValueChanged(object sender, EventArgs e)
        {
            // Any option card change recomputes the Codesys hash comparison, except while
            // UploadSyncRunning is true.
            if (!Params.Runtime.UploadSyncRunning.Value)
                RefreshCodesysUpToDate();
        }

        void CodesysDepenencyIpAddressNic1_ValueChanged(object sender, EventArgs e)
        {   
            //UseNIC1AsInterface.Value is set true before calling the UploadProject function when CODESYS is activated. 
            //In our TX200 controller CODESYS is always active NIC 0 so our IP-Adress on customers controller always needs to be in the same Subnet as NIC0.
            //Otherwise we will not be able to access the controller and start up communication
            if (!Params.Runtime.UploadSyncRunning.Value && Params.Cmxr.Codesys.UseNIC1AsInterface.Value)
            {
                // Only an address change on the NIC selected by UseNIC1AsInterface marks the
                // project stale. Unlike option card changes, the flag is cleared directly instead
                // of recomputing the hash.
                Params.Cmxr.Codesys.UpToDate.Value = false;
            }
        }

        void CodesysDepenencyIpAddressNic2_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors the NIC1 handler with the flag negated: an address change on NIC2
            // clears UpToDate only while UseNIC1AsInterface is false and no upload sync runs.
            if (!Params.Runtime.UploadSyncRunning.Value && !Params.Cmxr.Codesys.UseNIC1AsInterface.Value)
                Params.Cmxr.Codesys.UpToDate.Value = false;
        }

        private void AppendAxisNameValidators(System.Collections.IEnumerable axisList)
        {
            // Accepts any axis list as IEnumerable and casts each element to ITypeAxisParametersT;
            // every entry gets its own NameValidator instance.
            foreach (CMXRC2VarsT.ITypeAxisParametersT axis in axisList)
            {
                axis.Name.AddValidator(new NameValidator(this));
            }
        }

        /// <summary>The setting from the UI (GUI: OK)</summary>
        private bool UserAsksForReset
        {
            get
            {
                // Reads Runtime.Gui.UserAsksForReset on each access. The handling type and
                // controller interface handlers overwrite defaults only when it is true.
                return Params.Runtime.Gui.UserAsksForReset.Value;
            }
        }

        protected override void BeforeClose()
        {
            // Detaches exactly the value-changed handlers attached in AfterOpen, before
            // base.BeforeClose runs.
            Params.Cmxr.Configuration.ControllerInterface.ValueChanged -= ControllerInterface_ValueChanged;
            Params.Cmxr.Configuration.OperatingMode.ValueChanged -= OperatingMode_ValueChanged;
            Params.Cmxr.Handling.HandlingType.ValueChanged -= HandlingType_ValueChanged;
            Params.Cmxr.Handling.TotalAxesCount.ValueChanged -= AxesCount_ValueChanged;
            Params.Cmxr.Configuration.OptionCards.GetVar().ValueChanged -= CodesysDepenency_ValueChanged;
            Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.ValueChanged -= CodesysDepenencyIpAddressNic1_ValueChanged;
            Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.ValueChanged -= CodesysDepenencyIpAddressNic2_ValueChanged;
            Params.Cmxr.Handling.TripodSize.ValueChanged -= TripodSize_ValueChanged;
            Params.Cmxr.Handling.WristAxesCount.ValueChanged -= WristAxesCount_ValueChanged;
            Params.Cmxr.Handling.KinematicSizeExch.ValueChanged -= KinematicSizeExch_ValueChanged;
            Params.Cmxr.Handling.KinematicOrientationIsHorizontal.ValueChanged -= KinematicOrientation_ValueChanged;
            Params.Cmxr.Handling.KinematicSizeExct.ValueChanged -= KinematicSizeExct_ValueChanged;

            // Cyclic IO handlers are removed from the peripheral entries present at close time.
            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                entry.CyclicIOs.IOCount.ValueChanged -= PeripheralsCyclicIOCount_ValueChanged;
            }

            // Command handlers are unregistered under the same names they were registered with in
            // AfterOpen.
            UnregCommandHandler("AddOptionCard", CommandEventHandler_AddOptionCard);
            UnregCommandHandler("RemoveOptionCard", CommandEventHandler_RemoveOptionCard);
            UnregCommandHandler("CheckEndpointsFile", CommandEventHandler_CheckEndpointsFile);
            UnregCommandHandler("ResetProgramTable", CommandEventHandler_ResetProgramTable);
            UnregCommandHandler("ResetReferenceSystemsTable", CommandEventHandler_ResetReferenceSystemsTable);
            UnregCommandHandler("ResetToolTable", CommandEventHandler_ResetToolTable);
            UnregCommandHandler("SetTripodTransformationParametersToDefault", CommandEventHandler_SetTripodTransformationParametersToDefault);
            UnregCommandHandler("UpdateCodesysUpToDateStatus", CommandEventHandler_UpdateCodesysUpToDateStatus);

            base.BeforeClose();
        }

        void OperatingMode_ValueChanged(object sender, EventArgs e)
        {
            // Applies the fixed default IO names to the first option card. OptionCards must not be
            // empty, and that card's name list needs at least twelve entries; a D8E8ANP2 card
            // built by AddOptionCard has sixteen.
            SetFixedIoCardDefaultNames(Params.Cmxr.Configuration.OptionCards[0].Io.NameList);
        }

        void TripodSize_ValueChanged(object sender, EventArgs e)
        {
            // A tripod size change sets the main axis limits for the new size and the tripod wrist
            // standard values; it does not touch the DH transformation parameters.
            SetTripodAxisConfiguration();
        }
        void KinematicSizeExch_ValueChanged(object sender, EventArgs e)
        {
            // An H-gantry size change reapplies the H-gantry dynamic defaults to all main axes. An
            // orientation change does the same and also resets the base coordinates.
            SetValuesHGantry();
        }
        void KinematicOrientation_ValueChanged(object sender, EventArgs e)
        {
            SetValuesHGantry();
            SetDefaultBaseCoordinates();
        }

        private void ControllerInterface_ValueChanged(object sender, EventArgs e)
        {
            // Option cards are rebuilt and the ControllerInterfaceChanged defaults trigger fires
            // only when the user asked for a reset. The program table rows and EnableCodesys
            // follow the new interface in every case.
            if (UserAsksForReset)
            {
                SetDefaultOptionCards();
                Plugin.DefaultsManager.Triggers["ControllerInterfaceChanged"].TriggerManually();
            }

            // update program description table
            UpdateProgramTable();

            // Update Codesys status
            UpdateCodesysState();
        }

        private void UpdateCodesysState()
        {
            // EnableCodesys is derived rather than edited: it is true exactly when
            // ControllerInterface is Codesys.
            Params.Cmxr.Configuration.EnableCodesys.Value = Params.Cmxr.Configuration.ControllerInterface.Value
                == CMXRC2VarsT.ControllerInterfaceEnum.Codesys;
        }

        private void CommandEventHandler_AddOptionCard(string command, CommandEventArgs e)
        {
            // The card type comes from the GUI selection in the runtime tree; the command
            // arguments are not read.
            CMXRC2VarsT.OptionCardTypeEnum cardType =
                Params.Runtime.Gui.OptionCardSelection.Value;

            // Only FPBSV0 and FPBV0 are limited to one card of their own type, so an FPBSV0 and an
            // FPBV0 may coexist. Every other type can be added any number of times.
            if (cardType == CMXRC2VarsT.OptionCardTypeEnum.FPBSV0
                || cardType == CMXRC2VarsT.OptionCardTypeEnum.FPBV0)
            {
                CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCardConfigs =
                   Params.Cmxr.Configuration.OptionCards; ;
                string optionCardName;

                foreach (CMXRC2VarsT.ITypeCardT optionCardConfig in optionCardConfigs)
                {
                    if ((optionCardConfig.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.FPBSV0
                          && cardType == CMXRC2VarsT.OptionCardTypeEnum.FPBSV0)
                        || (optionCardConfig.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.FPBV0
                          && cardType == CMXRC2VarsT.OptionCardTypeEnum.FPBV0))
                    {
                        if (optionCardConfig.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.FPBSV0)
                            optionCardName = TransTable.Translate(Translations.ConfigurationOptionCardFPBSV0.ID);
                        else
                            optionCardName = TransTable.Translate(Translations.ConfigurationOptionCardFPBV0.ID);
                        // Keeps the translated text up to and including the space before " - ", so
                        // "ABC - xyz" becomes "ABC ". If " - " is absent, IndexOf returns -1 and
                        // the name becomes empty.
                        optionCardName = optionCardName.Substring(0, optionCardName.IndexOf(" - ") + 1);
                        MessageBox.Show(
                            Plugin.DrivesGuiManager.FrameworkForm,
                            this,
                            TransTable.Translate(
                                Translations.ConfigurationProfibusCardAlreadyDefined.ID,
                                optionCardName),
                            Translations.MessageBoxTitleInfo.ID,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        // Returning after the message means no card is added for a duplicate type.
                        return;
                    }
                }
            }

            // Reached for every type outside the two checked ones, and for a checked type not yet
            // present; the index returned by AddOptionCard is not used here.
            AddOptionCard(cardType);
        }

        private void CommandEventHandler_RemoveOptionCard(string command, CommandEventArgs e)
        {
            // The parameter must be a boxed int index into OptionCards; a value outside 0 to count
            // minus 1 is ignored without a message.
            int selection = (int)e.Parameter;

            CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCardConfigs =
                Params.Cmxr.Configuration.OptionCards;

            if (selection >= 0 && selection < optionCardConfigs.GetCount())
            {
                // RemoveAt sits inside BeginInit/EndInit, like the other structural changes to
                // OptionCards in this class.
                optionCardConfigs.GetVar().BeginInit();

                optionCardConfigs.GetVar().RemoveAt(selection);

                optionCardConfigs.GetVar().EndInit();
            }
        }

       
        private void CommandEventHandler_CheckEndpointsFile(string command, CommandEventArgs e)
        {
            // A non-null ReturnValue tells the sender the file was rewritten; when the text is
            // unchanged, ReturnValue is left as it was.
            if (UpdateEndpointsFile())
                e.ReturnValue = new object();
        }

        private void CommandEventHandler_ResetProgramTable(string command, CommandEventArgs e)
        {
            ResetProgramTableContents();
        }

        private void ResetProgramTableContents()
        {
            // Only cell contents are cleared and the row count stays; UpdateProgramTable decides
            // the row count separately before calling this.
            foreach (CMXRC2VarsT.CmxrT.ProgramListT.IEntryT programEntry in Params.Cmxr.ProgramList)
            {

                programEntry.ProjectName.Value = string.Empty;
                programEntry.ProgramName.Value = string.Empty;
            }
        }

        private void CommandEventHandler_ResetReferenceSystemsTable(string command, CommandEventArgs e)
        {
            ResetReferenceSystemsTableContents();
        }

        private void ResetReferenceSystemsTableContents()
        {
            // reset FTL system selection
            CMXRC2VarsT.CmxrT.FtlSystemsT.IReferenceSystemsT references=
                        Params.Cmxr.FtlSystems.ReferenceSystems;
                        
            foreach (CMXRC2VarsT.ITypeFtlSystemT reference in references)
            {
                // Entries stay in the table, and each one gets FtlSystemNothing and an empty
                // comment.
                reference.SystemId.Value = CMXRC2VarsT.FtlSystemIdEnum.FtlSystemNothing;
                reference.Comment.Value = string.Empty;
            }

            
        }

        private void CommandEventHandler_ResetToolTable(string command, CommandEventArgs e)
        {
            ResetToolTableContents();
        }

        private void ResetToolTableContents()
        {
            CMXRC2VarsT.CmxrT.FtlSystemsT.IToolsT tools =
                   Params.Cmxr.FtlSystems.Tools;

            foreach (CMXRC2VarsT.ITypeFtlSystemT tool in tools)
            {
                // This is the same reset as for reference systems, applied to the tool table.
                tool.SystemId.Value = CMXRC2VarsT.FtlSystemIdEnum.FtlSystemNothing;
                tool.Comment.Value = string.Empty;
            }
        }





        #endregion

        private void SetDynamicValuesUnits()
        {
            // Each dynamic values list must hold at least three entries. All three PTP entries use
            // percent, while the Cartesian and orientation entries 0, 1 and 2 carry velocity,
            // acceleration and jerk units.
            Params.Cmxr.DynamicValues.Ptp[0].Unit.Value = "%";
            Params.Cmxr.DynamicValues.Ptp[1].Unit.Value = "%";
            Params.Cmxr.DynamicValues.Ptp[2].Unit.Value = "%";
            Params.Cmxr.DynamicValues.Cartesian[0].Unit.Value = "mm/s";
            Params.Cmxr.DynamicValues.Cartesian[1].Unit.Value = "mm/s²";
            Params.Cmxr.DynamicValues.Cartesian[2].Unit.Value = "mm/s³";
            Params.Cmxr.DynamicValues.Orientation[0].Unit.Value = "°/s";
            Params.Cmxr.DynamicValues.Orientation[1].Unit.Value = "°/s²";
            Params.Cmxr.DynamicValues.Orientation[2].Unit.Value = "°/s³";
        }

        #region Transformation Management

        #region Validators
        /// <summary>
        /// The event that is called after HandlingType variable changed.
        /// </summary>
        /// <param name="sender">the variable that sent the event</param>
        /// <param name="e">arguments contained within the event.</param>
        private void HandlingType_ValueChanged(object sender, EventArgs e)
        {
            // Nothing changes unless the user asked for a reset, so a handling type loaded from a
            // file keeps its stored values.
            if (UserAsksForReset)
            {
                if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Interpolated)
                {
                    //Hack to prevent undo/redo sequence
                    Params.Cmxr.Handling.GetVar().SuspendValueChangedEvents();
                    // For Interpolated handling, wrist and auxiliary counts are set to 0 while
                    // Handling events are suspended, and ResumeValueChangedEvents(true) runs only
                    // after both writes.
                    Params.Cmxr.Handling.WristAxesCount.Value = 0;
                    Params.Cmxr.Handling.AuxiliaryAxesCount.Value = 0;
                    Params.Cmxr.Handling.GetVar().ResumeValueChangedEvents(true); 
                }
                // Order matters here. OnAxisConfigurationChanged resizes the axis and DH arrays
                // before the transformation defaults index into them; for example,
                // SetMainAxesDefaultTransformationParameters writes DH.MainAxes[0] and, for three
                // axes, entries 1 and 2.
                SetDefaultBaseCoordinates();
                OnAxisConfigurationChanged();
                SetMainAxesDefaultTransformationParameters();
                SetWristAxesDefaultTransformationParameters();
                if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Tripod)
                {
                    // Type-specific axis values come after the generic steps, so they overwrite
                    // the axis types set by OnAxisConfigurationChanged, for example the tripod
                    // wrist axis values.
                    SetTripodAxisConfiguration();
                }
                if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis 
                    || Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis)
                {
                    SetValuesHGantry();
                }
                if (Params.Cmxr.Handling.HandlingType.Value == CMXRC2VarsT.HandlingTypeEnum.Tgantry)
                {
                    SetValuesTGantry();
                }
            }
        }
        #endregion

        /// <summary>
        /// Add a new CardT instance with the desired type according to the
        /// controller interface to the collection of option cards.
        /// </summary>
        /// <param name="cardType">The type of the option card to add.</param>
        /// <returns>The position of the new instance as used in Params.Cmxr.Configuration.OptionCards</returns>
        internal int AddOptionCard(CMXRC2VarsT.OptionCardTypeEnum cardType)
        {
            CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCardConfigs =
                   Params.Cmxr.Configuration.OptionCards;
            // This BeginInit pairs with EndInit after the card has been added, and the card is
            // built outside the collection in between.
            optionCardConfigs.GetVar().BeginInit();

            // CreateMember makes a card that is not yet in OptionCards, so GenerateCardAddress and
            // CardNameExists below look only at cards already present.
            CMXRC2VarsT.ITypeCardT optionCardConfig =
                (CMXRC2VarsT.ITypeCardT)optionCardConfigs.GetVar().CreateMember();

            optionCardConfig.IsDefaultCard.Value = false;
            optionCardConfig.Type.Value = cardType;
            // Takes the lowest free address among cards of the same type: two D16E cards at 0 and
            // 2 give 1 for the next D16E.
            int address = GenerateCardAddress(cardType, optionCardConfigs);
            optionCardConfig.Address.Value = address;
            string name = string.Empty;
            switch (cardType)
            {
                case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                    name = Translations.ConfigurationOptionCardNameIOInputOutput.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                    name = Translations.ConfigurationOptionCardNameIOOutput.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    name = Translations.ConfigurationOptionCardNameIOInput.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                    name = Translations.ConfigurationOptionCardNameAnalogueCurrent.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                    name = Translations.ConfigurationOptionCardNameAnalogueVoltage.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                    name = Translations.ConfigurationOptionCardNameEncoder.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                    name = Translations.ConfigurationOptionCardNameIOPN.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.FPBSV0:
                    name = Translations.ConfigurationOptionCardNameProfibus.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                    name = Translations.ConfigurationOptionCardNameAnalogueVoltageFourInputs.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                    name = Translations.ConfigurationOptionCardNameAnalogueVoltageFourOutputs.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G1:
                    name = Translations.ConfigurationOptionCardNameEncoder2.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                    name = Translations.ConfigurationOptionCardNameTempP1.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                    name = Translations.ConfigurationOptionCardNameTempP2.TranslatedMsg;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.FPBV0:
                    name = Translations.ConfigurationOptionCardNameProfibusMaster.TranslatedMsg;
                    break;
                default:
                    // A card type without a name mapping throws ArgumentOutOfRangeException before
                    // the card is added to the collection.
                    throw new ArgumentOutOfRangeException("cardType");
            }
            // The base name joins the translated text and the address, so address 2 gives
            // "<text>_2". If that name exists, "_1", "_2" and so on are appended until one is
            // unused, as in "<text>_2_1". Channel names below use the base name without that extra
            // suffix.
            name = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", name, address);
            string uniqueName = name;
            int i = 1;
            while (CardNameExists(uniqueName, optionCardConfigs))
            {
                // append index
                uniqueName = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", name, i);

                ++i;
            }
            optionCardConfig.Name.Value = uniqueName;

            int digitalInputCount = 0;
            int digitalOutputCount = 0;
            int encoderCount = 0;
            int analogOutputs = 0;
            int analogInputs = 0;
            int analogCurrentInputs = 0;
            int analogCurrentOutputs = 0;
            int temperatureInputs = 0;
            int analogVoltageInputs = 0;
            // Types without a case here (FPBV0, C2G1) and FPBSV0 keep every count at zero, so
            // those cards get no channel entries.
            switch (cardType)
            {
                case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                    digitalInputCount = 8;
                    digitalOutputCount = 8;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                    digitalInputCount = 0;
                    digitalOutputCount = 14;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    digitalInputCount = 16;
                    digitalOutputCount = 0;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                    digitalInputCount = 6;
                    digitalOutputCount = 8;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                    analogCurrentInputs = 4;
                    analogCurrentOutputs = 4;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                    analogOutputs = 4;
                    analogInputs = 4;
                    break;
                // A4AV creates four voltage outputs, while A4EV creates four voltage inputs
                // through analogVoltageInputs, whose loop also sets mode PlusMinus10.
                case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                    analogInputs = 0;
                    analogOutputs = 4;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                    analogVoltageInputs = 4;
                    analogOutputs = 0;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                    encoderCount = 2;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.FPBSV0:
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                    temperatureInputs = 4;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                    temperatureInputs = 6;
                    break;
            }

            // create Digital names
            CMXRC2VarsT.TypeCardT.IoT.INameListT digitalNames = optionCardConfig.Io.NameList;
            // Outputs are added before inputs, so in a D8E8ANP2 card entries 0 to 7 are outputs
            // and 8 to 15 inputs. SetFixedIoCardDefaultNames relies on these positions.
            for (int j = 0; j < digitalOutputCount; j++)
            {
                CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT)digitalNames.GetVar().AddNew();

                entry.Type.Value = CMXRC2VarsT.NameListEntryTypeEnum.Output;
                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_Out_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
            }
            for (int j = 0; j < digitalInputCount; j++)
            {
                CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT)digitalNames.GetVar().AddNew();

                entry.Type.Value = CMXRC2VarsT.NameListEntryTypeEnum.Input;
                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_In_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
                // Only the input entries set RCVisible here, and UpdateEndpointsFile declares an
                // entry only when RCVisible is true.
                entry.RCVisible.Value = true;
            }

            // create Analog Voltage names
            CMXRC2VarsT.TypeCardT.AnalogVoltageT.IConfigListT configChannels = optionCardConfig.AnalogVoltage.ConfigList;
            // Analog voltage inputs from A4E4AV and from A4EV share one list and the same _In_
            // name pattern; for any single card type only one of the two loops runs.
            for (int j = 0; j < analogInputs; j++)
            {
                CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT)configChannels.GetVar().AddNew();
                
                entry.Type.Value = CMXRC2VarsT.AnalogEntryTypeEnum.Input;
                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_In_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
                entry.RCVisible.Value = true;
            }
            for (int j = 0; j < analogVoltageInputs; j++)
            {
                CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT)configChannels.GetVar().AddNew();

                entry.Type.Value = CMXRC2VarsT.AnalogEntryTypeEnum.Input;
                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_In_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
                entry.RCVisible.Value = true;
                entry.Mode.Value = CMXRC2VarsT.AnalogModeVoltageEnum.PlusMinus10;
            }
            for (int j = 0; j < analogOutputs; j++)
            {
                CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT)configChannels.GetVar().AddNew();

                entry.Type.Value = CMXRC2VarsT.AnalogEntryTypeEnum.Output;
                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_Out_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
                entry.Mode.Value = CMXRC2VarsT.AnalogModeVoltageEnum.PlusMinus10;
            }

            // create Analog Current names
            CMXRC2VarsT.TypeCardT.AnalogCurrentT.IConfigListT configCurrentChannels = optionCardConfig.AnalogCurrent.ConfigList;
            // Current entries follow the voltage pattern: inputs named "<base>_In_<j>" with
            // RCVisible set, outputs "<base>_Out_<j>" without a mode.
            for (int j = 0; j < analogCurrentInputs; j++)
            {
                CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT)configCurrentChannels.GetVar().AddNew();

                entry.Type.Value = CMXRC2VarsT.AnalogEntryTypeEnum.Input;
                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_In_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
                entry.RCVisible.Value = true;
            }
            for (int j = 0; j < analogCurrentOutputs; j++)
            {
                CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT)configCurrentChannels.GetVar().AddNew();

                entry.Type.Value = CMXRC2VarsT.AnalogEntryTypeEnum.Output;
                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_Out_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
            }

            // create Encoder names
            CMXRC2VarsT.TypeCardT.EncoderT.IEncoderListT encoderChannels = optionCardConfig.Encoder.EncoderList;
            // Encoder and temperature channels are named "<base>_<j>" without an In or Out part,
            // for example "<base>_0" and "<base>_1" for a C2G2 card.
            for (int j = 0; j < encoderCount; j++)
            {
                CMXRC2VarsT.TypeCardT.EncoderT.EncoderListT.IEntryT entry =
                    (CMXRC2VarsT.TypeCardT.EncoderT.EncoderListT.IEntryT)encoderChannels.GetVar().AddNew();

                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
            }

            // create temperature input names
            CMXRC2VarsT.TypeCardT.TemperatureT.IChannelListT temperatureChannels = optionCardConfig.Temperature.ChannelList;
            for (int j = 0; j < temperatureInputs; j++)
            {
                CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT entry =
                    (CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT)temperatureChannels.GetVar().AddNew();

                entry.Name.Value = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", name, j);
                entry.Name.AddValidator(new NameValidator(this));
            }

            // Card-level validators are attached just as AfterOpen does for loaded cards, before
            // the card joins the collection.
            optionCardConfig.Name.AddValidator(new NameValidator(this));
            optionCardConfig.Address.AddValidator(new OptionCardAddressValidator(this));

            // Add returns the new card's position in OptionCards, and EndInit then closes the
            // bracket opened at the start.
            int newIndex = optionCardConfigs.GetVar().Add(optionCardConfig.GetVar());
            optionCardConfigs.GetVar().EndInit();

            // Name-change hooks are attached to the element read back at that index, after the
            // card is part of the collection.
            RegisterVariableNameChanges(Params.Cmxr.Configuration.OptionCards[newIndex]);

            return newIndex;
        }

        private void RegisterVariableNameChanges(CMXRC2VarsT.ITypeCardT card)
        {
            // Hooks VariableNames_ValueChanged to name changes, and for analog cards also to
            // comment changes. Digital cards listen on the whole name list and analog cards on
            // each entry. C2G2 listens on encoder entries 0 and 1, so it needs at least two of
            // them. Other types get no hooks.
            switch (card.Type.Value)
            {
                case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                        // handle changes of variable names of I/O card (IO name list)
                        card.Io.NameList.GetVar().ValueChanged += VariableNames_ValueChanged;
                        break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                        // handle changes of variable names and comments of analog current card (current lists)
                        foreach (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT analogCurrent
                            in card.AnalogCurrent.ConfigList)
                        {
                            analogCurrent.Name.ValueChanged += VariableNames_ValueChanged;
                            analogCurrent.Comment.ValueChanged += VariableNames_ValueChanged;
                        }
                        break;

                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                        // handle changes of variable names and comment of analog voltage card (voltage lists)
                        foreach (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT analogVoltage
                            in card.AnalogVoltage.ConfigList)
                        {
                            analogVoltage.Name.ValueChanged += VariableNames_ValueChanged;
                            analogVoltage.Comment.ValueChanged += VariableNames_ValueChanged;
                        }
                        break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                        // handle changes of variable names of encoder card (encoder list)
                        card.Encoder.EncoderList[0].Name.ValueChanged += VariableNames_ValueChanged;
                        card.Encoder.EncoderList[1].Name.ValueChanged += VariableNames_ValueChanged;
                        break;
            }
        }

        private void SetFixedIoCardDefaultNames(CMXRC2VarsT.TypeCardT.IoT.INameListT nameList)
        {
            // Writes indexes 0 to 3 and 8 to 11, so nameList needs at least twelve entries. In
            // AddOptionCard's D8E8ANP2 layout, 0 to 3 are outputs and 8 to 11 the first four
            // inputs.
            CMXRC2VarsT.ControllerInterfaceEnum controllerInterface =
                    Params.Cmxr.Configuration.ControllerInterface.Value;          

            CMXRC2VarsT.OperatingModeEnum operatingMode =
                    Params.Cmxr.Configuration.OperatingMode.Value;

            // With IOProfibus interface and Profibus operating mode, only entries 0, 8 and 9 are
            // named, and 1 to 3, 10 and 11 are emptied. Otherwise all eight get names except entry
            // 1, which is emptied unless the interface is Codesys, in which case it is left
            // unchanged.
            if (controllerInterface
                    == CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus
                && operatingMode
                    == CMXRC2VarsT.OperatingModeEnum.Profibus)
            {
                nameList[0].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesFaultFeedback.ID);
                nameList[1].Name.Value = string.Empty;
                nameList[2].Name.Value = string.Empty;
                nameList[3].Name.Value = string.Empty;
                nameList[8].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesEmergencyStop.ID);
                nameList[9].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesDeadMan.ID);
                nameList[10].Name.Value = string.Empty;
                nameList[11].Name.Value = string.Empty;
            }
            else
            {
                nameList[0].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesFaultFeedback.ID);
                if (controllerInterface
                     != CMXRC2VarsT.ControllerInterfaceEnum.Codesys)
                {
                    nameList[1].Name.Value = string.Empty;
                }
                nameList[2].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesAutomaticModeFeedback.ID);
                nameList[3].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesManualModeFeedback.ID);
                nameList[8].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesEmergencyStop.ID);
                nameList[9].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesDeadMan.ID);
                nameList[10].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesAutomaticMode.ID);
                nameList[11].Name.Value = TransTable.Translate(
                    Translations.OptionsCardDefaultNamesManualMode.ID);
            }
        }

        private static bool CardNameExists(string name,
            CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCards)
        {
            // Compares the name as an exact, case-sensitive string with every card name; the card
            // being built is not yet in the collection, so it is never matched.
            foreach (CMXRC2VarsT.ITypeCardT optionCard in optionCards)
            {
                if (optionCard.Name.Value == name)
                {
                    return true;
                }
            }
            return false;
        }

        private static int GenerateCardAddress(
            CMXRC2VarsT.OptionCardTypeEnum cardType,
            CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCards)
        {
            // Only addresses of cards with the same type are collected, so cards of different
            // types may share an address. The loop then returns the smallest non-negative free
            // address: {0, 1, 3} gives 2, and an empty list gives 0.
            List<int> usedAddresses = new List<int>(12);

            foreach (CMXRC2VarsT.ITypeCardT optionCard in optionCards)
            {
                if (optionCard.Type.Value == cardType)
                {
                    usedAddresses.Add(optionCard.Address.Value);
                }
            }

            int address = 0;
            while (usedAddresses.Contains(address))
            {
                ++address;
            }

            return address;
        }

        private void SetDefaultOptionCards()
        {
            CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCardConfigs =
               Params.Cmxr.Configuration.OptionCards;

            // BeginInit and SuspendValueChangedEvents are undone in reverse order at the end, with
            // ResumeValueChangedEvents before EndInit.
            optionCardConfigs.GetVar().BeginInit();

            // Prevent endless recursion that can happen when OptionCards.Clear() changes ModeOfOperation                        
            optionCardConfigs.GetVar().SuspendValueChangedEvents();

            // Clear old stuff as we want to validate with the recommended default config
            optionCardConfigs.GetVar().Clear();

            CMXRC2VarsT.ControllerInterfaceEnum controllerInterface =
            Params.Cmxr.Configuration.ControllerInterface.Value;

            // Only the Codesys interface gets a default card; for every other interface
            // OptionCards is left empty after the clear.
            switch (controllerInterface)
            {
                case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
                    {
                        // Enter some defaults believing in today's controller interface
                        AddOptionCard(CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2);
                        // set appropiate default names for I/Os
                        Params.Cmxr.Configuration.OptionCards[0].Name.Value =
                            TransTable.Translate(Translations.ConfigurationOptionCardNameIOInputOutput.ID) + "_0";
                        // The card just added is at index 0 because the list was cleared first. It
                        // has been renamed to the translated IO text plus "_0", and now its fixed
                        // IO names are applied.
                        SetFixedIoCardDefaultNames(Params.Cmxr.Configuration.OptionCards[0].Io.NameList);
                    }
                    break;
            }

            optionCardConfigs.GetVar().ResumeValueChangedEvents();

            optionCardConfigs.GetVar().EndInit();
        }
        #endregion

        protected override void OnOnlineChanged()
        {
            // After the base handling, a change to offline clears serial number, firmware version
            // and hardware version; going online leaves them as they are.
            base.OnOnlineChanged();

            if (!Online)
            {
                Params.Runtime.DeviceData.SerialNumber.Value = string.Empty;
                Params.Runtime.DeviceData.FirmwareVersion.Raw.Value = string.Empty;
                Params.Runtime.DeviceData.HardwareVersion.Value = string.Empty;
            }
        }

        #region AxesConfiguration

        void AxesCount_ValueChanged(object sender, EventArgs e)
        {
            // A TotalAxesCount change resizes the arrays first and then resets the wrist DH
            // defaults for the new size.
            OnAxisConfigurationChanged();
            SetWristAxesDefaultTransformationParameters();
        }

        void OnAxisConfigurationChanged()
        {
            int kinematicAxesCount = (int)Params.Cmxr.Handling.KinematicAxesCount.Value;
            int wristAxesCount = (int)Params.Cmxr.Handling.WristAxesCount.Value;
            int auxAxesCount = (int)Params.Cmxr.Handling.AuxiliaryAxesCount.Value;
            Zallevia.EditorSDK.Data.ArrayVar mainAxisArray = Params.Cmxr.AxisLink.MainAxes.GetVar();
            Zallevia.EditorSDK.Data.ArrayVar wristAxisArray = Params.Cmxr.AxisLink.WristAxes.GetVar();
            Zallevia.EditorSDK.Data.ArrayVar auxAxisArray = Params.Cmxr.AxisLink.AuxiliaryAxes.GetVar();

            // Passing kinematicAxesCount as offset numbers wrist axes after the main axes.
            // Auxiliary axes start from offset 0 with their own identifier text, and the DH arrays
            // are resized to the same counts without names or validators.
            AdjustAxisCount(mainAxisArray, kinematicAxesCount, 0);
            AdjustAxisCount(wristAxisArray, wristAxesCount, kinematicAxesCount);
            AdjustAxisCount(auxAxisArray, auxAxesCount, 0, false, true);

            mainAxisArray = Params.Cmxr.Transformations.DH.MainAxes.GetVar();
            wristAxisArray = Params.Cmxr.Transformations.DH.WristAxes.GetVar();
            AdjustAxisCount(mainAxisArray, kinematicAxesCount, 0, true);
            AdjustAxisCount(wristAxisArray, wristAxesCount, kinematicAxesCount, true);

            if (Params.Cmxr.Handling.HandlingType.Value != CMXRC2VarsT.HandlingTypeEnum.Interpolated)
                //If interpolated handling type is configured, the axis types are not changed because they are not used anyway.
            {
                SetAxisLinkTypes();
            }
           
            // CAN IDs are reassigned for all axes after every resize, so they stay one contiguous
            // sequence across main, wrist and auxiliary axes.
            SetDriveBusCanIds();
        }

       
        private void SetTripodAxisConfiguration()
        {
            // Each tripod size maps to a maximum position for SetMainAxisTripodValues; a size
            // without a case falls back to the expt45 value.
            switch (Params.Cmxr.Handling.TripodSize.Value)
            {
                case CMXRC2VarsT.TripodSizeEnum.expt45:
                    SetMainAxisTripodValues(353);
                    break;
                case CMXRC2VarsT.TripodSizeEnum.expt70:
                    SetMainAxisTripodValues(463);
                    break;
                case CMXRC2VarsT.TripodSizeEnum.expt95:
                    SetMainAxisTripodValues(603);
                    break;
                case CMXRC2VarsT.TripodSizeEnum.expt120:
                    SetMainAxisTripodValues(723);
                    break;
                default:
                    SetMainAxisTripodValues(353);
                    break;
            }
            SetTripodWristAxesStandardValues();
        }
        private void SetValuesHGantry()
        {
            // Size and orientation together select one of four H-gantry default sets; a size
            // without a case uses the exch40 horizontal set whatever the orientation.
            switch (Params.Cmxr.Handling.KinematicSizeExch.Value)
            {
                case CMXRC2VarsT.KinematicSizeExchEnum.exch40:
                    if (Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value)
                    {
                        SetDefaultDynamicValuesExch40Horizontal();
                    }
                    else
                    {
                        SetDefaultDynamicValuesExch40Vertical();
                    }
                    break;
                case CMXRC2VarsT.KinematicSizeExchEnum.exch60:
                    if (Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value)
                    {
                        SetDefaultDynamicValuesExch60Horizontal();
                    }
                    else
                    {
                        SetDefaultDynamicValuesExch60Vertical();
                    }
                    break;
                default:
                    SetDefaultDynamicValuesExch40Horizontal();
                    break;
            }
        }

        private void SetValuesTGantry()
        {
            // A size without a case falls back to the exct15 set.
            switch (Params.Cmxr.Handling.KinematicSizeExct.Value)
            {
                case CMXRC2VarsT.KinematicSizeExctEnum.exct15:
                    SetDefaultDynamicValuesExct15();
                    break;
                case CMXRC2VarsT.KinematicSizeExctEnum.exct30:
                    SetDefaultDynamicValuesExct30();
                    break;
                case CMXRC2VarsT.KinematicSizeExctEnum.exct100:
                    SetDefaultDynamicValuesExct100();
                    break;
                default:
                    SetDefaultDynamicValuesExct15();
                    break;
            }
        }



        private void SetMainAxisTripodValues(int maxPosition)
        {
            // Makes every main axis a linear, non-simulated PAS axis from -1 to maxPosition, with
            // fixed dynamic limits and a 1:1 gear ratio; only the maximum position depends on the
            // tripod size.
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.AxisType.Value = CMXRC2VarsT.AxisTypeEnum.LIN;
                axisConfig.Simulated.Value = false;
                axisConfig.ControllerType.Value = CMXRC2VarsT.ControllerTypeEnum.PAS;
                axisConfig.PositionMinimum.Value = -1;
                axisConfig.PositionMaximum.Value = maxPosition;
                axisConfig.VelocityMaximum.Value = 5000;
                axisConfig.AccelerationMaximum.Value = 80000;
                axisConfig.JerkMaximum.Value = 5000000;
                axisConfig.FeedFactor.Value = 90.0;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }

        /// <summary>
        /// The H-gantry and T-gantry default sets change only dynamic limits, feed factor, gear
        /// ratio and reduced velocity of every main axis; axis type and position limits stay as
        /// they are.
        /// </summary>
        private void SetDefaultDynamicValuesExch40Horizontal()
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.VelocityMaximum.Value = 5000;
                axisConfig.AccelerationMaximum.Value = 50000;
                axisConfig.JerkMaximum.Value = 800000;
                axisConfig.FeedFactor.Value = 87;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }

        private void SetDefaultDynamicValuesExch60Horizontal()
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.VelocityMaximum.Value = 5000;
                axisConfig.AccelerationMaximum.Value = 50000;
                axisConfig.JerkMaximum.Value = 800000;
                axisConfig.FeedFactor.Value = 125.0;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }



        /// <summary>
        /// The vertical variants use lower velocity and acceleration than the horizontal set of the
        /// same size. The feed factor depends only on the size: 87 for exch40 and 125 for exch60.
        /// </summary>
        private void SetDefaultDynamicValuesExch40Vertical()
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.VelocityMaximum.Value = 4000;
                axisConfig.AccelerationMaximum.Value = 30000;
                axisConfig.JerkMaximum.Value = 800000;
                axisConfig.FeedFactor.Value = 87.0;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }

        private void SetDefaultDynamicValuesExch60Vertical()
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.VelocityMaximum.Value = 3000;
                axisConfig.AccelerationMaximum.Value = 30000;
                axisConfig.JerkMaximum.Value = 800000;
                axisConfig.FeedFactor.Value = 125.0;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }


        /// <summary>
        /// exct15 and exct30 share velocity and acceleration but differ in jerk and feed factor;
        /// exct100 uses lower acceleration and jerk and feed factor 125.
        /// </summary>
        private void SetDefaultDynamicValuesExct15()
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.VelocityMaximum.Value = 4000;
                axisConfig.AccelerationMaximum.Value = 40000;
                axisConfig.JerkMaximum.Value = 2500000;
                axisConfig.FeedFactor.Value = 90.0;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }

        private void SetDefaultDynamicValuesExct30()
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.VelocityMaximum.Value = 4000;
                axisConfig.AccelerationMaximum.Value = 40000;
                axisConfig.JerkMaximum.Value = 2000000;
                axisConfig.FeedFactor.Value = 100.0;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }

        private void SetDefaultDynamicValuesExct100()
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.VelocityMaximum.Value = 4000;
                axisConfig.AccelerationMaximum.Value = 30000;
                axisConfig.JerkMaximum.Value = 800000;
                axisConfig.FeedFactor.Value = 125.0;
                axisConfig.GearRatio.Denominator.Value = 1;
                axisConfig.GearRatio.Numerator.Value = 1;
                axisConfig.ReducedVelocity.Value = 50.0;
            }
        }

  
        private void SetDriveBusCanIds()
        {
            // IDs come from one running counter starting at CAN_ID_OFFSET. With three main, one
            // wrist and two auxiliary axes, the main axes get 2, 3 and 4, the wrist axis 5, and
            // the auxiliary axes 6 and 7.
            int canId = CAN_ID_OFFSET;

            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.CanID.Value = canId++;
            }
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.WristAxes)
            {
                axisConfig.CanID.Value = canId++;
            }
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.AuxiliaryAxes)
            {
                axisConfig.CanID.Value = canId++;
            }           
        }

        private void SetAxisLinkTypes()
        {
            // Main axes become linear and wrist axes rotary, while auxiliary axes keep their type;
            // OnAxisConfigurationChanged skips this call for Interpolated handling.
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.MainAxes)
            {
                axisConfig.AxisType.Value = CMXRC2VarsT.AxisTypeEnum.LIN;
            }
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisConfig in Params.Cmxr.AxisLink.WristAxes)
            {
                axisConfig.AxisType.Value = CMXRC2VarsT.AxisTypeEnum.ROT;
            }
        }

        private void AdjustAxisCount(Zallevia.EditorSDK.Data.ArrayVar arrayVariable, int newCount, int offset)
        {
            // Both flags default to false, which means an axis link array whose new entries get
            // names and validators.
            AdjustAxisCount(arrayVariable, newCount, offset, false, false);
        }

        private void AdjustAxisCount(Zallevia.EditorSDK.Data.ArrayVar arrayVariable, int newCount, int offset, bool isTransformationArray)
        {
            AdjustAxisCount(arrayVariable, newCount, offset, isTransformationArray, false);
        }

        private void AdjustAxisCount(Zallevia.EditorSDK.Data.ArrayVar arrayVariable, int newCount, int offset, bool isTransformationArray, bool isAuxiliaryAxesArray)
        {
            // Adds or removes one entry at a time at the end until Count equals newCount, all
            // inside one BeginInit/EndInit bracket; an equal count leaves the entries untouched.
            arrayVariable.BeginInit();
            while (arrayVariable.Count != newCount)
            {
                if (arrayVariable.Count < newCount)
                {
                    Variable newVar = arrayVariable.AddNew();
                    if (!isTransformationArray)
                    {
                         // Names use the translated axis text numbered by offset plus a count that
                         // already includes the new entry, so the first wrist axis added after
                         // three main axes is numbered 4. Spaces become underscores.
                         newVar["Name"].Value = TransTable.Translate(
                            (isAuxiliaryAxesArray) 
                                ? Translations.AxisLinkTableAuxiliaryAxisIdentifier.ID
                                : Translations.AxisLinkTableAxisConfigName.ID,
                            offset + arrayVariable.Count).Replace(" ", "_");
                        ((SimpleVar)newVar["Name"]).AddValidator(new NameValidator(this));
                    }
                }
                else
                {
                    //Remove last variable from array. If the last variable had a 
                    // duplicates validator, the partners have to recalc their
                    // validation state.

                    DuplicatesValidator dupValidator = null;
                    if (!isTransformationArray)
                    {
                        // The duplicates validator of the last name is fetched before RemoveAt,
                        // and Recalc runs on it after removal, so the remaining partner names
                        // re-evaluate.
                        Variable lastVariable = arrayVariable[arrayVariable.Count - 1];
                        SimpleVar lastVariableName = (SimpleVar)lastVariable["Name"];

                        if (lastVariableName.Validators != null)
                        dupValidator = GetDuplicatesValidator(lastVariableName);
                    }

                    arrayVariable.RemoveAt(arrayVariable.Count - 1);

                    if (dupValidator != null)
                        dupValidator.Recalc();
                }
            }
            arrayVariable.EndInit();
        }

        private static DuplicatesValidator GetDuplicatesValidator(SimpleVar variable)
        {
            // Returns the first DuplicatesValidator among the validators, or null if there is
            // none; the caller checks Validators for null before calling.
            foreach (ValidatorBase validator in variable.Validators)
            {
                DuplicatesValidator dvalidator = validator as DuplicatesValidator;

                if (dvalidator != null)
                    return dvalidator;
            }

            return null;
        }
        #endregion

        #region Program utilities

        /// <summary>
        /// Allocate new empty rows for the TORNETOR user program table.
        /// </summary>
        private void InitProgramList()
        {
            CMXRC2VarsT.ControllerInterfaceEnum controllerInterface =
                Params.Cmxr.Configuration.ControllerInterface.Value;
            CMXRC2VarsT.CmxrT.IProgramListT programTable = Params.Cmxr.ProgramList;
            int rows;

            // Profibus, IOProfibus and Codesys get 255 empty rows, every other interface 15;
            // unlike UpdateProgramTable, StandAlone also gets 15 here. Rows are appended to
            // whatever the table already holds.
            switch (controllerInterface)
            {
                case CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Profibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
                    rows = 255;
                    break;
                default:
                    rows = 15;
                    break;
            }

            for (int i = 0; i < rows; i++)
            {
                CMXRC2VarsT.CmxrT.ProgramListT.IEntryT programEntry =
                    (CMXRC2VarsT.CmxrT.ProgramListT.IEntryT)programTable.GetVar().AddNew();
                programEntry.ProjectName.Value = string.Empty;
                programEntry.ProgramName.Value = string.Empty;
            }
        }

        /// <summary>
        /// Check and adjust rows of program table (dictionary on remote fieldbus) according
        /// the controller interface. It might be possible that the user changes the hardware
        /// configuration from Profibus to IO interface and back to Profibus. Applications
        /// (main programs) are always inserted in the TORNETOR user program table at the lower
        /// rows. In case of changing the controller interface, do conserve them without
        /// data loss (at least outside the visible range) we manipulate the number of rows.
        /// </summary>
        private void UpdateProgramTable()
        {
            CMXRC2VarsT.ControllerInterfaceEnum controllerInterface =
                Params.Cmxr.Configuration.ControllerInterface.Value;
            CMXRC2VarsT.CmxrT.IProgramListT programTable = Params.Cmxr.ProgramList;

            int rows;
            // Target rows per interface: 255 for Profibus, IOProfibus and Codesys, 15 for IO, and
            // 0 for StandAlone and any other value.
            switch (controllerInterface)
            {
                case CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Profibus:
                case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
                    rows = 255;
                    break;
                case CMXRC2VarsT.ControllerInterfaceEnum.IO:
                    rows = 15;
                    break;
                case CMXRC2VarsT.ControllerInterfaceEnum.StandAlone:
                default:
                    rows = 0;
                    break;
            }

            // first delete unwanted remote dictionary rows
            while (programTable.GetCount() > rows)
            {
                // Rows are trimmed from the end and then appended, so going from 255 to 15 keeps
                // rows 0 to 14, and going back appends new empty rows.
                programTable.GetVar().RemoveAt(programTable.GetCount() - 1);
            }

            // add missing remote dictionary rows
            while (programTable.GetCount() < rows)
            {
                programTable.GetVar().AddNew();
            }

            // reset contents of all cells to default
            ResetProgramTableContents();
            
            // ProgramTableChanged is set after the cells are reset; the UpdateProgramTable command
            // goes out only when ProgramTableSelected is true.
            Params.Runtime.ProgramTableChanged.Value = true;

            // If one page is open which holds the program table, we update immediatelly.
            // Otherwise the update is called when page is selected (Upvalue).
            bool isVisible = Params.Runtime.ProgramTableSelected.Value;
            if (isVisible)
            {
                SendCommand("UpdateProgramTable", null);
            }
        }
        #endregion

        #region Transformations
        /// <summary>
        /// Calls on ConfigurationChanged event and sets the default transformation parameters
        /// of the main axes for the currently selected handling type.
        /// </summary>
        private void SetMainAxesDefaultTransformationParameters()
        {
            // For a tripod of size expt45, the defaults load by sending the reset command. For any
            // other size, the size is switched to expt45 while AvoidTripodTransformationWarning is
            // true, which runs TripodSize_ValueChanged instead of sending the command.
            switch (Params.Cmxr.Handling.HandlingType.Value)
            {
                case CMXRC2VarsT.HandlingTypeEnum.Tripod:
                    if (Params.Cmxr.Handling.TripodSize.Value == CMXRC2VarsT.TripodSizeEnum.expt45)
                    {
                        SendCommand("SetTripodTransformationParametersToDefault", null);
                    }
                    else
                    {
                        //prevents duplicate calculation of setting Tripodsize
                        Params.Runtime.AvoidTripodTransformationWarning.Value = true;
                        Params.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.expt45;
                        Params.Runtime.AvoidTripodTransformationWarning.Value = false;
                    }
                    break;
                
                case CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesXZ:                
                case CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesYZ:
                case CMXRC2VarsT.HandlingTypeEnum.TwoAxesPlaneXY:
                case CMXRC2VarsT.HandlingTypeEnum.ThreeAxesCube:
                    // These handling types need at least one DH main axis entry. Entry 0 always
                    // gets XAngle -90 and ZAngle 90, and entries 1 and 2 are set only when there
                    // are exactly two or three entries.
                    Params.Cmxr.Transformations.DH.MainAxes[0].XOffset.Value = 0;
                    Params.Cmxr.Transformations.DH.MainAxes[0].XAngle.Value = -90;
                    Params.Cmxr.Transformations.DH.MainAxes[0].ZOffset.Value = 0;
                    Params.Cmxr.Transformations.DH.MainAxes[0].ZAngle.Value = 90;

                    if (Params.Cmxr.Transformations.DH.MainAxes.GetCount() == 2)
                    {
                        // second axis in xy or xz plane
                        Params.Cmxr.Transformations.DH.MainAxes[1].XOffset.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[1].XAngle.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[1].ZOffset.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[1].ZAngle.Value = 0;
                    }
                    else if (Params.Cmxr.Transformations.DH.MainAxes.GetCount() == 3)
                    {
                        Params.Cmxr.Transformations.DH.MainAxes[1].XOffset.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[1].XAngle.Value = 90;
                        Params.Cmxr.Transformations.DH.MainAxes[1].ZOffset.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[1].ZAngle.Value = -90;
                        Params.Cmxr.Transformations.DH.MainAxes[2].XOffset.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[2].XAngle.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[2].ZOffset.Value = 0;
                        Params.Cmxr.Transformations.DH.MainAxes[2].ZAngle.Value = 0;
                    }

                    break;
                case CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis:                
                case CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis:
                    // Both H-gantry types and Interpolated zero all four DH values of every main
                    // axis; handling types without a case, such as Tgantry, are left unchanged.
                    foreach (CMXRC2VarsT.ITypeDHParametersT dhEntry in Params.Cmxr.Transformations.DH.MainAxes)
                    {
                        dhEntry.XOffset.Value = 0;
                        dhEntry.XAngle.Value = 0;
                        dhEntry.ZOffset.Value = 0;
                        dhEntry.ZAngle.Value = 0;
                    }
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.Interpolated:
                    foreach (CMXRC2VarsT.ITypeDHParametersT dhEntry in Params.Cmxr.Transformations.DH.MainAxes)
                    {
                        dhEntry.XOffset.Value = 0;
                        dhEntry.XAngle.Value = 0;
                        dhEntry.ZOffset.Value = 0;
                        dhEntry.ZAngle.Value = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Calls on ConfigurationChanged event and sets the default transformation parameters
        /// of the wrist axes for the currently selected handling type.
        /// </summary>
        private void SetWristAxesDefaultTransformationParameters()
        {

            CMXRC2VarsT.HandlingTypeEnum handlingType = Params.Cmxr.Handling.HandlingType.Value;
            // Only the first wrist DH entry is set, with XAngle 0 for Interpolated and -90 for
            // every other handling type; with no wrist entries nothing changes.
            if (Params.Cmxr.Transformations.DH.WristAxes.GetCount() > 0)
            {
                Params.Cmxr.Transformations.DH.WristAxes[0].XOffset.Value = 0;
                Params.Cmxr.Transformations.DH.WristAxes[0].XAngle.Value = (handlingType == CMXRC2VarsT.HandlingTypeEnum.Interpolated ? 0 : -90);
                Params.Cmxr.Transformations.DH.WristAxes[0].ZOffset.Value = 0;
                Params.Cmxr.Transformations.DH.WristAxes[0].ZAngle.Value = 0;
            }
        }
        #endregion

        #region Endpoints File
        private string TornetorDataDirectory
        {
            get
            {
                // Both path properties read ComponentDataDirectory on each access, so a changed
                // directory applies to the next write.
                return Params.Runtime.ComponentDataDirectory.Value;
            }
        }

        private string RootDirectory
        {
            get 
            {
               return Path.Combine(TornetorDataDirectory, "controller_data"); 
            }
        }

        /// <summary>
        /// Store changes to the variable declarations to the endpoints file within the compile environment.
        /// </summary>
        /// <returns>true on success.</returns>
        /// <remarks>The actions performed do not require online or offline state.</remarks>
        private bool UpdateEndpointsFile()
        {
            // This path is relative to RootDirectory, so the file ends up at
            // <ComponentDataDirectory>\controller_data\system\teachcontrol\_system.tt\endpoints.ttp.
            string requiredEndpoints = "system\\teachcontrol\\_system.tt\\endpoints.ttp";
            StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture);

            // The text is one VAR GLOBAL USER ... END_VAR block with one declaration per line.
            // Doubled braces in the format strings produce single braces, so a valid input X with
            // comment c becomes X : DINPORT {varcomment="c"};.
            stringWriter.WriteLine("VAR GLOBAL USER");

            // Build string containing all variables declaration for pendant valuation of options cards           
            foreach (CMXRC2VarsT.ITypeCardT optionCard in Params.Cmxr.Configuration.OptionCards)
            {
                switch (optionCard.Type.Value)
                {
                    case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                    case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                        foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in optionCard.Io.NameList)
                        {
                            // Digital and analog entries are declared only when the name is
                            // non-empty, the entry is valid and RCVisible is true.
                            if (entry.Name.Value.Length == 0 || !entry.GetVar().Valid || !entry.RCVisible.Value )
                                continue;

                            switch (entry.Type.Value)
                            {
                                case CMXRC2VarsT.NameListEntryTypeEnum.Input:
                                {
                                    stringWriter.WriteLine("{0} : DINPORT {{varcomment=\"{1}\"}};", entry.Name.Value, entry.Comment.Value);
                                    break;
                                }
                                case CMXRC2VarsT.NameListEntryTypeEnum.Output:
                                {
                                    stringWriter.WriteLine("{0} : DOUTPORT {{varcomment=\"{1}\"}};", entry.Name.Value, entry.Comment.Value);
                                    break;
                                }
                            }
                        }
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                    case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                    case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                        foreach (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry in optionCard.AnalogVoltage.ConfigList)
                        {
                            if (entry.Name.Value.Length == 0 || !entry.GetVar().Valid || !entry.RCVisible.Value )
                                continue;

                            switch (entry.Type.Value)
                            {
                                case CMXRC2VarsT.AnalogEntryTypeEnum.Input:
                                {
                                    stringWriter.WriteLine("{0} : AINPORT {{varcomment=\"{1}\"}};", 
                                        entry.Name.Value, entry.Comment.Value);
                                    break;
                                }
                                case CMXRC2VarsT.AnalogEntryTypeEnum.Output:
                                {
                                    stringWriter.WriteLine("{0} : AOUTPORT {{varcomment=\"{1}\"}};",
                                        entry.Name.Value, entry.Comment.Value);
                                    break;
                                }
                            }
                        }
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                        foreach (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT entry in optionCard.AnalogCurrent.ConfigList)
                        {
                            if (entry.Name.Value.Length == 0 || !entry.GetVar().Valid || !entry.RCVisible.Value )
                                continue;

                            switch (entry.Type.Value)
                            {
                                case CMXRC2VarsT.AnalogEntryTypeEnum.Input:
                                {
                                    stringWriter.WriteLine("{0} : AINPORT {{varcomment=\"{1}\"}};",
                                        entry.Name.Value, entry.Comment.Value); 
                                    break;
                                }
                                case CMXRC2VarsT.AnalogEntryTypeEnum.Output:
                                {
                                    stringWriter.WriteLine("{0} : AOUTPORT {{varcomment=\"{1}\"}};",
                                        entry.Name.Value, entry.Comment.Value);
                                    break;
                                }
                            }
                        }
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                        foreach (CMXRC2VarsT.TypeCardT.EncoderT.EncoderListT.IEntryT entry in optionCard.Encoder.EncoderList)
                        {
                            // Encoders only need a valid entry, and they are declared as ENCPORT
                            // without a comment.
                            if (!entry.GetVar().Valid)
                                continue;
                             stringWriter.WriteLine("{0} : ENCPORT;", entry.Name.Value);
                         }
                        break;
                }
            }

            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                // A peripheral device contributes declarations only when both DisplayEnable and
                // Activated are true.
                if (entry.DisplayEnable.Value && entry.Activated.Value)
                {
                    //cyclicIO
                    if (entry.Type.Value == CMXRC2VarsT.PeripheralDeviceTypeEnum.CyclicIO)
                    {
                        // logicalIOCount is the number of outputs, taken from the Q part of the IO
                        // count value: Entry16I32Q gives 32. Rows at positions below it are
                        // declared as outputs and the rest as inputs.
                        int logicalIOCount = 0;
                        //Nbr. of outputs
                        switch (entry.CyclicIOs.IOCount.Value)
                        {
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I0Q:
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I0Q: 
                                logicalIOCount = 0;
                                break;
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry0I16Q:
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I16Q: 
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I16Q:
                                logicalIOCount = 16 ;
                                break;
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry0I32Q: 
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I32Q: 
                            case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I32Q:
                                logicalIOCount = 32 ;
                                break;                           
                        }
                    
                        // counter advances for every row, including skipped empty or invalid ones,
                        // so only a row's position decides whether it is an output or an input.
                        int counter = 0;
                        foreach (CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT element in entry.CyclicIOs.IO)
                        {
                            //Ticket-Id:122019 - don't export empty variables
                            var ioName = element.Name.Value;
                            if (ioName.Length > 0 && element.Name.Valid)
                            {
                                // The first entries of the list are the outputs, the rest are inputs.
                                bool isOutput = counter < logicalIOCount;
                                //ticket-Id:12472 - we need output and comments exported to fcp
                                var comment = element.Comment.Value;
                                if (isOutput)
                                {
                                    stringWriter.WriteLine(
                                    "{0} : DOUTPORT {{varcomment=\"{1}\"}};",
                                    ioName, comment);
                                }
                                else
                                {
                                    stringWriter.WriteLine(
                                    "{0} : DINPORT {{varcomment=\"{1}\"}};",
                                    ioName, comment);
                                }
                            }
                            counter++;
                        }
                    }
                    // COPD name (deice)
                    if (entry.DeviceName.Valid)
                    {
                        // Declares the device itself as "<DeviceName>_copd" of type COPDEVICE with
                        // its comment, whenever the name is valid.
                        string copDname = entry.DeviceName.Value; 
                        string comment = entry.Comment.Value;
                        stringWriter.WriteLine("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", copDname, comment);
                    }
                }
            }

            // Every axis with a valid name is declared the same way with an empty comment, as in
            // Axis_1_copd : COPDEVICE {varcomment=""};.
            foreach (CMXRC2VarsT.ITypeAxisParametersT entry in Params.Cmxr.AxisLink.MainAxes)
            {
                if (entry.Name.Valid)
                {
                    stringWriter.WriteLine("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", entry.Name.Value, String.Empty);
                }
            }

            foreach (CMXRC2VarsT.ITypeAxisParametersT entry in Params.Cmxr.AxisLink.WristAxes)
            {
                if (entry.Name.Valid)
                {
                    stringWriter.WriteLine("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", entry.Name.Value, String.Empty);
                }
            }

            foreach (CMXRC2VarsT.ITypeAxisParametersT entry in Params.Cmxr.AxisLink.AuxiliaryAxes)
            {
                if (entry.Name.Valid)
                {
                    stringWriter.WriteLine("{0}_copd : COPDEVICE {{varcomment=\"{1}\"}};", entry.Name.Value, String.Empty);
                }
            }

            stringWriter.WriteLine("END_VAR");
            stringWriter.Close();

            // The file is written only when the text differs from endpointsString, and the cache
            // is updated only after the write. If opening the file throws, the cache keeps its old
            // value and the next call tries again.
            string tempEndpointsString =  stringWriter.ToString();
            if (tempEndpointsString != endpointsString)
            {
                string endpointsFileName = Path.Combine(RootDirectory,
                    requiredEndpoints);
                // Overwrites the whole file (append false) using Encoding.Default.
                using (StreamWriter endpointsWriter
                    = new StreamWriter(endpointsFileName, false, System.Text.Encoding.Default))
                {
                    endpointsWriter.Write(tempEndpointsString);
                    endpointsWriter.Close();
                }
                endpointsString = tempEndpointsString;
                return true;
            }
            return false;
        }
        #endregion

        private void SetDefaultBaseCoordinates()
        {
            double a = 0.0;
            double b = 0.0;
            double c = 0.0;

            // Picks the A, B and C orientation angles per handling type: TwoAxesLinesXZ gives -90,
            // 90, 90 and Tgantry gives 0, 90, 90. A type without a case keeps 0, 0, 0, and the
            // displacements are always reset to zero.
            switch (Params.Cmxr.Handling.HandlingType.Value)
            {
                case CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesXZ:
                    a = -90.0;
                    b = 90.0;
                    c = 90.0;
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesYZ:
                    a = 0.0;
                    b = 90.0;
                    c = 90.0;
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.TwoAxesPlaneXY:
                    a = 0.0;
                    b = 0.0;
                    c = 0.0;
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.ThreeAxesCube:
                    a = 0.0;
                    b = 0.0;
                    c = 0.0;
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis:
                case CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis:
                    a = 0.0;
                    b = 0.0;
                    c = 0.0;
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.Tgantry:
                    a = 0.0;
                    b = 90.0;
                    c = 90.0;
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.Tripod:
                    a = 0;
                    b = 0.0;
                    c = 0.0;
                    break;
                case CMXRC2VarsT.HandlingTypeEnum.Interpolated:
                    a = 0.0;
                    b = 0.0;
                    c = 0.0;
                    break;
            }          

            Params.Cmxr.Coordinates.Base.Displacements.X.Value = 0.0;
            Params.Cmxr.Coordinates.Base.Displacements.Y.Value = 0.0; ;
            Params.Cmxr.Coordinates.Base.Displacements.Z.Value = 0.0; ;
            Params.Cmxr.Coordinates.Base.OrientationAngle.A.Value = a;
            Params.Cmxr.Coordinates.Base.OrientationAngle.B.Value = b;
            Params.Cmxr.Coordinates.Base.OrientationAngle.C.Value = c;
        }
        private void VariableNames_ValueChanged(object sender, EventArgs e)
        {
            // Each hooked name or comment change sends one UpdateCompileState command marked with
            // source PluginInput.
            SendCommand("UpdateCompileState",
                new CommandEventArgs(new UpdateCompileStateParameters(
                        UpdateCompileStateParameters.Source.PluginInput)));
        }

        void PeripheralsCyclicIOCount_ValueChanged(object sender, EventArgs e)
        {
            foreach (CMXRC2VarsT.ITypeDeviceListEntryT entry in Params.Cmxr.Peripheral.DeviceList)
            {
                // All entries share this handler, so the entry is found by reference identity of
                // its IOCount variable with sender, and all other entries are skipped.
                if (!Object.ReferenceEquals(entry.CyclicIOs.IOCount, sender))
                {                    
                    continue;
                }

                // Input and output counts come from the IO count value: Entry16I32Q gives 16
                // inputs and 32 outputs, so 48 rows. A value without a case leaves both at 0 and
                // the list empty.
                int logicalOutputCount = 0;
                int logicalInputCount = 0;
                // Determine the respective cyclic device type to add the correct IO counts
                switch (entry.CyclicIOs.IOCount.Value)
                {
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry0I16Q:
                        logicalInputCount = 0;
                        logicalOutputCount = 16;
                        break;
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry0I32Q:
                        logicalInputCount = 0;
                        logicalOutputCount = 32;
                        break;
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I0Q:
                        logicalInputCount = 16;
                        logicalOutputCount = 0;
                        break;
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I16Q:
                        logicalInputCount = 16;
                        logicalOutputCount = 16;
                        break;
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I32Q:
                        logicalInputCount = 16;
                        logicalOutputCount = 32;
                        break;
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I0Q:
                        logicalInputCount = 32;
                        logicalOutputCount = 0;
                        break;
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I16Q:
                        logicalInputCount = 32;
                        logicalOutputCount = 16;
                        break;
                    case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I32Q:
                        logicalInputCount = 32;
                        logicalOutputCount = 32;
                        break;
                }

                CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IIOT ioList = entry.CyclicIOs.IO;
                // The list is cleared and rebuilt, so every existing name and comment is lost;
                // each new row gets only a fresh NameValidator.
                ioList.GetVar().BeginInit();

                // Clear old stuff as we want to validate with the recommended default config
                ioList.GetVar().Clear();

                // Enter new IO rows if needed
                for (int i = 0; i < (logicalInputCount + logicalOutputCount); i++)
                {
                    CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT newIO =
                        (CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT)ioList.GetVar().AddNew();

                    // set name regular expression
                    newIO.Name.AddValidator(new NameValidator(this));
                }

                ioList.GetVar().EndInit();
            }
        }
        #region Constants

        /// <summary>
        /// CAN ID of the first axis; SetDriveBusCanIds and the new-configuration defaults in
        /// AfterOpen count up from it.
        /// </summary>
        private const int CAN_ID_OFFSET = 0x02;
        #endregion
    }
}
