using System;
using System.Collections.Generic;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXTranslationTable: DrivesTranslationTable
    {
        /// Value of X-Axis exceed Minimum Value  
        public TranslationItem TraceConfigXValueExceedMin
        {
            // Every getter returns its backing field as it is, with no null check or fallback. The
            // fields are declared and filled in another part of this partial class, so a getter
            // read before they are filled returns whatever the field holds.
            get { return traceConfigXValueExceedMin; }
        }

        /// Value of Y-Axis exceed Maximum Value
        public TranslationItem TraceConfigYValueExceedMax
        {
            get { return traceConfigYValueExceedMax; }
        }

        /// Value of Y-Axis exceed Minimum Value
        public TranslationItem TraceConfigYValueExceedMin
        {
            get { return traceConfigYValueExceedMin; }
        }

        /// Minimum Value of Y-Axis must be smaller than Maximum Value
        public TranslationItem TraceConfigYValueMinSmallerMax
        {
            get { return traceConfigYValueMinSmallerMax; }
        }

        /// Minimum Value of X-Axis must be smaller than Maximum Value
        public TranslationItem TraceConfigXValueMinSmallerMax
        {
            get { return traceConfigXValueMinSmallerMax; }
        }

        /// positioning complete
        public TranslationItem DeviceError0
        {
            get { return deviceError0; }
        }

        /// positioning reference
        public TranslationItem DeviceError1
        {
            get { return deviceError1; }
        }

        /// set clutch active
        public TranslationItem DeviceError2
        {
            get { return deviceError2; }
        }

        /// no refer
        public TranslationItem DeviceError3
        {
            get { return deviceError3; }
        }

        /// -- reserved --
        public TranslationItem DeviceError4
        {
            get { return deviceError4; }
        }

        /// reference before declutch
        public TranslationItem DeviceError5
        {
            get { return deviceError5; }
        }

        /// -- reserved --
        public TranslationItem DeviceError6
        {
            get { return deviceError6; }
        }

        /// no free space
        public TranslationItem DeviceError7
        {
            get { return deviceError7; }
        }

        /// start target <Acdc>
        public TranslationItem DeviceError8
        {
            get { return deviceError8; }
        }

        /// start tbit <Acdc>
        public TranslationItem DeviceError9
        {
            get { return deviceError9; }
        }

        /// must aci
        public TranslationItem DeviceError10
        {
            get { return deviceError10; }
        }

        /// must declutch
        public TranslationItem DeviceError11
        {
            get { return deviceError11; }
        }

        /// -- reserved --
        public TranslationItem DeviceError12
        {
            get { return deviceError12; }
        }

        /// target fstep <Mdci>
        public TranslationItem DeviceError13
        {
            get { return deviceError13; }
        }

        /// step in mdci mdst
        public TranslationItem DeviceError14
        {
            get { return deviceError14; }
        }

        /// slow jog
        public TranslationItem DeviceError15
        {
            get { return deviceError15; }
        }

        /// hardware limit
        public TranslationItem DeviceError16
        {
            get { return deviceError16; }
        }

        /// must reset diag
        public TranslationItem DeviceError17
        {
            get { return deviceError17; }
        }

        /// reset power board
        public TranslationItem DeviceError18
        {
            get { return deviceError18; }
        }

        /// not calibrated <Cali><Yoffs>
        public TranslationItem DeviceError19
        {
            get { return deviceError19; }
        }

        /// end pos not taught
        public TranslationItem DeviceError20
        {
            get { return deviceError20; }
        }

        /// start source<Acsr>
        public TranslationItem DeviceError21
        {
            get { return deviceError21; }
        }

        /// end prog <Spoc>
        public TranslationItem DeviceError22
        {
            get { return deviceError22; }
        }

        /// start cmd not poll<Acsr>
        public TranslationItem DeviceError23
        {
            get { return deviceError23; }
        }

        /// stop motion by controller
        public TranslationItem DeviceError24
        {
            get { return deviceError24; }
        }

        /// out of range <Fact>
        public TranslationItem DeviceError25
        {
            get { return deviceError25; }
        }

        /// no halt <Spac />
        public TranslationItem DeviceError26
        {
            get { return deviceError26; }
        }

        /// Force limit
        public TranslationItem DeviceError27
        {
            get { return deviceError27; }
        }

        /// Force Hard Stop
        public TranslationItem DeviceError28
        {
            get { return deviceError28; }
        }

        /// Wrong mode /Fmod
        public TranslationItem DeviceError29
        {
            get { return deviceError29; }
        }

        /// Start Target Set Pressure<Tspr/>
        public TranslationItem DeviceError30
        {
            get { return deviceError30; }
        }

        /// No Pres Set Point<Tpst/>
        public TranslationItem DeviceError31
        {
            get { return deviceError31; }
        }

        /// Halt command is not allowed in current mode<Spac/>
        public TranslationItem DeviceError32
        {
            get { return deviceError32; }
        }

        /// command not allowed(cpos)
        public TranslationItem DeviceError33
        {
            get { return deviceError33; }
        }

        /// command not allowed (cvel)
        public TranslationItem DeviceError34
        {
            get { return deviceError34; }
        }

        /// force too high
        public TranslationItem DeviceError35
        {
            get { return deviceError35; }
        }

        /// force too low
        public TranslationItem DeviceError36
        {
            get { return deviceError36; }
        }

        /// -- reserved -
        public TranslationItem DeviceError37
        {
            get { return deviceError37; }
        }

        /// different units
        public TranslationItem DeviceError38
        {
            get { return deviceError38; }
        }

        /// fixed stop unit
        public TranslationItem DeviceError39
        {
            get { return deviceError39; }
        }

        /// wrong ackn
        public TranslationItem DeviceError40
        {
            get { return deviceError40; }
        }

        /// hard stop running <Hcau>
        public TranslationItem DeviceError41
        {
            get { return deviceError41; }
        }

        /// buffer level high
        public TranslationItem DeviceError42
        {
            get { return deviceError42; }
        }

        /// no warning delete
        public TranslationItem DeviceError43
        {
            get { return deviceError43; }
        }

        /// instop<Hcau>
        public TranslationItem DeviceError44
        {
            get { return deviceError44; }
        }

        /// flex stop
        public TranslationItem DeviceError45
        {
            get { return deviceError45; }
        }

        /// limit is active
        public TranslationItem DeviceError46
        {
            get { return deviceError46; }
        }

        /// adoption pressure not allowed in current mode
        public TranslationItem DeviceError47
        {
            get { return deviceError47; }
        }

        /// <summary>
        /// From here through DeviceError89, the getters carry no text comment. The number in each
        /// name is the only link to its entry, so the numbering must stay in step with the entries
        /// that fill these fields.
        /// </summary>
        public TranslationItem DeviceError48
        {
            get { return deviceError48; }
        }

        public TranslationItem DeviceError49
        {
            get { return deviceError49; }
        }

        public TranslationItem DeviceError50
        {
            get { return deviceError50; }
        }

        public TranslationItem DeviceError51
        {
            get { return deviceError51; }
        }

        public TranslationItem DeviceError52
        {
            get { return deviceError52; }
        }

        public TranslationItem DeviceError53
        {
            get { return deviceError53; }
        }

        public TranslationItem DeviceError54
        {
            get { return deviceError54; }
        }

        public TranslationItem DeviceError55
        {
            get { return deviceError55; }
        }

        public TranslationItem DeviceError56
        {
            get { return deviceError56; }
        }

        public TranslationItem DeviceError57
        {
            get { return deviceError57; }
        }

        public TranslationItem DeviceError58
        {
            get { return deviceError58; }
        }

        public TranslationItem DeviceError59
        {
            get { return deviceError59; }
        }

        public TranslationItem DeviceError60
        {
            get { return deviceError60; }
        }

        public TranslationItem DeviceError61
        {
            get { return deviceError61; }
        }

        public TranslationItem DeviceError62
        {
            get { return deviceError62; }
        }

        public TranslationItem DeviceError63
        {
            get { return deviceError63; }
        }

        public TranslationItem DeviceError64
        {
            get { return deviceError64; }
        }

        public TranslationItem DeviceError65
        {
            get { return deviceError65; }
        }

        public TranslationItem DeviceError66
        {
            get { return deviceError66; }
        }

        public TranslationItem DeviceError67
        {
            get { return deviceError67; }
        }

        public TranslationItem DeviceError68
        {
            get { return deviceError68; }
        }

        public TranslationItem DeviceError69
        {
            get { return deviceError69; }
        }

        public TranslationItem DeviceError70
        {
            get { return deviceError70; }
        }

        public TranslationItem DeviceError71
        {
            get { return deviceError71; }
        }

        public TranslationItem DeviceError72
        {
            get { return deviceError72; }
        }

        public TranslationItem DeviceError73
        {
            get { return deviceError73; }
        }

        public TranslationItem DeviceError74
        {
            get { return deviceError74; }
        }

        public TranslationItem DeviceError75
        {
            get { return deviceError75; }
        }

        public TranslationItem DeviceError76
        {
            get { return deviceError76; }
        }

        public TranslationItem DeviceError77
        {
            get { return deviceError77; }
        }

        public TranslationItem DeviceError78
        {
            get { return deviceError78; }
        }

        public TranslationItem DeviceError79
        {
            get { return deviceError79; }
        }

        public TranslationItem DeviceError80
        {
            get { return deviceError80; }
        }

        public TranslationItem DeviceError81
        {
            get { return deviceError81; }
        }

        public TranslationItem DeviceError82
        {
            get { return deviceError82; }
        }

        public TranslationItem DeviceError83
        {
            get { return deviceError83; }
        }

        public TranslationItem DeviceError84
        {
            get { return deviceError84; }
        }

        public TranslationItem DeviceError85
        {
            get { return deviceError85; }
        }

        public TranslationItem DeviceError86
        {
            get { return deviceError86; }
        }

        public TranslationItem DeviceError87
        {
            get { return deviceError87; }
        }

        public TranslationItem DeviceError88
        {
            get { return deviceError88; }
        }

        public TranslationItem DeviceError89
        {
            get { return deviceError89; }
        }

        /// <summary>
        /// DRAVOLIXError0 to DRAVOLIXError3 are followed only by 11, 12, 17 and 101 to 109. Names exist only
        /// for the listed numbers, so a number without a property has no item here.
        /// </summary>
        public TranslationItem DRAVOLIXError0
        {
            get { return dravoLixError0; }
        }

        public TranslationItem DRAVOLIXError1
        {
            get { return dravoLixError1; }
        }

        public TranslationItem DRAVOLIXError2
        {
            get { return dravoLixError2; }
        }

        public TranslationItem DRAVOLIXError3
        {
            get { return dravoLixError3; }
        }

        /// Error 11 command not available
        public TranslationItem DRAVOLIXError11
        {
            get { return dravoLixError11; }
        }

        /// Error 12 value incorrect
        public TranslationItem DRAVOLIXError12
        {
            get { return dravoLixError12; }
        }

        /// Error 17 configuration incorrect
        public TranslationItem DRAVOLIXError17
        {
            get { return dravoLixError17; }
        }

        /// Error 101 Start-up could not be performed
        public TranslationItem DRAVOLIXError101
        {
            get { return dravoLixError101; }
        }

        /// Error 102 Last setting block not executed
        public TranslationItem DRAVOLIXError102
        {
            get { return dravoLixError102; }
        }

        /// Error 103 Need for referencing
        public TranslationItem DRAVOLIXError103
        {
            get { return dravoLixError103; }
        }

        /// Error 104 No drive enable
        public TranslationItem DRAVOLIXError104
        {
            get { return dravoLixError104; }
        }

        /// Error 105 Positioning error
        public TranslationItem DRAVOLIXError105
        {
            get { return dravoLixError105; }
        }

        /// Error 106 Operating mode changeover failed
        public TranslationItem DRAVOLIXError106
        {
            get { return dravoLixError106; }
        }

        /// Error 107 Errors in the last positioning record and this was also not executed
        public TranslationItem DRAVOLIXError107
        {
            get { return dravoLixError107; }
        }

        /// Error 108 Intermediate circuit voltage too high
        public TranslationItem DRAVOLIXError108
        {
            get { return dravoLixError108; }
        }

        /// Error 109 Incremental position measuring system error
        public TranslationItem DRAVOLIXError109
        {
            get { return dravoLixError109; }
        }

        /// Reset
        public TranslationItem DetailsReset
        {
            get { return detailsReset; }
        }

        /// Resetting all faults of the module.
        public TranslationItem DetailsReset1
        {
            get { return detailsReset1; }
        }

        /// Select "STOP" to confirm only this fault. Any active error stop signals can be reset. Active warning stop signals are ignored.
        public TranslationItem DetailsReset2
        {
            get { return detailsReset2; }
        }

        /// Select "STORE" to confirm all faults in the module. Active warning stop signals are reset in addition to active error stop signals.
        public TranslationItem DetailsReset3
        {
            get { return detailsReset3; }
        }

        /// Power-up
        public TranslationItem DetailsPowerup
        {
            get { return detailsPowerup; }
        }

        /// Restart the module.\r\nDefault initialization is performed that simulates a cold start of the module:
        public TranslationItem DetailsPowerup1
        {
            get { return detailsPowerup1; }
        }

        /// Select "Initialization flag cleared" to clear the flag, the described behavior will not occur. Default values are restored without resetting other initialization values.
        public TranslationItem DetailsPowerup2
        {
            get { return detailsPowerup2; }
        }

        /// Select "Initialization flag not cleared" (recommended default setting) to set the flag. This initiates a warm start, whereby the initialization values from the buffer are restored.
        public TranslationItem DetailsPowerup3
        {
            get { return detailsPowerup3; }
        }

        /// A reference travel is also required for commissioning the axis, even after the initialization.
        public TranslationItem DetailsPowerup4
        {
            get { return detailsPowerup4; }
        }

        /// Caution
        public TranslationItem DetailsPowerup5
        {
            get { return detailsPowerup5; }
        }

        /// For file name "APPL0SAV.INI"
        public TranslationItem DetailsConfigurationDone
        {
            // DetailsConfigurationDone and DetailsConfigurationCancelled share the same doc text.
            // They remain separate items with their own fields.
            get { return detailsConfigurationDone; }
        }

        /// For file name "APPL0SAV.INI"
        public TranslationItem DetailsConfigurationCancelled
        {
            get { return detailsConfigurationCancelled; }
        }

        /// Display status of P-Sys mix and changeover function.
        public TranslationItem DetailsConfiguration1
        {
            get { return detailsConfiguration1; }
        }

        /// Display status of proportional switch.
        public TranslationItem DetailsConfiguration2
        {
            get { return detailsConfiguration2; }
        }

        /// Display status of Drive mode.
        public TranslationItem DetailsConfiguration3
        {
            get { return detailsConfiguration3; }
        }

        /// Selects the drive mode P = Proportional S = Servo
        public TranslationItem DetailsConfiguration4
        {
            get { return detailsConfiguration4; }
        }

        /// Note
        public TranslationItem DetailsConfiguration5
        {
            get { return detailsConfiguration5; }
        }

        /// For file name "APPL0PNP.INI"
        public TranslationItem DetailsConfiguration6
        {
            get { return detailsConfiguration6; }
        }

        /// Designation
        public TranslationItem DetailsIdentification1
        {
            get { return detailsIdentification1; }
        }

        /// Full axis name for information and in the operating tool.
        public TranslationItem DetailsIdentification2
        {
            get { return detailsIdentification2; }
        }

        /// Material Nr.
        public TranslationItem DetailsIdentification3
        {
            get { return detailsIdentification3; }
        }

        /// Type code
        public TranslationItem DetailsIdentification4
        {
            get { return detailsIdentification4; }
        }

        /// Motor specification
        public TranslationItem DetailsParameter1
        {
            get { return detailsParameter1; }
        }

        /// Displays the motor name.
        public TranslationItem DetailsParameter2
        {
            get { return detailsParameter2; }
        }

        /// A reference travel is also required for commissioning the axis, even after the initialization.
        public TranslationItem DetailsParameter3
        {
            // This text repeats DetailsPowerup4 but is stored in its own field. Editing one does
            // not change the other.
            get { return detailsParameter3; }
        }

        /// Caution
        public TranslationItem DetailsParameter4
        {
            get { return detailsParameter4; }
        }

        /// For file name "APPL0SEM.INI"
        public TranslationItem DetailsParameter5
        {
            get { return detailsParameter5; }
        }

        /// For file name "APPL0SIM.INI"
        public TranslationItem DetailsParameter6
        {
            get { return detailsParameter6; }
        }

        /// Internal ID
        public TranslationItem DetailsParameter7
        {
            get { return detailsParameter7; }
        }

        /// Path of the ASD File gnerated from the Frontend and used to create the ASD2 file for the control.
        public TranslationItem DetailsParameter8
        {
            get { return detailsParameter8; }
        }

        /// Motor travel distance
        public TranslationItem DetailsParameter9
        {
            get { return detailsParameter9; }
        }

        /// Displays the axis travel per motor rotation.
        public TranslationItem DetailsParameter10
        {
            get { return detailsParameter10; }
        }

        /// Module S/W VERSION
        public TranslationItem DetailsParameter11
        {
            get { return detailsParameter11; }
        }

        /// Displays the selected axis software version.
        public TranslationItem DetailsParameter12
        {
            get { return detailsParameter12; }
        }

        /// Displays the module status.
        public TranslationItem DetailsParameter13
        {
            get { return detailsParameter13; }
        }

        /// Used to read the current position.
        public TranslationItem DetailsParameter14
        {
            get { return detailsParameter14; }
        }

        /// Method
        public TranslationItem DetailsTeaching1
        {
            get { return detailsTeaching1; }
        }

        /// Caution
        public TranslationItem DetailsTeaching2
        {
            get { return detailsTeaching2; }
        }

        /// The Teach command is aborted by confirming the Execute button in the TORNETOR software. The "Teach active" bit in the status should be checked in order to recognize when the "Execute" button can be pressed.
        public TranslationItem DetailsTeaching3
        {
            get { return detailsTeaching3; }
        }

        /// Caution
        public TranslationItem DetailsTeaching4
        {
            get { return detailsTeaching4; }
        }

        /// If a motor controller with integrated safety engineering is used, observe the notes in the manual for this function.
        public TranslationItem DetailsTeaching5
        {
            get { return detailsTeaching5; }
        }

        /// Teaching and further calibration if both of the following conditions are met
        public TranslationItem DetailsTeaching6
        {
            get { return detailsTeaching6; }
        }

        /// Caution
        public TranslationItem DetailsTeaching7
        {
            get { return detailsTeaching7; }
        }

        /// If a motor controller with integrated safety engineering (CMMT-ST/AS etc.) is used, observe the notes in the manual for this function.
        public TranslationItem DetailsTeaching8
        {
            get { return detailsTeaching8; }
        }

        /// Display the Positions
        public TranslationItem DetailsTeaching9
        {
            get { return detailsTeaching9; }
        }

        /// For file name "APPL0EPL.INI" Currently selected External Position List values are downloaded.
        public TranslationItem DetailsTeaching10
        {
            get { return detailsTeaching10; }
        }

        /// Command number
        public TranslationItem DetailsHandshake1
        {
            get { return detailsHandshake1; }
        }

        /// To send commands to the axis, write the command number into Command Number Field.
        public TranslationItem DetailsHandshake2
        {
            get { return detailsHandshake2; }
        }

        /// Command argument 
        public TranslationItem DetailsHandshake3
        {
            get { return detailsHandshake3; }
        }

        /// Write up to two arguments for the selected command into the Command Argument Field.
        public TranslationItem DetailsHandshake4
        {
            get { return detailsHandshake4; }
        }

        /// Command response
        public TranslationItem DetailsHandshake5
        {
            get { return detailsHandshake5; }
        }

        /// The module and the axis provide responses for the submitted commands and argument.
        public TranslationItem DetailsHandshake6
        {
            get { return detailsHandshake6; }
        }

        /// Command handshake
        public TranslationItem DetailsHandshake7
        {
            get { return detailsHandshake7; }
        }

        /// The module sends responses for the following CMMT related handshakes into the Command Handshake fields.
        public TranslationItem DetailsHandshake8
        {
            get { return detailsHandshake8; }
        }

        /// Reset axis controller
        public TranslationItem DetailsHandshake9
        {
            get { return detailsHandshake9; }
        }

        /// Description
        public TranslationItem DetailsHandshake10
        {
            get { return detailsHandshake10; }
        }

        /// Record Number
        public TranslationItem DetailsRecordNumber
        {
            get { return detailsRecordNumber; }
        }

        /// Stop type
        public TranslationItem DetailsSetupFunction1
        {
            get { return detailsSetupFunction1; }
        }

        /// Caution
        public TranslationItem DetailsSetupFunction2
        {
            get { return detailsSetupFunction2; }
        }

        /// The "Hard Stop" setup function provides the necessary setup for the various pressure adoption methods of the axis control. Please observe the notes in the manual for this function.
        public TranslationItem DetailsMisc1
        {
            get { return detailsMisc1; }
        }

        /// Method
        public TranslationItem DetailsMisc2
        {
            get { return detailsMisc2; }
        }

        /// Caution
        public TranslationItem DetailsMisc3
        {
            get { return detailsMisc3; }
        }

        /// Under certain conditions accessing the AXES PROCESS DATA OUT control word (fieldbus mode: CPX byte n2.6) may provoke malfunctions of the CMMP axis module, that maybe result in one of the error codes 2070H, 3523H or 4331H becoming active. Before using the AXES PROCESS DATA OUT control word please see the hints in the CMMP manual for further details.​
        public TranslationItem DetailsMisc4
        {
            get { return detailsMisc4; }
        }

        /// ATTENTION
        public TranslationItem DetailsMisc5
        {
            get { return detailsMisc5; }
        }

        /// In the description of the 'Hard Stop CTRL' method the error code 2455h must be completed with its described causes to the error code 2455h respectively 2456h. Please see the hints in the CMMP manual for further details.
        public TranslationItem DetailsMisc10
        {
            get { return detailsMisc10; }
        }

        /// Caution
        public TranslationItem DetailsMisc11
        {
            get { return detailsMisc11; }
        }

        /// When only the pressure set point of the hard stop method 'Hard Stop I' is modified, the control detects and displays error 2450h (field data not admissible) and 2457h (no push adoption can be executed). Both of these error messages should be considered as warnings and thus be acknowledged with the 'Reset' command in the pneumatic control system.
        public TranslationItem DetailsMisc12
        {
            get { return detailsMisc12; }
        }

        /// Details
        public TranslationItem DetailsMisc13
        {
            get { return detailsMisc13; }
        }

        /// Motor controller is started with the configured ramps. It accelerates and decelerates with the configured run characteristic.
        public TranslationItem DetailsMisc14
        {
            get { return detailsMisc14; }
        }

        /// Caution
        public TranslationItem DetailsMisc20
        {
            get { return detailsMisc20; }
        }

        /// Unclear positioning conditions may result in the 'Target fstep' error (0DH) when using the 'MC Fast Stop' command in the motor controller! Refer to the manual for more information.
        public TranslationItem DetailsMisc21
        {
            get { return detailsMisc21; }
        }

        /// With 'MC Fast Stop' command, you can abort all managed tasks in the motor controller and then stop the motor quickly along the configured runtime ramp. The 'MC stop active' bit is then set in the status.
        public TranslationItem DetailsMisc22
        {
            get { return detailsMisc22; }
        }

        /// You can restart the travel command with the 'MC Fast Stop release' command.
        public TranslationItem DetailsMisc23
        {
            get { return detailsMisc23; }
        }

        /// Caution
        public TranslationItem DetailsMisc30
        {
            get { return detailsMisc30; }
        }

        /// Motor controller is stopped with the configured ramps, behaves accordingly to proportional servo axis if other functions were active..
        public TranslationItem DetailsMisc31
        {
            get { return detailsMisc31; }
        }

        /// Caution
        public TranslationItem DetailsMisc32
        {
            get { return detailsMisc32; }
        }

        /// `This command causes the motor controller to be stopped along the modified ramp. The controller leaves the motor in the position reached.Then the command 'MC CONTROL Powerstage Enable' must once again be sent in order to enable the motor controller.
        public TranslationItem DetailsMisc33
        {
            get { return detailsMisc33; }
        }

        /// Press Move
        public TranslationItem DetailsMisc34
        {
            get { return detailsMisc34; }
        }

        /// The motor controller is stopped with the ramps configured for the 'Stop-Press-Op Mode' move. Then the 'OST' method parameters are applied and the motor controller starts to adopt the pressure until it is stopped by Punch Hit or by the 'MC Press Release command.
        public TranslationItem DetailsMisc35
        {
            get { return detailsMisc35; }
        }

        /// Method
        public TranslationItem DetailsMisc36
        {
            get { return detailsMisc36; }
        }

        /// Measurement
        public TranslationItem Tracesettings
        {
            // Tracesettings and Measurement share the text "Measurement" but have separate backing
            // fields. Each can therefore be translated on its own.
            get { return tracesettings; }
        }

        /// Measurement List
        public TranslationItem MeasurementList
        {
            get { return measurementList; }
        }

        /// Control panel
        public TranslationItem Controlpanel
        {
            get { return controlpanel; }
        }

        /// Timebase
        public TranslationItem Timebase
        {
            get { return timebase; }
        }

        /// Trigger Offset
        public TranslationItem TriggerOffset
        {
            get { return triggerOffset; }
        }

        /// Number of Measurements
        public TranslationItem MultipleTracis
        {
            get { return multipleTracis; }
        }

        /// Load Trace From File
        public TranslationItem TraceLoadTraceFromFile
        {
            get { return traceLoadTraceFromFile; }
        }

        /// Short name
        public TranslationItem ShortName
        {
            get { return shortName; }
        }

        /// Long name
        public TranslationItem LongName
        {
            get { return longName; }
        }

        /// Is checked
        public TranslationItem IsChecked
        {
            get { return isChecked; }
        }

        /// Option
        public TranslationItem Option
        {
            get { return option; }
        }

        /// TT1 CI command
        public TranslationItem CICommandoTT1
        {
            get { return cICommandoTT1; }
        }

        /// TT1 til TT0
        public TranslationItem CICommandoTT1TillTT0
        {
            get { return cICommandoTT1TillTT0; }
        }

        /// Shoulder+ at CPOS and NN=1
        public TranslationItem ShoulderAtCPOSStartAndSetNN
        {
            get { return shoulderAtCPOSStartAndSetNN; }
        }

        /// Shoulder+ at CPOS
        public TranslationItem ShoulderAtCPOSStart
        {
            get { return shoulderAtCPOSStart; }
        }

        /// Ascending Shoulder+ at IO bit
        public TranslationItem AscendingShoulderAtIOBit
        {
            get { return ascendingShoulderAtIOBit; }
        }

        /// Cascading Shoulder+ at IO bit
        public TranslationItem CascadingShoulderAtIOBit
        {
            get { return cascadingShoulderAtIOBit; }
        }

        /// Trigger anstehender Fehler
        public TranslationItem ForthcomingFault
        {
            get { return forthcomingFault; }
        }

        /// Trigger nach Zeitablauf
        public TranslationItem triggeraftertimeperiod
        {
            // The property is lowercase, so its backing field takes an underscore prefix; without
            // it the field name would clash with the property name inside this class.
            get { return _triggeraftertimeperiod; }
        }

        /// Number of Record
        public TranslationItem RecordNumber
        {
            get { return recordNumber; }
        }

        /// Number of IO
        public TranslationItem IONumber
        {
            get { return iONumber; }
        }

        /// Number of Errorcode
        public TranslationItem ErrorNumber
        {
            get { return errorNumber; }
        }

        /// Follow up Time
        public TranslationItem FollowUpTime
        {
            get { return followUpTime; }
        }

        /// Lead Time
        public TranslationItem LeadTime
        {
            get { return leadTime; }
        }

        /// Method
        public TranslationItem Method
        {
            get { return method; }
        }

        /// All
        public TranslationItem All
        {
            get { return all; }
        }

        /// Measurement
        public TranslationItem Measurement
        {
            get { return measurement; }
        }

        /// View
        public TranslationItem View
        {
            get { return view; }
        }

        /// Recording...
        public TranslationItem Recording
        {
            get { return recording; }
        }

        /// New Data
        public TranslationItem NewData
        {
            get { return newData; }
        }

        /// Old Data
        public TranslationItem OldData
        {
            get { return oldData; }
        }

        /// Upload
        public TranslationItem Upload
        {
            get { return upload; }
        }

        /// Trigger Value
        public TranslationItem TriggerValue
        {
            get { return triggerValue; }
        }

        /// Auto Start
        public TranslationItem Autostart
        {
            get { return autostart; }
        }

        /// Trigger Method
        public TranslationItem TriggerMethod
        {
            get { return triggerMethod; }
        }

        /// Trigger Source
        public TranslationItem TriggerSource
        {
            get { return triggerSource; }
        }

        /// Recordnumber
        public TranslationItem Recordnumber
        {
            // This is a separate item from RecordNumber, with its own backing field. C# names are
            // case-sensitive, so both can exist, and renaming either one breaks its callers.
            get { return recordnumber; }
        }

        /// Select a Trigger Source
        public TranslationItem Selectatriggersource
        {
            get { return selectatriggersource; }
        }

        /// Trigger Value
        public TranslationItem Triggervalue
        {
            // This is a separate item from TriggerValue, with its own backing field. The two
            // differ only in case, so a case-only rename would merge or clash with it.
            get { return triggervalue; }
        }

        /// Stop Trigger Offset
        public TranslationItem Stoptriggeroffset
        {
            get { return stoptriggeroffset; }
        }

        /// Start Trigger Offset
        public TranslationItem Starttriggeroffset
        {
            get { return starttriggeroffset; }
        }

        /// SampleResolution
        public TranslationItem SampleResolution
        {
            get { return sampleResolution; }
        }

        /// is not checked
        public TranslationItem Single
        {
            // The doc text says "is not checked" while the name is Single. The name is what
            // callers use; the text is only what is shown.
            get { return single; }
        }

        /// is checked
        public TranslationItem Multiple
        {
            // The doc text says "is checked" while the name is Multiple. Callers bind to the name,
            // not to the text.
            get { return multiple; }
        }

        /// Continuous
        public TranslationItem Continuous
        {
            get { return continuous; }
        }

        /// Control
        public TranslationItem Control
        {
            get { return control; }
        }

        /// Number of Measurements:
        public TranslationItem NumberOfMeasurement
        {
            get { return numberOfMeasurement; }
        }

        /// Resolution:
        public TranslationItem Resolution
        {
            get { return resolution; }
        }

        /// Cycles
        public TranslationItem Cycles
        {
            get { return cycles; }
        }

        /// Percent
        public TranslationItem Percent
        {
            get { return percent; }
        }

        /// Time in ms
        public TranslationItem Timeinms
        {
            get { return timeinms; }
        }

        /// Number of samples
        public TranslationItem Numberofsamples
        {
            get { return numberofsamples; }
        }

        /// Offset exceeds range (-100 - 100%)
        public TranslationItem Offsetexceedrange
        {
            // The limits in this message and the following range messages are text only. This
            // class does not check them, so a change to a limit must be matched in the translated
            // text.
            get { return offsetexceedrange; }
        }

        /// Measurement count exceeds range (0 - 32)
        public TranslationItem MeasurementCountexceedrange
        {
            get { return measurementCountexceedrange; }
        }

        /// Record number exceeds range (0 - 63)
        public TranslationItem RecordNumberExceedsRange
        {
            get { return recordNumberExceedsRange; }
        }

        /// Follow up time exceeds range (0 - 3584)
        public TranslationItem FollowUpTimeExceedsRange
        {
            get { return followUpTimeExceedsRange; }
        }

        /// Trace status
        public TranslationItem Tracestatus
        {
            get { return tracestatus; }
        }

        /// Start
        public TranslationItem start
        {
            // The property is lowercase, so its backing field takes an underscore prefix; without
            // it the field name would clash with the property name inside this class.
            get { return _start; }
        }

    }
}
