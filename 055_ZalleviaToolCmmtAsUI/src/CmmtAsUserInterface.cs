/*
 * Supplies the user interface of one drive type to a MEF composition: the class is exported as a
 * shared IUserInterface and builds on DrivesUserInterface. Each public property pairs a view type
 * with a view model type inside a lazy-loading wrapper for a page or context menu. It creates that
 * wrapper on the first get, passes it once to InitialisePage or InitialiseMenu, keeps it in a
 * backing field and returns that same object afterwards. The cam switch and touch probe properties
 * instead build one page per component reported by the logic object from LogicRequestDelegate, so
 * they can only succeed once that delegate yields a logic object. The protected Create methods at
 * the end override base factories, return a new wrapper on each call and keep no field for it.
 */
using System.Collections.Generic;
using System.Composition;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.UI.Dialogs.ViewModels;
using Zallevia.Tool.CmmtAs.UI.SideBarContentEntries.ViewModels;
using Zallevia.Tool.CmmtAs.UI.ViewModels.Control;
using Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG;
using Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis;
using Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation;
using Zallevia.Tool.CmmtAs.UI.Views.Diagnosis;
using Zallevia.Tool.CmmtAs.UI.Views.Parameterisation;
using Zallevia.Tool.CmmtAs.UI.Wizards.Autotuning.ViewModels;
using Zallevia.Tool.CmmtAs.UI.Wizards.FirstSetup.ViewModels;
using Zallevia.Tool.Drives.DriveConfiguration.Views;
using Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.Views;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase;
using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels;
using Zallevia.Tool.Drives.UIBase.Dialogs.Views;
using Zallevia.Tool.Drives.UIBase.SideBarContentEntries.Views;
using Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using Zallevia.Tool.Drives.UIBase.Views.Control;
using Zallevia.Tool.Drives.UIBase.Views.DEBUG;
using Zallevia.Tool.Drives.UIBase.Views.Diagnosis;
using Zallevia.Tool.Drives.UIBase.Views.Parameterisation;
using Zallevia.Tool.Drives.UIBase.Wizards.Autotuning.Views;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI
{
    /// <summary>
    /// With System.Composition, Shared makes the container hand out one instance of this class to
    /// every importer, and Export registers it under the IUserInterface contract, so importers find
    /// it through that interface rather than through its own type. As a result, all cached wrappers
    /// below live as long as that single shared instance.
    /// </summary>
    [Shared]
    [Export(typeof(IUserInterface))]
    public class CmmtAsUserInterface : DrivesUserInterface
    {
        #region --- PageViewModel-Storage ---
        /// <summary>
        /// Every field in this region starts as null and is filled by its matching property on the
        /// first get; null is the only signal that a wrapper has not been built yet, so no field
        /// should be assigned anywhere else.
        /// </summary>
        private IPageLazyLoadingWrapper _controlSummaryPage;
        private IPageLazyLoadingWrapper _parameterisationDeviceSettingsPage;
        private IPageLazyLoadingWrapper _parameterisationControllerEtherCatFieldbusPage;
        private IPageLazyLoadingWrapper _parameterisationControllerProfiNetFieldbusPage;
        private IPageLazyLoadingWrapper _parameterisationControllerEtherNetIpFieldbusPage;
        private IPageLazyLoadingWrapper _parameterisationEtherNetIpExtendedProcessDataPageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _parameterisationProfiNetExtendedProcessDataPageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _parameterisationControllerProfiNetInterfacePageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _parameterisationControllerEtherNetIpInterfacePageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _parameterisationDigitalIoPage;
        private IPageLazyLoadingWrapper _parameterisationAnalogueIoPage;
        private IPageLazyLoadingWrapper _parameterisationEncoderInterfacePage;
        private IPageLazyLoadingWrapper _parameterisationAxisStringPage;
        private IPageLazyLoadingWrapper _parameterisationMotorPage;
        private IPageLazyLoadingWrapper _parameterisationGearboxPage;
        private IPageLazyLoadingWrapper _parameterisationAxisPage;
        private IPageLazyLoadingWrapper _parameterisationJogModePage;
        private IPageLazyLoadingWrapper _parameterisationRecordTablePage;
        private IPageLazyLoadingWrapper _parameterisationClosedLoopPage;
        private IPageLazyLoadingWrapper _parameterisationVibrationCompensationPage;
        private IPageLazyLoadingWrapper _parameterisationAutotuningPage;
        private IPageLazyLoadingWrapper _parameterisationMonitoringFunctionsPage;
        private IPageLazyLoadingWrapper _parameterisationFeedForwardControl;
        private IPageLazyLoadingWrapper _parameterisationControlModuleHmiPage;
        private IPageLazyLoadingWrapper _parameterisationMasterSlavePageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _expertsListViewPage;
        private IPageLazyLoadingWrapper _expertsList2;
        private IPageLazyLoadingWrapper _connectionQualityPageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _commonParametersPage;
        private IPageLazyLoadingWrapper _deviceCommunicationDebugPage;
        private IPageLazyLoadingWrapper _pluginInternalsDebugPage;
        private IPageLazyLoadingWrapper _messengerStatePage;
        private IPageLazyLoadingWrapper _keyValueTransmissionPage;
        private IPageLazyLoadingWrapper _methodList;
        private IPageLazyLoadingWrapper _executeRecordSet;
        private IPageLazyLoadingWrapper _manualMovements;
        private IPageLazyLoadingWrapper _diagnosisListPage;
        private IPageLazyLoadingWrapper _diagnosisDeviceStatePage;
        private IPageLazyLoadingWrapper _diagnosisIoStatePage;
        private IPageLazyLoadingWrapper _diagnosisManagementPage;
        private IPageLazyLoadingWrapper _diagnosisMemoryPage;
        private IPageLazyLoadingWrapper _configureTracePage;
        private IPageLazyLoadingWrapper _optionalDeviceXmlPage;
        private IPageLazyLoadingWrapper _optionalTranslationCsvPage;
        /// <summary>
        /// The four menu wrappers follow the same rule as the page fields but are handed to
        /// InitialiseMenu rather than InitialisePage by their properties.
        /// </summary>
        private IToolContextMenuLazyLoadingWrapper _parameterisationMenuLazyLoadingWrapper;
        private IToolContextMenuLazyLoadingWrapper _diagnosisMenuLazyLoadingWrapper;
        private IToolContextMenuLazyLoadingWrapper _controlMenuLazyLoadingWrapper;
        private IToolContextMenuLazyLoadingWrapper _debugMenuLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _deviceWithoutFileSystemPageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _tiaPageLazyLoadingWrapper;
        private IPageLazyLoadingWrapper _toolValuesTestPage;
        private IPageLazyLoadingWrapper _debugPage;
        private IPageLazyLoadingWrapper _basicSettingsPage;
        private IPageLazyLoadingWrapper _deviceDataPage;
        private IPageLazyLoadingWrapper _traceVisualisationPage;
        private IPageLazyLoadingWrapper _autotuningResultPage;
        private IPageLazyLoadingWrapper _parameterisationNewDriveConfigurationPage;
        private IPageLazyLoadingWrapper _parameterisationCamControllerPage;
        /// <summary>
        /// Holds the list of per-cam-table pages once it has been built; it stays null while no
        /// logic object could be obtained, which is what lets the property retry on a later get.
        /// </summary>
        private IEnumerable<IPageLazyLoadingWrapper> _parameterisationCamSwitchPageLazyLoadingWrappers;
        private IPageLazyLoadingWrapper _parameterisationTouchProbeMainPage;
        /// <summary>
        /// Same role as the cam switch list, for the per-touch-probe pages; it also stays null
        /// while the logic object or its indexer sequence is missing.
        /// </summary>
        private IEnumerable<IPageLazyLoadingWrapper> _parameterisationTouchProbePageLazyLoadingWrappers;
        #endregion --- PageViewModel-Storage ---

        /// <summary>
        /// Overrides the base class's address with the fixed value InternalParameterAddresses.I28;
        /// the value is read from that table and not computed here.
        /// </summary>
        protected override InternalParameterAddress UserNameParameterAddress => InternalParameterAddresses.I28;


        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationMenu.
        /// </summary>
        public IToolContextMenuLazyLoadingWrapper ParameterisationMenuLazyLoadingWrapper
        {
            // Builds the parameterisation context menu wrapper on the first get only; the null
            // test on the backing field makes every later get return that same object.
            get
            {
                if(_parameterisationMenuLazyLoadingWrapper == null)
                {
                    // The type arguments fix the view, ParameterisationToolContextMenu, and its
                    // view model; the single string "Menu" is the same one passed by the
                    // diagnosis, control and debug menu wrappers further down.
                    _parameterisationMenuLazyLoadingWrapper = new GenericToolContextMenuLazyLoadingWrapper<ParameterisationToolContextMenu,
                        CmmtAsParameterisationToolContextMenuViewModel>("Menu");

                    // InitialiseMenu sits inside the null branch so that it runs once per wrapper;
                    // moving it after the branch would repeat it on each get of this property.
                    InitialiseMenu(_parameterisationMenuLazyLoadingWrapper);
                }

                return _parameterisationMenuLazyLoadingWrapper;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationDeviceSettingsPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationDeviceSettingsPageLazyLoadingWrapper
        {
            get
            {
                // The field is assigned before InitialisePage is called, so the object passed
                // there is exactly the one stored and returned on this and every later get.
                if(_parameterisationDeviceSettingsPage == null)
                {
                    // The title comes from the Translation resources and the contextKey
                    // "DeviceSettings" is passed by name; the view type is qualified with
                    // Views.Parameterisation to name the page in that namespace.
                    _parameterisationDeviceSettingsPage = new GenericParameterPageLazyLoadingWrapper<Views.Parameterisation.DeviceSettingsPage,
                        CmmtAsDeviceSettingsPageViewModel>(Translation.ParameterGroupEnumToTitleDevicesSettingsText,
                            contextKey: "DeviceSettings");

                    InitialisePage(_parameterisationDeviceSettingsPage);
                }

                return _parameterisationDeviceSettingsPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationEtherCatFieldbusPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationEtherCatFieldbusPageLazyLoadingWrapper
        {
            get
            {
                // The EtherCat, ProfiNet and EtherNetIp fieldbus properties share one pattern: the
                // same translated fieldbus title and the same previousContextKey "Fieldbus",
                // differing only in view, view model and contextKey.
                if(_parameterisationControllerEtherCatFieldbusPage == null)
                {
                    // For this variant the contextKey is "EtherCatFieldbus"; the other two
                    // fieldbus pages use "ProfiNetFieldbus" and "EtherNetIpFieldbus", while all
                    // three pass "Fieldbus" as previousContextKey.
                    _parameterisationControllerEtherCatFieldbusPage = new GenericParameterPageLazyLoadingWrapper<EtherCatFieldbusPage,
                        CmmtAsEtherCatFieldbusPageViewModel>(Translation.ParameterGroupEnumToTitleFieldbusText,
                            contextKey: "EtherCatFieldbus",
                            previousContextKey: "Fieldbus");

                    InitialisePage(_parameterisationControllerEtherCatFieldbusPage);
                }

                return _parameterisationControllerEtherCatFieldbusPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationProfiNetFieldbusPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationProfiNetFieldbusPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationControllerProfiNetFieldbusPage == null)
                {
                    // Same construction as the EtherCat fieldbus page, with the ProfiNet view and
                    // view model and the contextKey "ProfiNetFieldbus".
                    _parameterisationControllerProfiNetFieldbusPage = new GenericParameterPageLazyLoadingWrapper<ProfiNetFieldbusPage,
                        CmmtAsProfiNetFieldbusPageViewModel>(Translation.ParameterGroupEnumToTitleFieldbusText,
                            contextKey: "ProfiNetFieldbus",
                            previousContextKey: "Fieldbus");

                    InitialisePage(_parameterisationControllerProfiNetFieldbusPage);
                }

                return _parameterisationControllerProfiNetFieldbusPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationEtherNetIpFieldbusPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationEtherNetIpFieldbusPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationControllerEtherNetIpFieldbusPage == null)
                {
                    // Same construction again, with the EtherNetIp view and view model and the
                    // contextKey "EtherNetIpFieldbus"; the shared title means all three fieldbus
                    // pages show the same header text.
                    _parameterisationControllerEtherNetIpFieldbusPage = new GenericParameterPageLazyLoadingWrapper<EtherNetIpFieldbusPage,
                        CmmtAsEtherNetIpFieldbusPageViewModel>(Translation.ParameterGroupEnumToTitleFieldbusText,
                            contextKey: "EtherNetIpFieldbus",
                            previousContextKey: "Fieldbus");

                    InitialisePage(_parameterisationControllerEtherNetIpFieldbusPage);
                }

                return _parameterisationControllerEtherNetIpFieldbusPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationEtherNetIpExtendedProcessDataPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationEtherNetIpExtendedProcessDataPageLazyLoadingWrapper
        {
            get
            {
                // The two extended process data properties mirror each other, sharing the title
                // ParameterGroupEnumToTitleExtendedProcessDataText and the previousContextKey
                // "ExtendedProcessData".
                if (_parameterisationEtherNetIpExtendedProcessDataPageLazyLoadingWrapper == null)
                {
                    // The contextKey "EtherNetIpExtendedProcessData" separates this page from its
                    // ProfiNet counterpart, whose key is "ProfiNetExtendedProcessData".
                    _parameterisationEtherNetIpExtendedProcessDataPageLazyLoadingWrapper = new GenericParameterPageLazyLoadingWrapper<EtherNetIpExtendedProcessDataPage,
                        CmmtAsEtherNetIpExtendedProcessDataPageViewModel>(Translation.ParameterGroupEnumToTitleExtendedProcessDataText,
                            contextKey: "EtherNetIpExtendedProcessData",
                            previousContextKey: "ExtendedProcessData");

                    InitialisePage(_parameterisationEtherNetIpExtendedProcessDataPageLazyLoadingWrapper);
                }

                return _parameterisationEtherNetIpExtendedProcessDataPageLazyLoadingWrapper;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationProfiNetExtendedProcessDataPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationProfiNetExtendedProcessDataPageLazyLoadingWrapper
        {
            get
            {
                if (_parameterisationProfiNetExtendedProcessDataPageLazyLoadingWrapper == null)
                {
                    // Same construction as the EtherNetIp extended process data page, with the
                    // ProfiNet view, the ProfiNet view model and the contextKey
                    // "ProfiNetExtendedProcessData".
                    _parameterisationProfiNetExtendedProcessDataPageLazyLoadingWrapper = new GenericParameterPageLazyLoadingWrapper<ProfiNetExtendedProcessDataPage,
                        CmmtAsProfiNetExtendedProcessDataPageViewModel>(Translation.ParameterGroupEnumToTitleExtendedProcessDataText,
                            contextKey: "ProfiNetExtendedProcessData",
                            previousContextKey: "ExtendedProcessData");

                    InitialisePage(_parameterisationProfiNetExtendedProcessDataPageLazyLoadingWrapper);
                }

                return _parameterisationProfiNetExtendedProcessDataPageLazyLoadingWrapper;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationProfiNetInterfacePage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationProfiNetInterfacePageLazyLoadingWrapperLazyLoadingWrapper
        {
            get
            {
                // The two interface properties share the title
                // ParameterGroupEnumToTitleInterfaceText and the previousContextKey "Interface",
                // differing in their types and their contextKey.
                if(_parameterisationControllerProfiNetInterfacePageLazyLoadingWrapper == null)
                {
                    // The contextKey "ProfiNetInterface" separates this page from the EtherNetIp
                    // interface page, which passes "EtherNetIpInterface".
                    _parameterisationControllerProfiNetInterfacePageLazyLoadingWrapper = new GenericParameterPageLazyLoadingWrapper<ProfiNetInterfacePage,
                        CmmtAsProfiNetInterfacePageViewModel>(Translation.ParameterGroupEnumToTitleInterfaceText,
                            contextKey: "ProfiNetInterface",
                            previousContextKey: "Interface");

                    InitialisePage(_parameterisationControllerProfiNetInterfacePageLazyLoadingWrapper);
                }

                return _parameterisationControllerProfiNetInterfacePageLazyLoadingWrapper;
            }
        }


        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationEtherNetIpInterfacePage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationEtherNetIpInterfacePageLazyLoadingWrapperLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationControllerEtherNetIpInterfacePageLazyLoadingWrapper == null)
                {
                    // Same construction as the ProfiNet interface page, with the EtherNetIp view,
                    // the EtherNetIp view model and the contextKey "EtherNetIpInterface".
                    _parameterisationControllerEtherNetIpInterfacePageLazyLoadingWrapper = new GenericParameterPageLazyLoadingWrapper<EtherNetIpInterfacePage,
                        CmmtAsEtherNetIpInterfacePageViewModel>(Translation.ParameterGroupEnumToTitleInterfaceText,
                            contextKey: "EtherNetIpInterface",
                            previousContextKey: "Interface");

                    InitialisePage(_parameterisationControllerEtherNetIpInterfacePageLazyLoadingWrapper);
                }

                return _parameterisationControllerEtherNetIpInterfacePageLazyLoadingWrapper;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationDigitalIoPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationDigitalIoPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationDigitalIoPage == null)
                {
                    // Only a view type is given here and no view model type, unlike most parameter
                    // pages; the second argument "DigitalIo" is passed positionally rather than as
                    // a named contextKey.
                    _parameterisationDigitalIoPage = new GenericParameterPageLazyLoadingWrapper<DigitalIoPage>(
                           Translation.ParameterGroupEnumToTitleDigitalIOText, "DigitalIo");

                    InitialisePage(_parameterisationDigitalIoPage);
                }

                return _parameterisationDigitalIoPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationAnalogueIoPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationAnalogueIoPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationAnalogueIoPage == null)
                {
                    // Also built from a view type alone; the translation entry is spelled AnalogIO
                    // while the string passed is "AnalogueIo", and these two are independent
                    // values.
                    _parameterisationAnalogueIoPage = new GenericParameterPageLazyLoadingWrapper<AnalogueIoPage>(Translation.ParameterGroupEnumToTitleAnalogIOText, "AnalogueIo");

                    InitialisePage(_parameterisationAnalogueIoPage);
                }

                return _parameterisationAnalogueIoPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationEncoderInterfacePage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationEncoderInterfacePageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationEncoderInterfacePage == null)
                {
                    // The view model type is named with its full namespace from
                    // Drives.UIBase.ViewModels.Parameterisation, so this page uses that type
                    // rather than one carrying the CmmtAs prefix.
                    _parameterisationEncoderInterfacePage = new GenericParameterPageLazyLoadingWrapper<EncoderInterfacePage, Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.EncoderInterfacePageViewModel>(
                        Translation.ParameterGroupEnumToTitleEncoderInterfaceText, "EncoderInterface");

                    InitialisePage(_parameterisationEncoderInterfacePage);
                }

                return _parameterisationEncoderInterfacePage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationAxisStringPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationAxisStringPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationAxisStringPage == null)
                {
                    // Pairs the axis string view with CmmtAsAxisStringPageViewModel under the
                    // string "AxisString", built and initialised once like the other parameter
                    // pages.
                    _parameterisationAxisStringPage = new GenericParameterPageLazyLoadingWrapper<AxisStringPage, CmmtAsAxisStringPageViewModel>(
                           Translation.ParameterGroupEnumToTitleAxisStringText, "AxisString");

                    InitialisePage(_parameterisationAxisStringPage);
                }

                return _parameterisationAxisStringPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationMotorPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationMotorPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationMotorPage == null)
                {
                    // Another page built from a view type alone, with the translated motor title
                    // and the string "Motor"; the blank line after it carries no code.
                    _parameterisationMotorPage = new GenericParameterPageLazyLoadingWrapper<MotorPage>(Translation.ParameterGroupEnumToTitleMotorText, "Motor");
                               

                    InitialisePage(_parameterisationMotorPage);
                }

                return _parameterisationMotorPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationGearboxPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationGearboxPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationGearboxPage == null)
                {
                    // Pairs the gearbox view with CmmtAsGearboxPageViewModel under the string
                    // "Gearbox"; the wrapper is built only on the first get.
                    _parameterisationGearboxPage = new GenericParameterPageLazyLoadingWrapper<GearboxPage, CmmtAsGearboxPageViewModel>(
                                                                 Translation.ParameterGroupEnumToTitleGearboxText, "Gearbox");

                    InitialisePage(_parameterisationGearboxPage);
                }

                return _parameterisationGearboxPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationAxisPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationAxisPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationAxisPage == null)
                {
                    // Pairs the axis view with CmmtAsAxisPageViewModel under the string "Axis";
                    // this is a separate page from the axis string page above, with its own field.
                    _parameterisationAxisPage = new GenericParameterPageLazyLoadingWrapper<AxisPage, CmmtAsAxisPageViewModel>(
                                                                Translation.ParameterGroupEnumToTitleAxisText, "Axis");

                    InitialisePage(_parameterisationAxisPage);
                }

                return _parameterisationAxisPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationJogModePage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationJogModePageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationJogModePage == null)
                {
                    // Pairs the jog mode view with CmmtAsJogModePageViewModel under the string
                    // "JogMode".
                    _parameterisationJogModePage = new GenericParameterPageLazyLoadingWrapper<JogModePage,
                        CmmtAsJogModePageViewModel>(Translation.ParameterGroupEnumToTitleJogModeText, "JogMode");

                    InitialisePage(_parameterisationJogModePage);
                }

                return _parameterisationJogModePage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationRecordTablePage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationRecordTablePageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationRecordTablePage == null)
                {
                    // The string "RecordTable" is also passed by
                    // ExecuteRecordSetPageLazyLoadingWrapper, but that property uses the plain
                    // GenericPageLazyLoadingWrapper and a different view, so the two are distinct
                    // objects in distinct fields.
                    _parameterisationRecordTablePage = new GenericParameterPageLazyLoadingWrapper<RecordTablePage,
                        CmmtAsRecordTablePageViewModel>(Translation.ParameterGroupEnumToTitleRecordTableText, "RecordTable");

                    InitialisePage(_parameterisationRecordTablePage);
                }

                return _parameterisationRecordTablePage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationClosedLoopPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationClosedLoopPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationClosedLoopPage == null)
                {
                    // Pairs the closed loop view with CmmtAsClosedLoopPageViewModel under the
                    // string "ClosedLoop".
                    _parameterisationClosedLoopPage = new GenericParameterPageLazyLoadingWrapper<ClosedLoopPage, CmmtAsClosedLoopPageViewModel>(
                           Translation.ParameterGroupEnumToTitleClosedLoopText, "ClosedLoop");

                    InitialisePage(_parameterisationClosedLoopPage);
                }

                return _parameterisationClosedLoopPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationVibrationCompensationPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationVibrationCompensationPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationVibrationCompensationPage == null)
                {
                    // Pairs the vibration compensation view with its view model under the string
                    // "VibrationCompensation", passed positionally as the second argument.
                    _parameterisationVibrationCompensationPage = new GenericParameterPageLazyLoadingWrapper<VibrationCompensationPage,
                        CmmtAsVibrationCompensationPageViewModel>(Translation.ParameterGroupEnumToTitleVibrationCompensationText,
                            "VibrationCompensation");

                    InitialisePage(_parameterisationVibrationCompensationPage);
                }

                return _parameterisationVibrationCompensationPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationAutotuningPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationAutotuningPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationAutotuningPage == null)
                {
                    // This is the autotuning parameter page; the autotuning wizard is a separate
                    // wrapper produced by CreateAutotuningWizardLazyLoadingWrapper with its own
                    // title and the string "AutotuningWizard".
                    _parameterisationAutotuningPage = new GenericParameterPageLazyLoadingWrapper<AutotuningPage,
                        CmmtAsAutotuningPageViewModel>(Translation.ParameterGroupEnumToTitleAutoTuningText,
                            "Autotuning");

                    InitialisePage(_parameterisationAutotuningPage);
                }

                return _parameterisationAutotuningPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationMonitoringFunctionsPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationMonitoringFunctionsPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationMonitoringFunctionsPage == null)
                {
                    // Built from a view type alone, like the digital I/O, analogue I/O and motor
                    // pages, with the string "MonitoringFunctions".
                    _parameterisationMonitoringFunctionsPage = new GenericParameterPageLazyLoadingWrapper<MonitoringFunctionsPage>(
                           Translation.ParameterGroupEnumToTitleMonitoringFunctionsText, "MonitoringFunctions");

                    InitialisePage(_parameterisationMonitoringFunctionsPage);
                }

                return _parameterisationMonitoringFunctionsPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationFeedForwardControl.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationFeedForwardControlPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationFeedForwardControl == null)
                {
                    // Pairs the feed forward control view with
                    // CmmtAsFeedForwardControlPageViewModel under the string "FeedForwardControl";
                    // the backing field is _parameterisationFeedForwardControl.
                    _parameterisationFeedForwardControl = new GenericParameterPageLazyLoadingWrapper<FeedForwardControlPage,
                        CmmtAsFeedForwardControlPageViewModel>(
                            Translation.ParameterGroupEnumToTitleFeedForwardControlText, "FeedForwardControl");

                    InitialisePage(_parameterisationFeedForwardControl);
                }

                return _parameterisationFeedForwardControl;
            }
        }

        /// <summary>
        /// Lazily builds the control module HMI parameter page on the first get, initialises it
        /// once through InitialisePage and returns the cached wrapper on every later get.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationControlModuleHmiPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationControlModuleHmiPage == null)
                {
                    _parameterisationControlModuleHmiPage = new GenericParameterPageLazyLoadingWrapper<ControlModuleHmiPage,
                        CmmtAsControlModuleHmiPageViewModel>(Translation.ParameterGroupEnumToTitleControlModuleHMIText,
                        "ControlModuleHmi");

                    InitialisePage(_parameterisationControlModuleHmiPage);
                }

                return _parameterisationControlModuleHmiPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationMasterSlave.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationMasterSlavePageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationMasterSlavePageLazyLoadingWrapper == null)
                {
                    // The master slave page takes its title from
                    // ParameterGroupEnumToTitleFlyingSawText and passes the string "MasterSlave";
                    // the title and the key come from separate sources.
                    _parameterisationMasterSlavePageLazyLoadingWrapper = new GenericParameterPageLazyLoadingWrapper<MasterSlavePage,
                        CmmtAsMasterSlavePageViewModel>(Translation.ParameterGroupEnumToTitleFlyingSawText, "MasterSlave");

                    InitialisePage(_parameterisationMasterSlavePageLazyLoadingWrapper);
                }

                return _parameterisationMasterSlavePageLazyLoadingWrapper;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterListPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterListPageLazyLoadingWrapper
        {
            get
            {
                if(_expertsListViewPage == null)
                {
                    // Uses ExpertListPage with CmmtAsExpertsListViewModel;
                    // ParameterList2PageLazyLoadingWrapper builds a second, separate wrapper from
                    // these same two types, so the two pages never share a wrapper instance.
                    _expertsListViewPage = new GenericParameterPageLazyLoadingWrapper<ExpertListPage,
                        CmmtAsExpertsListViewModel>(Translation.ParameterGroupEnumToTitleParameterListText, "List");

                    InitialisePage(_expertsListViewPage);
                }

                return _expertsListViewPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationCamControllerPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationCamControllerPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationCamControllerPage == null)
                {
                    // The contextKey "CamController" here is the previousContextKey that every
                    // page built by
                    // ParameterisationCamSwitchPageLazyLoadingWrappersLazyLoadingWrappers passes,
                    // which links those per-cam-table pages to this one.
                    _parameterisationCamControllerPage = new GenericParameterPageLazyLoadingWrapper<CamControllerPage,
                        CmmtAsCamControllerPageViewModel>(Translation.ParameterisationCamControllerPageText, "CamController");

                    InitialisePage(_parameterisationCamControllerPage);
                }

                return _parameterisationCamControllerPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModels for the ParameterisationCamSwitchPages.
        /// </summary>
        public IEnumerable<IPageLazyLoadingWrapper> ParameterisationCamSwitchPageLazyLoadingWrappersLazyLoadingWrappers
        {
            get
            {
                // The list is cached only after it has been fully built, so a null field means
                // that no get has succeeded yet.
                if (_parameterisationCamSwitchPageLazyLoadingWrappers == null)
                {
                    // The null-conditional call gives null both when no delegate is set and when
                    // the delegate itself returns null, and both cases take the same early return.
                    ILogic logic = LogicRequestDelegate?.Invoke();
                    if (logic == null)
                    {
                        // Returning without caching lets a later get try again once a logic object
                        // is available; callers of this property must therefore handle a null
                        // result.
                        return null;
                    }

                    // Collects one wrapper per cam table, in the order in which logic.CamTables
                    // enumerates them.
                    List<IPageLazyLoadingWrapper> pages = new List<IPageLazyLoadingWrapper>();

                    // If CamTables is empty, the loop adds nothing and an empty list is cached
                    // rather than null, so later gets return that empty list without asking the
                    // logic again.
                    foreach (ICamTable camController in logic.CamTables)
                    {
                        // Title and keys are derived from ComponentIndexer: for indexer 3 the
                        // title is the translated cam switch text followed by " 3", the contextKey
                        // is "CamSwitch3" and the previousContextKey is "CamController".
                        GenericParameterPageLazyLoadingWrapper<CamSwitchPage, CmmtAsCamSwitchPageViewModel> pagePageViewModel = new GenericParameterPageLazyLoadingWrapper<CamSwitchPage,
                            CmmtAsCamSwitchPageViewModel>(Translation.ParameterisationCamSwitchPageText + $" {camController.ComponentIndexer}",
                            contextKey: "CamSwitch" + camController.ComponentIndexer, previousContextKey: "CamController");

                        // This InitialisePage overload also receives the component indexer, so
                        // each page is initialised together with the indexer of the cam table it
                        // was built for.
                        InitialisePage(pagePageViewModel, camController.ComponentIndexer);
                        pages.Add(pagePageViewModel);
                    }

                    // The field is set only after the loop ends, so an exception thrown mid-loop
                    // leaves it null and the next get starts over; cam tables added to the logic
                    // after this point do not appear, because the cached list is returned from
                    // then on.
                    _parameterisationCamSwitchPageLazyLoadingWrappers = pages;
                }

                return _parameterisationCamSwitchPageLazyLoadingWrappers;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the ParameterisationTouchProbeMainPage.
        /// </summary>
        public IPageLazyLoadingWrapper ParameterisationTouchProbeMainPageLazyLoadingWrapper
        {
            get
            {
                if(_parameterisationTouchProbeMainPage == null)
                {
                    // The contextKey "TouchProbeMain" is the previousContextKey that every
                    // per-probe page from ParameterisationTouchProbePageLazyLoadingWrappers
                    // passes, which ties those pages to this main page.
                    _parameterisationTouchProbeMainPage = new GenericParameterPageLazyLoadingWrapper<CamControllerPage,
                        CmmtAsTouchProbeMainPageViewModel>(Translation.ParameterisationTouchProbePageText, "TouchProbeMain");

                    InitialisePage(_parameterisationTouchProbeMainPage);
                }

                return _parameterisationTouchProbeMainPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModels for the ParameterisationTouchProbePages.
        /// </summary>
        public IEnumerable<IPageLazyLoadingWrapper> ParameterisationTouchProbePageLazyLoadingWrappers
        {
            get
            {
                // Like the cam switch list, this list is built and cached on the first get that
                // finds both a logic object and a non-null indexer sequence.
                if(_parameterisationTouchProbePageLazyLoadingWrappers == null)
                {
                    // A missing delegate and a delegate that returns null both lead to the early
                    // null return below.
                    ILogic logic = LogicRequestDelegate?.Invoke();
                    if(logic == null)
                    {
                        // Nothing is cached on this path, so a later get asks for the logic object
                        // again.
                        return null;
                    }

                    // The list is created before the indexers are read; if they turn out to be
                    // null, it is simply dropped along with the early return.
                    List<IPageLazyLoadingWrapper> pages = new List<IPageLazyLoadingWrapper>();

                    // The pages are keyed by the ushort values from GetTouchProbeComponentIndexers
                    // rather than by objects, as the cam tables are.
                    IEnumerable<ushort> touchProbeComponentIndexers = logic.GetTouchProbeComponentIndexers();
                    if(touchProbeComponentIndexers == null)
                    {
                        // A null indexer sequence is treated like a missing logic object: null is
                        // returned and the field stays null, so the next get asks the logic again.
                        return null;
                    }
                    // An empty sequence is not treated like null: it produces an empty list that
                    // is cached and returned from then on.
                    foreach (ushort touchProbeComponentIndexer in touchProbeComponentIndexers)
                    {
                        // For indexer 1, the title is the translated touch probe text followed by
                        // " 1", the contextKey is "TouchProbe1" and the previousContextKey is
                        // "TouchProbeMain".
                        GenericParameterPageLazyLoadingWrapper<TouchProbePage, CmmtAsTouchProbePageViewModel> curTPPageViewModel = new GenericParameterPageLazyLoadingWrapper<TouchProbePage,
                            CmmtAsTouchProbePageViewModel>(Translation.ParameterisationTouchProbePageText + $" {touchProbeComponentIndexer}",
                            contextKey: "TouchProbe" + touchProbeComponentIndexer, previousContextKey: "TouchProbeMain");

                        // The indexer is passed on to InitialisePage with the wrapper, in the same
                        // way as for the cam switch pages.
                        InitialisePage(curTPPageViewModel, touchProbeComponentIndexer);
                        pages.Add(curTPPageViewModel);
                    }

                    // Assigned only after every page has been built and initialised, so the cached
                    // list is always complete; later changes to the logic's touch probes are not
                    // picked up.
                    _parameterisationTouchProbePageLazyLoadingWrappers = pages;
                }

                return _parameterisationTouchProbePageLazyLoadingWrappers;
            }
        }

        /// <summary>
        /// Lazily builds the diagnosis context menu from DiagnosisToolContextMenu and
        /// CmmtAsDiagnosisToolContextMenuViewModel, passes it once to InitialiseMenu and caches it
        /// in _diagnosisMenuLazyLoadingWrapper.
        /// </summary>
        public IToolContextMenuLazyLoadingWrapper DiagnosisMenuLazyLoadingWrapper
        {
            get
            {
                if(_diagnosisMenuLazyLoadingWrapper == null)
                {
                    _diagnosisMenuLazyLoadingWrapper = new GenericToolContextMenuLazyLoadingWrapper<DiagnosisToolContextMenu, CmmtAsDiagnosisToolContextMenuViewModel>(
                                                                   "Menu");
                    InitialiseMenu(_diagnosisMenuLazyLoadingWrapper);
                }

                return _diagnosisMenuLazyLoadingWrapper;
            }
        }
        public IPageLazyLoadingWrapper DiagnosisListPageLazyLoadingWrapper
        {
            get
            {
                if(_diagnosisListPage == null)
                {
                    // Uses the plain GenericPageLazyLoadingWrapper rather than the parameter page
                    // variant; the string "List" is also passed by the parameter list and methods
                    // list pages.
                    _diagnosisListPage = new GenericPageLazyLoadingWrapper<DiagnosisListPage, CmmtAsDiagnosisListPageViewModel>(Translation.CmmtAsUserInterfaceDiagnosisListText, "List");

                    InitialisePage(_diagnosisListPage);
                }

                return _diagnosisListPage;
            }
        }

        public IPageLazyLoadingWrapper DiagnosisDeviceStatePageLazyLoadingWrapper
        {
            get
            {
                if(_diagnosisDeviceStatePage == null)
                {
                    // Pairs the device state view with its view model; its title comes from the
                    // translation entry DiagnosisSummaryPageLazyLoadingWrapperOverviewText, and
                    // the string passed is "DeviceState".
                    _diagnosisDeviceStatePage = new GenericPageLazyLoadingWrapper<DiagnosisDeviceStatePage,
                        CmmtAsDiagnosisDeviceStatePageViewModel>(Translation.DiagnosisSummaryPageLazyLoadingWrapperOverviewText, "DeviceState");

                    InitialisePage(_diagnosisDeviceStatePage);
                }

                return _diagnosisDeviceStatePage;
            }
        }

        public IPageLazyLoadingWrapper DiagnosisManagementPageLazyLoadingWrapper
        {
            get
            {
                if(_diagnosisManagementPage == null)
                {
                    // Unlike the other diagnosis pages, this one uses
                    // GenericParameterPageLazyLoadingWrapper and a ParameterGroupEnum title, in
                    // the same way as the parameterisation pages.
                    _diagnosisManagementPage = new GenericParameterPageLazyLoadingWrapper<DiagnosisManagementPage, CmmtAsDiagnosisManagementPageViewModel>(
                           Translation.ParameterGroupEnumToTitleDiagnosisManagementText, "DiagnosisManagement");

                    InitialisePage(_diagnosisManagementPage);
                }

                return _diagnosisManagementPage;
            }
        }

        public IPageLazyLoadingWrapper DiagnosisIoStatePageLazyLoadingWrapper
        {
            get
            {
                if(_diagnosisIoStatePage == null)
                {
                    // Built from a view type alone and with the plain page wrapper, with the
                    // translated I/O state title and the string "IoState".
                    _diagnosisIoStatePage = new GenericPageLazyLoadingWrapper<DiagnosisIoStatePage>(
                           Translation.DiagnosisIoStatePageIoState, "IoState");

                    InitialisePage(_diagnosisIoStatePage);
                }

                return _diagnosisIoStatePage;
            }
        }

        public IPageLazyLoadingWrapper DiagnosisMemoryPageLazyLoadingWrapper
        {
            get
            {
                if(_diagnosisMemoryPage == null)
                {
                    // Pairs the diagnosis memory view with CmmtAsDiagnosisMemoryPageViewModel
                    // under the string "DiagnosisMemory".
                    _diagnosisMemoryPage = new GenericPageLazyLoadingWrapper<DiagnosisMemoryPage, CmmtAsDiagnosisMemoryPageViewModel>(
                                                              Translation.DiagnosisMemoryPageLazyLoadingWrapperDiagnosisMemoryText, "DiagnosisMemory");

                    InitialisePage(_diagnosisMemoryPage);
                }

                return _diagnosisMemoryPage;
            }
        }

        public IPageLazyLoadingWrapper ConfigureTracePageLazyLoadingWrapper
        {
            get
            {
                if(_configureTracePage == null)
                {
                    // Pairs the trace configuration view with its view model under the string
                    // "ConfigureTrace", with a title from the Translation resources.
                    _configureTracePage = new GenericPageLazyLoadingWrapper<ConfigureTracePage, CmmtAsConfigureTracePageViewModel>(
                           Translation.CmmtAsUserInterfaceTraceConfigurationText, "ConfigureTrace");

                    InitialisePage(_configureTracePage);
                }

                return _configureTracePage;
            }
        }

        public IPageLazyLoadingWrapper TraceVisualisationPageLazyLoadingWrapper
        {
            get
            {
                if(_traceVisualisationPage == null)
                {
                    // Uses the dedicated TraceVisualisationPageLazyLoadingWrapper, which takes
                    // only a view model type argument; the string passed is "TraceRecording", not
                    // the property name.
                    _traceVisualisationPage = new TraceVisualisationPageLazyLoadingWrapper<CmmtAsTraceVisualisationPageViewModel>(
                           Translation.CmmtAsUserInterfaceTraceDisplayText, "TraceRecording");

                    InitialisePage(_traceVisualisationPage);
                }

                return _traceVisualisationPage;
            }
        }

        public IPageLazyLoadingWrapper AutotuningResultPageLazyLoadingWrapper
        {
            get
            {
                if(_autotuningResultPage == null)
                {
                    // AutotuningResultPageLazyLoadingWrapper is not generic here, so no view or
                    // view model type is chosen at this point; the properties' pattern of building
                    // once and initialising once still applies.
                    _autotuningResultPage = new AutotuningResultPageLazyLoadingWrapper(
                           Translation.CmmtAsUserInterfaceAutotuningResultText, "AutotuningResult");

                    InitialisePage(_autotuningResultPage);
                }

                return _autotuningResultPage;
            }
        }

        public IToolContextMenuLazyLoadingWrapper ControlMenuLazyLoadingWrapper
        {
            get
            {
                if(_controlMenuLazyLoadingWrapper == null)
                {
                    // Same menu pattern as the parameterisation and diagnosis menus, with
                    // ControlToolContextMenu and CmmtAsControlToolContextMenuViewModel and the
                    // shared string "Menu".
                    _controlMenuLazyLoadingWrapper = new GenericToolContextMenuLazyLoadingWrapper<ControlToolContextMenu, CmmtAsControlToolContextMenuViewModel>(
                                                                     "Menu");

                    InitialiseMenu(_controlMenuLazyLoadingWrapper);
                }

                return _controlMenuLazyLoadingWrapper;
            }
        }

        public IPageLazyLoadingWrapper ControlSummaryPageLazyLoadingWrapper
        {
            get
            {
                if(_controlSummaryPage == null)
                {
                    // The control summary page passes the string "Overview" and a translated
                    // overview title; it is a plain page wrapper, not a parameter page wrapper.
                    _controlSummaryPage = new GenericPageLazyLoadingWrapper<ControlSummaryPage, CmmtAsControlSummaryPageViewModel>(
                                                             Translation.CmmtAsUserInterfaceOverviewText, "Overview");

                    InitialisePage(_controlSummaryPage);
                }

                return _controlSummaryPage;
            }
        }

        public IPageLazyLoadingWrapper ExecuteRecordSetPageLazyLoadingWrapper
        {
            get
            {
                if(_executeRecordSet == null)
                {
                    // Despite sharing the string "RecordTable" with the parameterisation record
                    // table page, this is the ExecuteRecordSetPage view in its own wrapper and
                    // field.
                    _executeRecordSet = new GenericPageLazyLoadingWrapper<ExecuteRecordSetPage, CmmtAsExecuteRecordSetPageViewModel>(
                                                             Translation.CmmtAsUserInterfaceRecordTableText, "RecordTable");

                    InitialisePage(_executeRecordSet);
                }

                return _executeRecordSet;
            }
        }

        public IPageLazyLoadingWrapper ManualMovementsPageLazyLoadingWrapper
        {
            get
            {
                if(_manualMovements == null)
                {
                    // Pairs the manual movements view with CmmtAsManualMovementsPageViewModel
                    // under the string "ManualMovement".
                    _manualMovements = new GenericPageLazyLoadingWrapper<ManualMovementsPage, CmmtAsManualMovementsPageViewModel>(
                                                         Translation.CmmtAsUserInterfaceManualMovementText, "ManualMovement");

                    InitialisePage(_manualMovements);
                }

                return _manualMovements;
            }
        }

        /// <summary>
        /// Overrides the base class's property with the same build-once pattern, so any base code
        /// that reads MethodsListPageLazyLoadingWrapper receives this cached methods list wrapper.
        /// </summary>
        public override IPageLazyLoadingWrapper MethodsListPageLazyLoadingWrapper
        {
            get
            {
                if(_methodList == null)
                {
                    // The wrapper is initialised on the line right after it is built and stays
                    // inside the null branch, so it is initialised only once.
                    _methodList = new GenericPageLazyLoadingWrapper<MethodsListPage, CmmtAsMethodsListPageViewModel>(Translation.CmmtAsUserInterfaceMethodsListText, "List");
                    InitialisePage(_methodList);
                }

                return _methodList;
            }
        }

        public IPageLazyLoadingWrapper BasicSettingsPageLazyLoadingWrapper
        {
            get
            {
                if(_basicSettingsPage == null)
                {
                    // The title "Login data" is a fixed English literal rather than a Translation
                    // entry, so it does not follow the selected language like the translated
                    // titles do.
                    _basicSettingsPage = new GenericPageLazyLoadingWrapper<BasicSettingsPage, CmmtAsBasicSettingsPageViewModel>("Login data", "BasicSettings");

                    InitialisePage(_basicSettingsPage);
                }

                return _basicSettingsPage;
            }
        }

        public IPageLazyLoadingWrapper DeviceDataPageLazyLoadingWrapper
        {
            get
            {
                if(_deviceDataPage == null)
                {
                    // Also uses a fixed literal title, "Device data", together with the string
                    // "DeviceData".
                    _deviceDataPage = new GenericPageLazyLoadingWrapper<DeviceDataPage, CmmtAsDeviceDataPageViewModel>("Device data", "DeviceData");

                    InitialisePage(_deviceDataPage);
                }

                return _deviceDataPage;
            }
        }


        public IPageLazyLoadingWrapper DebugPageLazyLoadingWrapper
        {
            get
            {
                if(_debugPage == null)
                {
                    // The debug page uses the literal title "DEBUG" and the string "Debug", with
                    // the DebugPageView view.
                    _debugPage = new GenericPageLazyLoadingWrapper<DebugPageView, CmmtAsDebugPageViewModel>("DEBUG", "Debug");

                    InitialisePage(_debugPage);
                }

                return _debugPage;
            }
        }


        public IPageLazyLoadingWrapper CommonParametersPageLazyLoadingWrapper
        {
            get
            {
                if(_commonParametersPage == null)
                {
                    // Uses the parameter page wrapper with the translated common title and the
                    // string "Common", given on its own continuation line.
                    _commonParametersPage = new GenericParameterPageLazyLoadingWrapper<CommonParametersPage, CmmtAsCommonParametersPageViewModel>(
                                                                                Translation.ParameterGroupEnumToTitleCommonText,
                                                                                "Common");

                    InitialisePage(_commonParametersPage);
                }

                return _commonParametersPage;
            }
        }

        public IPageLazyLoadingWrapper DeviceCommunicationPageLazyLoadingWrapper
        {
            get
            {
                if(_deviceCommunicationDebugPage == null)
                {
                    // Pairs the communication debug view with its view model under the literal
                    // title "Device communication" and the string "DeviceCommunication".
                    _deviceCommunicationDebugPage = new GenericPageLazyLoadingWrapper<CommunicationDebugPage, CmmtAsCommunicationDebugPageViewModel>("Device communication",
                                                                                "DeviceCommunication");

                    InitialisePage(_deviceCommunicationDebugPage);
                }

                return _deviceCommunicationDebugPage;
            }
        }

        public IPageLazyLoadingWrapper PluginInternalsPageLazyLoadingWrapper
        {
            get
            {
                if(_pluginInternalsDebugPage == null)
                {
                    // Pairs the plug-in internals view with its view model under the literal title
                    // "Plug-in internals" and the string "PluginInternals".
                    _pluginInternalsDebugPage = new GenericPageLazyLoadingWrapper<PluginInternalsPage, CmmtAsPluginInternalsPageViewModel>("Plug-in internals",
                                                                                                                                   "PluginInternals");

                    InitialisePage(_pluginInternalsDebugPage);
                }

                return _pluginInternalsDebugPage;
            }
        }

        public IPageLazyLoadingWrapper MessengerStatePageLazyLoadingWrapper
        {
            get
            {
                if(_messengerStatePage == null)
                {
                    // The messenger debug page uses the literal title "DEBUG Messenger state" and
                    // the string "MessengerState".
                    _messengerStatePage = new GenericPageLazyLoadingWrapper<MessengerDebugPage, CmmtAsMessengerDebugPageViewModel>("DEBUG Messenger state",
                                                                                                                                   "MessengerState");

                    InitialisePage(_messengerStatePage);
                }

                return _messengerStatePage;
            }
        }

        public IPageLazyLoadingWrapper KeyValueTransmissionPageLazyLoadingWrapper
        {
            get
            {
                if(_keyValueTransmissionPage == null)
                {
                    // The view is AutomaticParameterFileApplyPage, although the field and property
                    // speak of key-value transmission; the string "KeyValueTransmissionPage" keeps
                    // its "Page" suffix.
                    _keyValueTransmissionPage = new GenericPageLazyLoadingWrapper<AutomaticParameterFileApplyPage, CmmtAsAutomaticParameterFileApplyPageViewModel>(
                                                                "Key-Value transmission", "KeyValueTransmissionPage");

                    InitialisePage(_keyValueTransmissionPage);
                }

                return _keyValueTransmissionPage;
            }
        }

        public IPageLazyLoadingWrapper OptionalDeviceXmlPageLazyLoadingWrapper
        {
            get
            {
                if(_optionalDeviceXmlPage == null)
                {
                    // Pairs the optional device XML view with its view model under a literal title
                    // that names the file, and the string "OptionalDeviceXml".
                    _optionalDeviceXmlPage = new GenericPageLazyLoadingWrapper<OptionalDeviceXmlPage, CmmtAsOptionalDeviceXmlPageViewModel>("Optional DeviceEngP.xml",
                                                                                "OptionalDeviceXml");

                    InitialisePage(_optionalDeviceXmlPage);
                }

                return _optionalDeviceXmlPage;
            }
        }

        public IPageLazyLoadingWrapper OptionalTranslationCsvPageLazyLoadingWrapper
        {
            get
            {
                if(_optionalTranslationCsvPage == null)
                {
                    // Pairs the optional translation CSV view with its view model under a literal
                    // title naming the file, and the string "OptionalTranslationCsv".
                    _optionalTranslationCsvPage = new GenericPageLazyLoadingWrapper<OptionalTranslationCsvPage, CmmtAsOptionalTranslationCsvPageViewModel>("Optional Translation.csv",
                                                                                "OptionalTranslationCsv");

                    InitialisePage(_optionalTranslationCsvPage);
                }

                return _optionalTranslationCsvPage;
            }
        }

        /// <summary>
        /// Initialises and returns the PageViewModel for the DebugMenu.
        /// </summary>
        public IToolContextMenuLazyLoadingWrapper DebugMenuLazyLoadingWrapper
        {
            get
            {
                if (_debugMenuLazyLoadingWrapper == null)
                {
                    // Same menu pattern as the other three menus, with DebugToolContextMenu,
                    // CmmtAsDebugToolContextMenuViewModel and the shared string "Menu".
                    _debugMenuLazyLoadingWrapper = new GenericToolContextMenuLazyLoadingWrapper<DebugToolContextMenu,
                        CmmtAsDebugToolContextMenuViewModel>("Menu");

                    InitialiseMenu(_debugMenuLazyLoadingWrapper);
                }

                return _debugMenuLazyLoadingWrapper;
            }
        }


        public IPageLazyLoadingWrapper ParameterList2PageLazyLoadingWrapper
        {
            get
            {
                if (_expertsList2 == null)
                {
                    // Builds a second expert list from the same view and view model types as
                    // ParameterListPageLazyLoadingWrapper, but as its own instance with the string
                    // "DebugListNavigation"; its title is "DEBUG " followed by the translated
                    // parameter list text.
                    _expertsList2 = new GenericParameterPageLazyLoadingWrapper<ExpertListPage,
                        CmmtAsExpertsListViewModel>("DEBUG " + Translation.ParameterGroupEnumToTitleParameterListText, "DebugListNavigation");

                    InitialisePage(_expertsList2);
                }

                return _expertsList2;
            }
        }

        public IPageLazyLoadingWrapper ConnectionQualityPageLazyLoadingWrapper
        {
            get
            {
                if (_connectionQualityPageLazyLoadingWrapper == null)
                {
                    // The view model type here carries no CmmtAs prefix, and the wrapper is built
                    // with the literal title "Connection Quality" and the string
                    // "DebugConnectionQualityNavigation".
                    _connectionQualityPageLazyLoadingWrapper = new GenericPageLazyLoadingWrapper<ConnectionQualityPage,
                        ConnectionQualityPageViewModel>("Connection Quality", "DebugConnectionQualityNavigation");

                    InitialisePage(_connectionQualityPageLazyLoadingWrapper);
                }

                return _connectionQualityPageLazyLoadingWrapper;
            }
        }

        public IPageLazyLoadingWrapper DeviceWithoutFileSystemPageLazyLoadingWrapper
        {
            get
            {
                if (_deviceWithoutFileSystemPageLazyLoadingWrapper == null)
                {
                    // The literal title "DeviceWithoutFileSystem" is the same text as the view
                    // name, and the string passed is "DebugDeviceWithoutFileSystem"; the view
                    // model type has no CmmtAs prefix.
                    _deviceWithoutFileSystemPageLazyLoadingWrapper = new GenericPageLazyLoadingWrapper<DeviceWithoutFileSystemPage,
                        DeviceWithoutFileSystemPageViewModel>("DeviceWithoutFileSystem", "DebugDeviceWithoutFileSystem");

                    InitialisePage(_deviceWithoutFileSystemPageLazyLoadingWrapper);
                }

                return _deviceWithoutFileSystemPageLazyLoadingWrapper;
            }
        }

        public IPageLazyLoadingWrapper TiaPageLazyLoadingWrapper
        {
            get
            {
                if (_tiaPageLazyLoadingWrapper == null)
                {
                    // Pairs TiaPage with CmmtAsTiaPageViewModel under the literal title "TiaPage"
                    // and the string "DebugTia".
                    _tiaPageLazyLoadingWrapper = new GenericPageLazyLoadingWrapper<TiaPage,
                        CmmtAsTiaPageViewModel>("TiaPage", "DebugTia");

                    InitialisePage(_tiaPageLazyLoadingWrapper);
                }

                return _tiaPageLazyLoadingWrapper;
            }
        }

        public IPageLazyLoadingWrapper ToolValuesTestPageLazyLoadingWrapper
        {
            get
            {
                if (_toolValuesTestPage == null)
                {
                    // Pairs the tool value list test view with its view model under the literal
                    // title "Tool values" and the string "ToolValues".
                    _toolValuesTestPage = new GenericPageLazyLoadingWrapper<ToolValueListTestPage,
                        CmmtAsToolValueListTestPageViewModel>("Tool values", "ToolValues");

                    InitialisePage(_toolValuesTestPage);
                }

                return _toolValuesTestPage;
            }
        }

        public IPageLazyLoadingWrapper ParameterisationNewDriveConfigurationLazyLoadingWrapper
        {
            get
            {
                if (_parameterisationNewDriveConfigurationPage == null)
                {
                    // Uses NewDriveConfigurationPage with CmmtAsDriveConfigurationPageViewModel as
                    // a parameter page, with a translated title and the string
                    // "DriveConfiguration".
                    _parameterisationNewDriveConfigurationPage = new GenericParameterPageLazyLoadingWrapper<
                        NewDriveConfigurationPage, CmmtAsDriveConfigurationPageViewModel>(
                                    Translation.ParameterGroupEnumToTitleDriveConfigurationText,                                    // PageHeader text
                                    "DriveConfiguration");                                   // ShortHeader text

                    InitialisePage(_parameterisationNewDriveConfigurationPage);
                }

                return _parameterisationNewDriveConfigurationPage;
            }
        }

        /// <summary>
        /// Unlike the properties above, this override builds a new wrapper on every call, does not
        /// call InitialisePage and keeps no field, so each call yields a distinct object.
        /// </summary>
        protected override IPageLazyLoadingWrapper CreateAutotuningWizardLazyLoadingWrapper()
        {
            return new GenericParameterPageLazyLoadingWrapper<AutotuningWizard,
                        CmmtAsAutotuningWizardViewModel>(Translation.ParameterGroupEnumToTitleAutoTuningWizardText, "AutotuningWizard");
        }

        /// <summary>
        /// The object initialiser sets ContextKey to "FirstSetup" after the constructor runs; the
        /// constructor's second argument is the same string, and the title "NEW: First setup" is a
        /// literal.
        /// </summary>
        protected override IPageLazyLoadingWrapper CreateFirstSetupWizardLazyLoadingWrapper()
        {
            return new GenericPageLazyLoadingWrapper<FirstSetupWizard, CmmtAsFirstSetupWizardViewModel>("NEW: First setup", "FirstSetup")
            {
                ContextKey = "FirstSetup"
            };
        }

        /// <summary>
        /// The password dialog wrapper is built from a view type alone, with "InsertPassword" as
        /// its only argument, and a new one is returned on each call.
        /// </summary>
        protected override GenericDialogLazyLoadingWrapper<PasswordDialogPage> CreatePasswordDialogLazyLoadingWrapper()
        {
            return new GenericDialogLazyLoadingWrapper<PasswordDialogPage>("InsertPassword");
        }

        /// <summary>
        /// Returns a new compare dialog wrapper on each call, pairing CompareDialogPage with
        /// CmmtAsCompareDialogPageViewModel under "CompareParameters".
        /// </summary>
        protected override IDialogLazyLoadingWrapper CreateCompareDialogLazyLoadingWrapper()
        {
            return new GenericDialogLazyLoadingWrapper<CompareDialogPage, CmmtAsCompareDialogPageViewModel>("CompareParameters");
        }

        /// <summary>
        /// The main device and sub-device EEPROM comparison dialogs both pass "CompareEPROMData",
        /// so that string alone does not tell them apart; their view and view model types do.
        /// </summary>
        protected override IDialogLazyLoadingWrapper CreateEepromMainDeviceComparisonDialogPageLazyLoadingWrapper()
        {
            return new GenericDialogLazyLoadingWrapper<EepromMainDeviceCompareDialogPage, EepromMainDeviceCompareDialogPageViewModel>("CompareEPROMData");
        }

        /// <summary>
        /// Counterpart of the main device comparison: same string, with the sub-devices view and
        /// view model, and a new wrapper on each call.
        /// </summary>
        protected override IDialogLazyLoadingWrapper CreateEepromSubDevicesComparisonDialogPageLazyLoadingWrapper()
        {
            return new GenericDialogLazyLoadingWrapper<EepromSubDevicesCompareDialogPage, EepromSubDevicesCompareDialogPageViewModel>("CompareEPROMData");
        }

        /// <summary>
        /// The side bar entry wrapper takes no constructor arguments; only its view and view model
        /// type arguments are fixed here, and a new wrapper is built on every call.
        /// </summary>
        protected override ISideBarContentEntryLazyLoadingWrapper CreateDriveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper()
        {
            return new GenericSideBarContentEntryLazyLoadingWrapper<DriveConfigurationServoDriveDeviceDetailPage,
                        CmmtAsDriveConfigurationServoDriveDeviceDetailPageViewModel>();
        }
    }
}
