using System;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [EssentialForLogicModuleAddressStrings]
    public class CmmtAsFormulasManager : FormulasManager
    {
        public CmmtAsFormulasManager(ILogic logic) : base(logic) { }

        public Formula DeviceSpecificLimitsFormula { get; set; }

        public Formula WeightUnitRenameFormula { get; set; }

        public Formula HomingMethodFormula { get; set; }

        public Formula AxisZeroPointAdditionalExtremaFormula { get; set; }

        public Formula NegativeSoftwareLimitAdditionalExtremaFormula { get; set; }

        public Formula PositiveSoftwareLimitAdditionalExtremaFormula { get; set; }

        public Formula AutotuningStrokeAdditionalExtremaFormula { get; set; }

        public override Zallevia.Tool.Drives.Interfaces.Logic.Formulas.IFormula ActiveUserUnitFormula { get; protected set; }

        public Formula Encoder1SourceToggleFormula { get; set; }

        public Formula Encoder2SourceToggleFormula { get; set; }

        public Formula TraceResolutionFormula { get; set; }
        
        public Formula UniversalTraceFormula { get; set; }

        public override Zallevia.Tool.Drives.Interfaces.Logic.Formulas.IFormula UniversalTraceReverseFormula { get; protected set; }

        public Formula ClosedLoopStatusFormula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder 2
        /// </summary>
        public Formula AxisFeedConstantEncoder2Formula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder 2 Reverse
        /// </summary>
        public Formula AxisFeedConstantEncoder2ReverseFormula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder 3
        /// </summary>
        public Formula AxisFeedConstantEncoder3Formula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder 3 Reverse
        /// </summary>
        public Formula AxisFeedConstantEncoder3ReverseFormula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder emulation
        /// </summary>
        public Formula AxisFeedConstantEncoderEmulationFormula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder emulation Reverse
        /// </summary>
        public Formula AxisFeedConstantEncoderEmulationReverseFormula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder 1 Reverse
        /// </summary>
        public Formula AxisFeedConstantEncoder1ReverseFormula { get; set; }

        /// <summary>
        /// Axis feed constant Encoder 1
        /// </summary>
        public Formula AxisFeedConstantEncoder1Formula { get; set; }

        /// <summary>
        /// Digital IO HW switch
        /// </summary>
        public Formula DigitalIoHwSwitchFormula { get; set; }

        /// <summary>
        /// Digital IO HW switch Reverse
        /// </summary>
        public Formula DigitalIoHwSwitchReverseFormula { get; set; }

        /// <summary>
        /// Homing switch
        /// </summary>
        public Formula HomingSwitchFormula { get; set; }

        /// <summary>
        /// Homing switch reverse
        /// </summary>
        public Formula HomingSwitchReverseFormula { get; set; }

        /// <summary>
        /// Limit switches
        /// </summary>
        public Formula LimitSwitchesFormula { get; set; }


        /// <summary>
        /// Limit switches reverse
        /// </summary>
        public Formula LimitSwitchesReverseFormula { get; set; }

        public Formula WorkingstrokeAdditionalExtremaFormula { get; set; }

        /// <summary>
        /// Formula for cat X1A18 conflicting options
        /// </summary>
        public Formula X1A18ConflictingPossibilitiesFormula { get; set; }

        /// <summary>
        /// Formula for cat X1A14 conflicting options
        /// </summary>
        public Formula X1A14ConflictingPossibilitiesFormula { get; set; }

        /// <summary>
        /// Formula for cat X1A13 conflicting options
        /// </summary>
        public Formula X1A13ConflictingPossibilitiesFormula { get; set; }

        /// <summary>
        /// Formula for handling X1C7 internal conflicts
        /// </summary>
        public Formula X1C7InternalConflictingPossibilitiesFormula { get; set; }

        /// <summary>
        /// Formula for handling X1C6 internal conflicts
        /// </summary>
        public Formula X1C6InternalConflictingPossibilitiesFormula { get; set; }

        /// <summary>
        /// Formula for handling X1C7 conflicts
        /// </summary>
        public Formula X1C7ConflictingPossibilitiesFormula { get; set; }

        /// <summary>
        /// Formula for handling X1C6 conflicts
        /// </summary>
        public Formula X1C6ConflictingPossibilitiesFormula { get; set; }

        /// <summary>
        /// Formula for checking the calculation status
        /// </summary>
        public Formula CalculationStatusFormula { get; private set; }

        /// <summary>
        /// Teaching software limits
        /// </summary>
        public Formula CmmtAsTeachSwLimitsFormula { get; private set; }

        /// <summary>
        /// Formula for getting intermediate circuit voltage common data
        /// </summary>
        public Formula IntermediateCircuitVoltageCommonDataFormula { get; private set; }

        /// <summary>
        /// Formula to adapt the position limits the configuration window
        /// </summary>
        public Formula AdditionalPositionLimitsFormula { get; private set; }

        /// <summary>
        /// Formula to adapt the velocity limits the configuration window
        /// </summary>
        public Formula AdditionalVelocityLimitsFormula { get; private set; }

        /// <summary>
        /// Formula to adapt the acceleration limits the configuration window
        /// </summary>
        public Formula AdditionalAccelerationLimitsFormula { get; private set; }

        /// <summary>
        /// Formula to adapt the torque and current limits to the configuration window
        /// </summary>
        public Formula AdditionalTorqueAndCurrentLimitsFormula { get; private set; }

        /// <summary>
        /// Formula to adapt the timeout of homing maximum limits the configuration window
        /// </summary>
        public Formula TimeoutOfHomingAdditionalMaximumFormula { get; private set; }

        /// <summary>
        /// Source of cam0 formula
        /// </summary>
        public Formula CmmtAsCam0ConnectorFormula { get; private set; }

        /// <summary>
        /// Source of cam1 formula
        /// </summary>
        public Formula CmmtAsCam1ConnectorFormula { get; private set; }

        /// <summary>
        /// Teaching modulo 0
        /// </summary>
        public Formula CmmtAsTeachModuloPosition0Formula { get; private set; }

        /// <summary>
        /// Teaching modulo 1
        /// </summary>
        public Formula CmmtAsTeachModuloPosition1Formula { get; private set; }

        /// <summary>
        /// Undervoltage and overvoltage limits
        /// </summary>
        public Formula CmmtAsIntermediateVoltageLimitsFormula { get; private set; }

        /// <summary>
        /// Trigger source of touch probe 0
        /// </summary>
        public Formula CmmtAsTouchProbe0TriggerSourceFormula { get; private set; }

        /// <summary>
        /// Trigger source of touch probe 1
        /// </summary>
        public Formula CmmtAsTouchProbe1TriggerSourceFormula { get; private set; }

        /// <summary>
        /// read from device the values of synchronised parameters
        /// </summary>
        public Formula CmmtAsReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula { get; private set; }

        /// <summary>
        /// calculate dynamic losses
        /// </summary>
        public Formula CmmtAsDynamicLossesFormula { get; private set; }

        /// <summary>
        /// calculate Touch probe data
        /// </summary>
        public Formula CmmtAsTouchProbeFormula { get; private set; }
       
        /// <summary>
        /// calculate the trace data trigger mode
        /// </summary>
        public Formula CmmtAsTraceDataTriggerModeFormula { get; private set; }
        
        /// <summary>
        /// calculate EMK constant
        /// </summary>
        public Formula CmmtAsEMKConstantFormula { get; private set; }

        /// <summary>
        /// calculate max Torque
        /// </summary>
        public Formula CmmtAsMaxTorqueFormula { get; private set; }
        
        /// <summary>
        /// calculate rated Torque
        /// </summary>
        public Formula CmmtAsRatedTorqueFormula { get; private set; }
        
        /// <summary>
        /// Integral term velocity controller
        /// </summary>
        public Formula CmmtAsVelocityIntegralTimeFormula { get; private set; }

        /// <summary>
        /// Constant integration velocity controller
        /// </summary>
        public Formula CmmtAsVelocityConstantIntegrationFormula { get; private set; }

        /// <summary>
        /// Integral term current controller
        /// </summary>
        public CmmtAsCurrentIntegralTimeFormula CmmtAsCurrentIntegralTimeFormula { get; private set; }

        /// <summary>
        /// Constant term current controller
        /// </summary>
        public CmmtAsCurrentConstantIntegrationFormula CmmtAsCurrentConstantIntegrationFormula { get; private set; }

        /// <summary>
        /// Velocity integral time for address 0
        /// </summary>
        public CmmtAsVelocityIntegralTimeAddress0Formula CmmtAsVelocityIntegralTimeAddress0Formula { get; private set; }

        /// <summary>
        /// Velocity constant integration for address 0
        /// </summary>
        public CmmtAsVelocityConstantIntegrationAddress0Formula CmmtAsVelocityConstantIntegrationAddress0Formula { get; private set; }

        /// <summary>
        /// Velocity integral time for address 1
        /// </summary>
        public CmmtAsVelocityIntegralTimeAddress1Formula CmmtAsVelocityIntegralTimeAddress1Formula { get; private set; }

        /// <summary>
        /// Velocity constant integration for address 1
        /// </summary>
        public CmmtAsVelocityConstantIntegrationAddress1Formula CmmtAsVelocityConstantIntegrationAddress1Formula { get; private set; }

        /// <summary>
        /// Velocity integral time for address 2
        /// </summary>
        public CmmtAsVelocityIntegralTimeAddress2Formula CmmtAsVelocityIntegralTimeAddress2Formula { get; private set; }

        /// <summary>
        /// Velocity constant integration for address 2
        /// </summary>
        public CmmtAsVelocityConstantIntegrationAddress2Formula CmmtAsVelocityConstantIntegrationAddress2Formula { get; private set; }

        /// <summary>
        /// TeachOffsetTorque
        /// </summary>
        public CmmtAsTeachOffsetTorqueFormula CmmtAsTeachOffsetTorqueFormula { get; private set; }

        /// <summary>
        /// MasterSlaveSource
        /// </summary>
#if false // Left out: no file holds this formula or names the parameters it works on (see README).
        public MasterSlaveSourceFormula MasterSlaveSourceFormula { get; private set; }
#endif

        /// <summary>
        /// CmmtAsSupplyVoltageFormula
        /// </summary>
        public CmmtAsSupplyVoltageFormula CmmtAsSupplyVoltageFormula { get; private set; }

        /// <summary>
        /// FilterTimeConstantFormula
        /// </summary>
        public CmmtAsFilterTimeConstantFormula FilterTimeConstantFormula { get; private set; }

        /// <summary>
        /// Builds every derived-parameter formula and adds it to FormulaList. Each one gets the
        /// same Messenger, Logic and the current FormulasAreDisabled value. Forward/reverse pairs
        /// follow one pattern: the first formula is created and its
        /// CalculationStarted/CalculationStopped events are wired to handlers that switch the
        /// partner off and back on. The partner is then constructed between a manual "started" and
        /// "stopped" call on the first formula's handlers. This keeps the first formula disabled
        /// while the second is being built, then re-enables it without letting it recalculate.
        /// </summary>
        protected override void InitialiseFormulas()
        {
            FilterTimeConstantFormula = new CmmtAsFilterTimeConstantFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(FilterTimeConstantFormula);

            CmmtAsSupplyVoltageFormula = new CmmtAsSupplyVoltageFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsSupplyVoltageFormula);

#if false // Left out: no file holds this formula or names the parameters it works on (see README).
            MasterSlaveSourceFormula = new MasterSlaveSourceFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(MasterSlaveSourceFormula);
#endif

            // The property is typed as Formula but holds a CmmtAsTouchProbeLimitFormula instance.
            CmmtAsTouchProbeFormula = new CmmtAsTouchProbeLimitFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTouchProbeFormula);

            CmmtAsEMKConstantFormula = new CmmtAsEMKConstantFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsEMKConstantFormula);
            
            CmmtAsMaxTorqueFormula = new CmmtAsMaxTorqueFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsMaxTorqueFormula);
            
            CmmtAsRatedTorqueFormula = new CmmtAsRatedTorqueFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsRatedTorqueFormula);
            
            AdditionalPositionLimitsFormula = new CmmtAsGenericAdditionalPositionLimitsFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(AdditionalPositionLimitsFormula);

            AdditionalVelocityLimitsFormula = new CmmtAsGenericAdditionalVelocityLimitsFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(AdditionalVelocityLimitsFormula);

            AdditionalAccelerationLimitsFormula = new CmmtAsGenericAdditionalAccelerationLimitsFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(AdditionalAccelerationLimitsFormula);

            AdditionalTorqueAndCurrentLimitsFormula = new CmmtAsGenericAdditionalTorqueAndCurrentLimitsFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(AdditionalTorqueAndCurrentLimitsFormula);

            TimeoutOfHomingAdditionalMaximumFormula = new CmmtAsTimeoutOfHomingAdditionalMaximumFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(TimeoutOfHomingAdditionalMaximumFormula);

            DeviceSpecificLimitsFormula = new DeviceSpecificLimitsFormula(Messenger, Logic,
                FormulasAreDisabled);
            FormulaList.Add(DeviceSpecificLimitsFormula);

            AxisZeroPointAdditionalExtremaFormula = new CmmtAsAxisZeroPointAdditionalExtremaFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(AxisZeroPointAdditionalExtremaFormula);

            NegativeSoftwareLimitAdditionalExtremaFormula = new CmmtAsNegativeSoftwareLimitAdditionalExtremaFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(NegativeSoftwareLimitAdditionalExtremaFormula);

            PositiveSoftwareLimitAdditionalExtremaFormula = new CmmtAsPositiveSoftwareLimitAdditionalExtremaFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(PositiveSoftwareLimitAdditionalExtremaFormula);

#if false // Left out: no file holds this formula or names the parameters it works on (see README).
            AutotuningStrokeAdditionalExtremaFormula = new CmmtAsAutotuningStrokeAdditionalExtremaFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(AutotuningStrokeAdditionalExtremaFormula);
#endif

            WeightUnitRenameFormula = new CmmtAsWeightUnitRenameFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(WeightUnitRenameFormula);

            // ActiveUserUnitFormula is declared in the base type with a protected setter, so this
            // class is where it gets its value.
            ActiveUserUnitFormula = new CmmtAsActiveUserUnitFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(ActiveUserUnitFormula);

            Encoder2SourceToggleFormula = new CmmtAsEncoder2SourceToggleFormula(Messenger, Logic, FormulasAreDisabled);
            // At this point Encoder1SourceToggleFormula is still null. If the handlers run before
            // it is assigned, their null checks make them return without doing anything.
            Encoder2SourceToggleFormula.CalculationStarted += Encoder2SourceToggleFormulaOnCalculationStarted;
            Encoder2SourceToggleFormula.CalculationStopped += Encoder2SourceToggleFormulaOnCalculationStopped;
            FormulaList.Add(Encoder2SourceToggleFormula);

            // Encoder2SourceToggleFormula already exists here, so this call really sets its
            // FormulaIsDisabled to true before Encoder1SourceToggleFormula is constructed. Any
            // values the constructor writes therefore do not start a recalculation of the encoder
            // 2 side.
            Encoder1SourceToggleFormulaOnCalculationStarted(this, EventArgs.Empty);
            Encoder1SourceToggleFormula = new CmmtAsEncoder1SourceToggleFormula(Messenger, Logic, FormulasAreDisabled);
            // Re-enables Encoder2SourceToggleFormula with DeactivateAutomaticCalculation held
            // true. The encoder 2 side is switched back on without recalculating from what the
            // encoder 1 constructor produced.
            Encoder1SourceToggleFormulaOnCalculationStopped(this, EventArgs.Empty);
            // Handlers are attached only after construction, so events raised inside the
            // constructor never reach them.
            Encoder1SourceToggleFormula.CalculationStarted += Encoder1SourceToggleFormulaOnCalculationStarted;
            Encoder1SourceToggleFormula.CalculationStopped += Encoder1SourceToggleFormulaOnCalculationStopped;
            FormulaList.Add(Encoder1SourceToggleFormula);

            TraceResolutionFormula = new CmmtAsTraceResolutionFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(TraceResolutionFormula);

            UniversalTraceFormula = new CmmtAsUniversalTraceFormula(Messenger, Logic, FormulasAreDisabled);
            UniversalTraceFormula.CalculationStarted += UniversalTraceFormulaCalculationStarted;
            UniversalTraceFormula.CalculationStopped += UniversalTraceFormulaCalculationStopped;
            FormulaList.Add(UniversalTraceFormula);

            // Disables UniversalTraceFormula while the reverse formula is constructed. The reverse
            // formula reads from UniversalTraceFormula, so that formula has to be created and
            // added first, as the trailing comment on the next line says.
            UniversalTraceReverseFormulaCalculationStarted(this, EventArgs.Empty);
            UniversalTraceReverseFormula = new CmmtAsUniversalTraceReverseFormula(Messenger, Logic, FormulasAreDisabled);//formula depends on CmmtAsUniversalTraceFormula, should be defined before.
            // Switches UniversalTraceFormula back on with automatic calculation suppressed, so it
            // does not recalculate from the values the reverse constructor set.
            UniversalTraceReverseFormulaCalculationStopped(this, EventArgs.Empty);
            UniversalTraceReverseFormula.CalculationStarted += UniversalTraceReverseFormulaCalculationStarted;
            UniversalTraceReverseFormula.CalculationStopped += UniversalTraceReverseFormulaCalculationStopped;
            FormulaList.Add(UniversalTraceReverseFormula);

            // Plain formulas without a partner are only created and added; no CalculationStarted
            // or CalculationStopped handlers are attached to them.
            CalculationStatusFormula = new CalculationStatusFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CalculationStatusFormula);

            AxisFeedConstantEncoder1Formula = new CmmtAsAxisFeedConstantEncoder1Formula(Messenger, Logic, FormulasAreDisabled);
            AxisFeedConstantEncoder1Formula.CalculationStarted += AxisFeedConstantFormulaCalculationStarted;
            AxisFeedConstantEncoder1Formula.CalculationStopped += AxisFeedConstantFormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoder1Formula);

            // Reverse handlers for encoder 1 target AxisFeedConstantEncoder1Formula. Calling the
            // "started" handler here disables that formula while its reverse is being constructed.
            AxisFeedConstantReverseFormulaCalculationStarted(this, EventArgs.Empty);
            AxisFeedConstantEncoder1ReverseFormula = new CmmtAsAxisFeedConstantEncoder1ReverseFormula(Messenger, Logic, FormulasAreDisabled); //formula depends on AxisFeedConstantFormula (Enc1), should be defined before.
            // Re-enables AxisFeedConstantEncoder1Formula silently. Without the
            // DeactivateAutomaticCalculation bracket inside the handler, it would recalculate and
            // could overwrite the values the reverse formula just produced.
            AxisFeedConstantReverseFormulaCalculationStopped(this, EventArgs.Empty);
            AxisFeedConstantEncoder1ReverseFormula.CalculationStarted += AxisFeedConstantReverseFormulaCalculationStarted;
            AxisFeedConstantEncoder1ReverseFormula.CalculationStopped += AxisFeedConstantReverseFormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoder1ReverseFormula);

            AxisFeedConstantEncoder2Formula = new CmmtAsAxisFeedConstantEncoder2Formula(Messenger, Logic, FormulasAreDisabled);
            // AxisFeedConstantEncoder2Formula is wired to the handlers named
            // AxisFeedConstantEncoder1Formula…. Those handlers switch
            // AxisFeedConstantEncoder2ReverseFormula off and on, so the names refer to a different
            // encoder number than the formula they serve.
            AxisFeedConstantEncoder2Formula.CalculationStarted += AxisFeedConstantEncoder1FormulaCalculationStarted;
            AxisFeedConstantEncoder2Formula.CalculationStopped += AxisFeedConstantEncoder1FormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoder2Formula);

            // Uses the handlers named AxisFeedConstantEncoder1Reverse…, which act on
            // AxisFeedConstantEncoder2Formula. They disable it while
            // AxisFeedConstantEncoder2ReverseFormula is constructed and re-enable it afterwards.
            AxisFeedConstantEncoder1ReverseFormulaCalculationStarted(this, EventArgs.Empty);
            AxisFeedConstantEncoder2ReverseFormula = new CmmtAsAxisFeedConstantEncoder2ReverseFormula(Messenger, Logic, FormulasAreDisabled);
            AxisFeedConstantEncoder1ReverseFormulaCalculationStopped(this, EventArgs.Empty);
            AxisFeedConstantEncoder2ReverseFormula.CalculationStarted += AxisFeedConstantEncoder1ReverseFormulaCalculationStarted;
            AxisFeedConstantEncoder2ReverseFormula.CalculationStopped += AxisFeedConstantEncoder1ReverseFormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoder2ReverseFormula);

            AxisFeedConstantEncoderEmulationFormula = new CmmtAsAxisFeedConstantEncoderEmulationFormula(Messenger, Logic,
                FormulasAreDisabled);
            // The emulation formula is wired to the handlers named
            // AxisFeedConstantEncoder2Formula…. Those handlers act on
            // AxisFeedConstantEncoderEmulationReverseFormula, which is still null here, so they
            // return until it is assigned.
            AxisFeedConstantEncoderEmulationFormula.CalculationStarted += AxisFeedConstantEncoder2FormulaCalculationStarted;
            AxisFeedConstantEncoderEmulationFormula.CalculationStopped += AxisFeedConstantEncoder2FormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoderEmulationFormula);

            // CmmtAsAxisFeedConstantEncoderEmulationReverseFormula depends on CmmtAsAxisFeedConstantEncoderEmulationFormula's 
            // CalculationStarted and CalculationStopped event thats why CalculationStarted() and CalculationStopped()
            // started and stopped before curosr enters CmmtAsAxisFeedConstantEncoderEmulationReverseFormula
            AxisFeedConstantEncoder2ReverseFormulaCalculationStarted(this, EventArgs.Empty);
            AxisFeedConstantEncoderEmulationReverseFormula = new CmmtAsAxisFeedConstantEncoderEmulationReverseFormula(Messenger, Logic, FormulasAreDisabled);
            // Re-enables AxisFeedConstantEncoderEmulationFormula without recalculating, after its
            // reverse counterpart has been built.
            AxisFeedConstantEncoder2ReverseFormulaCalculationStopped(this, EventArgs.Empty);
            AxisFeedConstantEncoderEmulationReverseFormula.CalculationStarted += AxisFeedConstantEncoder2ReverseFormulaCalculationStarted;
            AxisFeedConstantEncoderEmulationReverseFormula.CalculationStopped += AxisFeedConstantEncoder2ReverseFormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoderEmulationReverseFormula);


            AxisFeedConstantEncoder3Formula = new AxisFeedConstantEncoder3Formula(Messenger, Logic, FormulasAreDisabled);
            AxisFeedConstantEncoder3Formula.CalculationStarted +=  AxisFeedConstantEncoder3FormulaCalculationStarted;
            AxisFeedConstantEncoder3Formula.CalculationStopped += AxisFeedConstantEncoder3FormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoder3Formula);
            
            // Same construction bracket for encoder 3. AxisFeedConstantEncoder3Formula is disabled
            // while its reverse is created, then switched back on without recalculation.
            AxisFeedConstantEncoder3ReverseFormulaCalculationStarted(this, EventArgs.Empty);
            AxisFeedConstantEncoder3ReverseFormula = new AxisFeedConstantEncoder3ReverseFormula(Messenger, Logic, FormulasAreDisabled);
            AxisFeedConstantEncoder3ReverseFormulaCalculationStopped(this, EventArgs.Empty);
            AxisFeedConstantEncoder3ReverseFormula.CalculationStarted +=  AxisFeedConstantEncoder3ReverseFormulaCalculationStarted;
            AxisFeedConstantEncoder3ReverseFormula.CalculationStopped += AxisFeedConstantEncoder3ReverseFormulaCalculationStopped;
            FormulaList.Add(AxisFeedConstantEncoder3ReverseFormula);

            // For the digital IO, homing and limit switch pairs, the reverse formula is created
            // first. The forward formula is the one constructed inside the disable/re-enable
            // bracket.
            DigitalIoHwSwitchReverseFormula = new DigitalIOHWSwitchReverseFormula(Messenger, Logic, FormulasAreDisabled);
            DigitalIoHwSwitchReverseFormula.CalculationStarted += DigitalIoHwSwitchReverseFormulaCalculationStarted;
            DigitalIoHwSwitchReverseFormula.CalculationStopped += DigitalIoHwSwitchReverseFormulaCalculationStopped;
            FormulaList.Add(DigitalIoHwSwitchReverseFormula);

            // Disables DigitalIoHwSwitchReverseFormula, which already exists, while
            // DigitalIoHwSwitchFormula is being constructed.
            DigitalIoHwSwitchFormulaCalculationStarted(this, EventArgs.Empty);
            DigitalIoHwSwitchFormula = new DigitalIOHWSwitchFormula(Messenger, Logic, FormulasAreDisabled);
            DigitalIoHwSwitchFormulaCalculationStopped(this, EventArgs.Empty);
            DigitalIoHwSwitchFormula.CalculationStarted += DigitalIoHwSwitchFormulaCalculationStarted;
            DigitalIoHwSwitchFormula.CalculationStopped += DigitalIoHwSwitchFormulaCalculationStopped;
            FormulaList.Add(DigitalIoHwSwitchFormula);

            HomingSwitchReverseFormula = new HomingSwitchReverseFormula(Messenger, Logic, FormulasAreDisabled);
            HomingSwitchReverseFormula.CalculationStarted += HomingSwitchReverseFormulaCalculationStarted;
            HomingSwitchReverseFormula.CalculationStopped += HomingSwitchReverseFormulaCalculationStopped;
            FormulaList.Add(HomingSwitchReverseFormula);

            // Disables HomingSwitchReverseFormula while HomingSwitchFormula is being constructed.
            // It is re-enabled two lines below without recalculating.
            HomingSwitchFormulaCalculationStarted(this, EventArgs.Empty);
            HomingSwitchFormula = new HomingSwitchFormula(Messenger, Logic, FormulasAreDisabled);
            HomingSwitchFormulaCalculationStopped(this, EventArgs.Empty);
            HomingSwitchFormula.CalculationStarted += HomingSwitchFormulaCalculationStarted;
            HomingSwitchFormula.CalculationStopped += HomingSwitchFormulaCalculationStopped;
            FormulaList.Add(HomingSwitchFormula);

            LimitSwitchesReverseFormula = new LimitSwitchesReverseFormula(Messenger, Logic, FormulasAreDisabled);
            LimitSwitchesReverseFormula.CalculationStarted += LimitSwitchesReverseFormulaCalculationStarted;
            LimitSwitchesReverseFormula.CalculationStopped += LimitSwitchesReverseFormulaCalculationStopped;
            FormulaList.Add(LimitSwitchesReverseFormula);

            // Disables LimitSwitchesReverseFormula while LimitSwitchesFormula is being
            // constructed. It is re-enabled two lines below without recalculating.
            LimitSwitchesFormulaCalculationStarted(this, EventArgs.Empty);
            LimitSwitchesFormula = new LimitSwitchesFormula(Messenger, Logic, FormulasAreDisabled);
            LimitSwitchesFormulaCalculationStopped(this, EventArgs.Empty);
            LimitSwitchesFormula.CalculationStarted += LimitSwitchesFormulaCalculationStarted;
            LimitSwitchesFormula.CalculationStopped += LimitSwitchesFormulaCalculationStopped;
            FormulaList.Add(LimitSwitchesFormula);

            HomingMethodFormula = new CmmtAsHomingMethodFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(HomingMethodFormula);

#if false // Left out: no file holds this formula or names the parameters it works on (see README).
            WorkingstrokeAdditionalExtremaFormula = new WorkingstrokeAdditionalExtremaFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(WorkingstrokeAdditionalExtremaFormula);
#endif

            X1A13ConflictingPossibilitiesFormula = new CmmtAsX1A13ConflictingPossibilitiesFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(X1A13ConflictingPossibilitiesFormula);

            X1A14ConflictingPossibilitiesFormula = new CmmtAsX1A14ConflictingPossibilitiesFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(X1A14ConflictingPossibilitiesFormula);

            X1A18ConflictingPossibilitiesFormula = new CmmtAsX1A18ConflictingPossibilitiesFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(X1A18ConflictingPossibilitiesFormula);

            X1C6ConflictingPossibilitiesFormula = new CmmtAsX1C6ConflictingPossibilitiesFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(X1C6ConflictingPossibilitiesFormula);

            X1C7ConflictingPossibilitiesFormula = new CmmtAsX1C7ConflictingPossibilitiesFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(X1C7ConflictingPossibilitiesFormula);

            X1C6InternalConflictingPossibilitiesFormula = new CmmtAsX1C6InternalConflictingPossibilitiesFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(X1C6InternalConflictingPossibilitiesFormula);

            X1C7InternalConflictingPossibilitiesFormula = new CmmtAsX1C7InternalConflictingPossibilitiesFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(X1C7InternalConflictingPossibilitiesFormula);

            CmmtAsTeachSwLimitsFormula = new CmmtAsTeachSwLimitsFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTeachSwLimitsFormula);

            this.IntermediateCircuitVoltageCommonDataFormula = new CmmtAsIntermediateCircuitVoltageCommonDataFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(this.IntermediateCircuitVoltageCommonDataFormula);

            this.CmmtAsCam0ConnectorFormula = new CmmtAsCam0ConnectorFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(this.CmmtAsCam0ConnectorFormula);
            this.CmmtAsCam1ConnectorFormula = new CmmtAsCam1ConnectorFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(this.CmmtAsCam1ConnectorFormula);

            this.CmmtAsTeachModuloPosition0Formula = new CmmtAsTeachModuloPosition0Formula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTeachModuloPosition0Formula);
            this.CmmtAsTeachModuloPosition1Formula = new CmmtAsTeachModuloPosition1Formula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTeachModuloPosition1Formula);

            this.CmmtAsIntermediateVoltageLimitsFormula  = new CmmtAsIntermediateVoltageLimitsFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsIntermediateVoltageLimitsFormula);

            this.CmmtAsTouchProbe0TriggerSourceFormula  = new CmmtAsTouchProbe0TriggerSourceFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTouchProbe0TriggerSourceFormula);

            this.CmmtAsTouchProbe1TriggerSourceFormula = new CmmtAsTouchProbe1TriggerSourceFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTouchProbe1TriggerSourceFormula);

            this.CmmtAsReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula = new CmmtAsReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(this.CmmtAsReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula);

            this.CmmtAsTraceDataTriggerModeFormula = new CmmtAsTraceDataTriggerModeFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTraceDataTriggerModeFormula);
            
            CmmtAsVelocityIntegralTimeFormula = new CmmtAsVelocityIntegralTimeFormula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeFormula.CalculationStarted += CmmtAsVelocityIntegralTimeFormulaOnCalculationStarted;
            CmmtAsVelocityIntegralTimeFormula.CalculationStopped += CmmtAsVelocityIntegralTimeFormulaOnCalculationStopped;
            FormulaList.Add(CmmtAsVelocityIntegralTimeFormula);

            // CmmtAsVelocityConstantIntegrationFormula is still null at this call, so the
            // handler's null check makes it return without effect. The matching "stopped" call two
            // lines below is also a no-op.
            CmmtAsVelocityIntegralTimeFormulaOnCalculationStarted(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationFormula = new CmmtAsVelocityConstantIntegrationFormula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeFormulaOnCalculationStopped(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationFormula.CalculationStarted += CmmtAsVelocityConstantIntegrationFormulaOnCalculationStarted;
            CmmtAsVelocityConstantIntegrationFormula.CalculationStopped += CmmtAsVelocityConstantIntegrationFormula_CalculationStopped;
            FormulaList.Add(CmmtAsVelocityConstantIntegrationFormula);

            CmmtAsVelocityIntegralTimeAddress0Formula = new CmmtAsVelocityIntegralTimeAddress0Formula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeAddress0Formula.CalculationStarted += CmmtAsVelocityIntegralTimeAddress0FormulaOnCalculationStarted;
            CmmtAsVelocityIntegralTimeAddress0Formula.CalculationStopped += CmmtAsVelocityIntegralTimeAddress0FormulaOnCalculationStopped;
            FormulaList.Add(CmmtAsVelocityIntegralTimeAddress0Formula);

            // CmmtAsVelocityConstantIntegrationAddress0Formula is still null when this runs, so
            // the handler returns early. The same holds for the address 1 and address 2 blocks
            // that follow.
            CmmtAsVelocityIntegralTimeAddress0FormulaOnCalculationStarted(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationAddress0Formula = new CmmtAsVelocityConstantIntegrationAddress0Formula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeAddress0FormulaOnCalculationStopped(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationAddress0Formula.CalculationStarted += CmmtAsVelocityConstantIntegrationAddress0FormulaOnCalculationStarted;
            CmmtAsVelocityConstantIntegrationAddress0Formula.CalculationStopped += CmmtAsVelocityConstantIntegrationAddress0Formula_CalculationStopped;
            FormulaList.Add(CmmtAsVelocityConstantIntegrationAddress0Formula);

            CmmtAsVelocityIntegralTimeAddress1Formula = new CmmtAsVelocityIntegralTimeAddress1Formula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeAddress1Formula.CalculationStarted += CmmtAsVelocityIntegralTimeAddress1FormulaOnCalculationStarted;
            CmmtAsVelocityIntegralTimeAddress1Formula.CalculationStopped += CmmtAsVelocityIntegralTimeAddress1FormulaOnCalculationStopped;
            FormulaList.Add(CmmtAsVelocityIntegralTimeAddress1Formula);

            CmmtAsVelocityIntegralTimeAddress1FormulaOnCalculationStarted(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationAddress1Formula = new CmmtAsVelocityConstantIntegrationAddress1Formula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeAddress1FormulaOnCalculationStopped(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationAddress1Formula.CalculationStarted += CmmtAsVelocityConstantIntegrationAddress1FormulaOnCalculationStarted;
            CmmtAsVelocityConstantIntegrationAddress1Formula.CalculationStopped += CmmtAsVelocityConstantIntegrationAddress1Formula_CalculationStopped;
            FormulaList.Add(CmmtAsVelocityConstantIntegrationAddress1Formula);

            CmmtAsVelocityIntegralTimeAddress2Formula = new CmmtAsVelocityIntegralTimeAddress2Formula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeAddress2Formula.CalculationStarted += CmmtAsVelocityIntegralTimeAddress2FormulaOnCalculationStarted;
            CmmtAsVelocityIntegralTimeAddress2Formula.CalculationStopped += CmmtAsVelocityIntegralTimeAddress2FormulaOnCalculationStopped;
            FormulaList.Add(CmmtAsVelocityIntegralTimeAddress2Formula);

            CmmtAsVelocityIntegralTimeAddress2FormulaOnCalculationStarted(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationAddress2Formula = new CmmtAsVelocityConstantIntegrationAddress2Formula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsVelocityIntegralTimeAddress2FormulaOnCalculationStopped(this, EventArgs.Empty);
            CmmtAsVelocityConstantIntegrationAddress2Formula.CalculationStarted += CmmtAsVelocityConstantIntegrationAddress2FormulaOnCalculationStarted;
            CmmtAsVelocityConstantIntegrationAddress2Formula.CalculationStopped += CmmtAsVelocityConstantIntegrationAddress2Formula_CalculationStopped;
            FormulaList.Add(CmmtAsVelocityConstantIntegrationAddress2Formula);

            CmmtAsCurrentIntegralTimeFormula = new CmmtAsCurrentIntegralTimeFormula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsCurrentIntegralTimeFormula.CalculationStarted += CmmtAsCurrentIntegralTimeFormulaOnCalculationStarted;
            CmmtAsCurrentIntegralTimeFormula.CalculationStopped += CmmtAsCurrentIntegralTimeFormulaOnCalculationStopped;
            FormulaList.Add(CmmtAsCurrentIntegralTimeFormula);

            // CmmtAsCurrentConstantIntegrationFormula is not assigned yet when this handler is
            // called, so the null check makes it return without changing anything.
            CmmtAsCurrentIntegralTimeFormulaOnCalculationStarted(this, EventArgs.Empty);
            CmmtAsCurrentConstantIntegrationFormula = new CmmtAsCurrentConstantIntegrationFormula(Messenger, Logic, FormulasAreDisabled);
            CmmtAsCurrentIntegralTimeFormulaOnCalculationStopped(this, EventArgs.Empty);
            CmmtAsCurrentConstantIntegrationFormula.CalculationStarted += CmmtAsCurrentConstantIntegrationFormulaOnCalculationStarted;
            CmmtAsCurrentConstantIntegrationFormula.CalculationStopped += CmmtAsCurrentConstantIntegrationFormula_CalculationStopped;
            FormulaList.Add(CmmtAsCurrentConstantIntegrationFormula);

            CmmtAsTeachOffsetTorqueFormula = new CmmtAsTeachOffsetTorqueFormula(Messenger, Logic, FormulasAreDisabled);
            FormulaList.Add(CmmtAsTeachOffsetTorqueFormula);
        }

        /// <summary>
        /// Runs when the velocity constant integration formula finishes calculating. It switches
        /// the integral time formula back on with automatic calculation suppressed, so the value
        /// just written is not immediately recalculated back. It does nothing while formulas are
        /// globally disabled or before the constant integration formula exists.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationFormula_CalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationFormula == null)
            {
                return;
            }

            // Setting FormulaIsDisabled to false inside this true/false bracket lets the formula
            // resume reacting to later input changes. It does not trigger a calculation from the
            // current values.
            CmmtAsVelocityIntegralTimeFormula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityIntegralTimeFormula.FormulaIsDisabled = false;
            CmmtAsVelocityIntegralTimeFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Stops the integral time formula from reacting while the constant integration formula
        /// writes its result. Without this, each side would recalculate the other and the two would
        /// keep triggering each other.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationFormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityIntegralTimeFormula == null)
            {
                return;
            }

            CmmtAsVelocityIntegralTimeFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Mirror of the handler above for the opposite direction. When the integral time formula
        /// has finished, the constant integration formula is re-enabled without recalculating.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeFormulaOnCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationFormula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationFormula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityConstantIntegrationFormula.FormulaIsDisabled = false;
            CmmtAsVelocityConstantIntegrationFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the constant integration formula for as long as the integral time formula is
        /// calculating.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeFormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationFormula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Address 0 pair. When the constant integration formula finishes, the integral time
        /// formula is re-enabled without an automatic recalculation.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationAddress0Formula_CalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress0Formula == null)
            {
                return;
            }

            CmmtAsVelocityIntegralTimeAddress0Formula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityIntegralTimeAddress0Formula.FormulaIsDisabled = false;
            CmmtAsVelocityIntegralTimeAddress0Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Address 0 pair. The integral time formula is disabled while the constant integration
        /// formula is calculating.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationAddress0FormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityIntegralTimeAddress0Formula == null)
            {
                return;
            }

            CmmtAsVelocityIntegralTimeAddress0Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Address 0 pair, reverse direction. When the integral time formula finishes, the constant
        /// integration formula is re-enabled silently.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeAddress0FormulaOnCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress0Formula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationAddress0Formula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityConstantIntegrationAddress0Formula.FormulaIsDisabled = false;
            CmmtAsVelocityConstantIntegrationAddress0Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Address 0 pair. The constant integration formula is disabled while the integral time
        /// formula is calculating.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeAddress0FormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress0Formula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationAddress0Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Address 1 pair. This follows the same rule as address 0: re-enable the partner without
        /// triggering its calculation.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationAddress1Formula_CalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress1Formula == null)
            {
                return;
            }

            CmmtAsVelocityIntegralTimeAddress1Formula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityIntegralTimeAddress1Formula.FormulaIsDisabled = false;
            CmmtAsVelocityIntegralTimeAddress1Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Address 1 pair. The integral time formula is disabled while the constant integration
        /// formula is calculating.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationAddress1FormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityIntegralTimeAddress1Formula == null)
            {
                return;
            }

            CmmtAsVelocityIntegralTimeAddress1Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Address 1 pair. When the integral time formula finishes, the constant integration
        /// formula is switched back on silently.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeAddress1FormulaOnCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress1Formula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationAddress1Formula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityConstantIntegrationAddress1Formula.FormulaIsDisabled = false;
            CmmtAsVelocityConstantIntegrationAddress1Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Address 1 pair. The constant integration formula is disabled while the integral time
        /// formula is calculating.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeAddress1FormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress1Formula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationAddress1Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Address 2 pair. When the constant integration formula finishes, the integral time
        /// formula is re-enabled silently.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationAddress2Formula_CalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress2Formula == null)
            {
                return;
            }

            CmmtAsVelocityIntegralTimeAddress2Formula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityIntegralTimeAddress2Formula.FormulaIsDisabled = false;
            CmmtAsVelocityIntegralTimeAddress2Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Address 2 pair. The integral time formula is disabled while the constant integration
        /// formula is calculating.
        /// </summary>
        private void CmmtAsVelocityConstantIntegrationAddress2FormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityIntegralTimeAddress2Formula == null)
            {
                return;
            }

            CmmtAsVelocityIntegralTimeAddress2Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Address 2 pair. When the integral time formula finishes, the constant integration
        /// formula is re-enabled silently.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeAddress2FormulaOnCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress2Formula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationAddress2Formula.DeactivateAutomaticCalculation = true;
            CmmtAsVelocityConstantIntegrationAddress2Formula.FormulaIsDisabled = false;
            CmmtAsVelocityConstantIntegrationAddress2Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Address 2 pair. The constant integration formula is disabled while the integral time
        /// formula is calculating.
        /// </summary>
        private void CmmtAsVelocityIntegralTimeAddress2FormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsVelocityConstantIntegrationAddress2Formula == null)
            {
                return;
            }

            CmmtAsVelocityConstantIntegrationAddress2Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Current controller pair. When the constant integration formula finishes, the integral
        /// time formula is re-enabled without recalculating.
        /// </summary>
        private void CmmtAsCurrentConstantIntegrationFormula_CalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsCurrentConstantIntegrationFormula == null)
            {
                return;
            }

            CmmtAsCurrentIntegralTimeFormula.DeactivateAutomaticCalculation = true;
            CmmtAsCurrentIntegralTimeFormula.FormulaIsDisabled = false;
            CmmtAsCurrentIntegralTimeFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Current controller pair. The integral time formula is disabled while the constant
        /// integration formula is calculating.
        /// </summary>
        private void CmmtAsCurrentConstantIntegrationFormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsCurrentIntegralTimeFormula == null)
            {
                return;
            }

            CmmtAsCurrentIntegralTimeFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Current controller pair. When the integral time formula finishes, the constant
        /// integration formula is re-enabled without recalculating.
        /// </summary>
        private void CmmtAsCurrentIntegralTimeFormulaOnCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsCurrentConstantIntegrationFormula == null)
            {
                return;
            }

            CmmtAsCurrentConstantIntegrationFormula.DeactivateAutomaticCalculation = true;
            CmmtAsCurrentConstantIntegrationFormula.FormulaIsDisabled = false;
            CmmtAsCurrentConstantIntegrationFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Current controller pair. The constant integration formula is disabled while the integral
        /// time formula is calculating.
        /// </summary>
        private void CmmtAsCurrentIntegralTimeFormulaOnCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || CmmtAsCurrentConstantIntegrationFormula == null)
            {
                return;
            }

            CmmtAsCurrentConstantIntegrationFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Keeps the homing switch forward formula from reacting to values written by the reverse
        /// calculation. The null check covers the call made in InitialiseFormulas before
        /// HomingSwitchFormula is assigned.
        /// </summary>
        private void HomingSwitchReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || HomingSwitchFormula == null)
            {
                return;
            }
            HomingSwitchFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables HomingSwitchFormula with automatic calculation held off. The forward side
        /// accepts the reverse result as it is instead of recomputing it.
        /// </summary>
        private void HomingSwitchReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || HomingSwitchFormula == null)
            {
                return;
            }
            HomingSwitchFormula.DeactivateAutomaticCalculation = true;
            HomingSwitchFormula.FormulaIsDisabled = false;
            HomingSwitchFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the reverse homing switch formula while the forward one calculates.
        /// </summary>
        private void HomingSwitchFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || HomingSwitchReverseFormula == null)
            {
                return;
            }
            HomingSwitchReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the reverse homing switch formula silently once the forward calculation has
        /// finished.
        /// </summary>
        private void HomingSwitchFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || HomingSwitchReverseFormula == null)
            {
                return;
            }
            HomingSwitchReverseFormula.DeactivateAutomaticCalculation = true;
            HomingSwitchReverseFormula.FormulaIsDisabled = false;
            HomingSwitchReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the reverse digital IO formula while the forward one calculates. When the
        /// global FormulasAreDisabled flag is set, neither side's flag is touched.
        /// </summary>
        private void DigitalIoHwSwitchFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled ||
                DigitalIoHwSwitchReverseFormula == null)
            {
                return;
            }

            DigitalIoHwSwitchReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the reverse digital IO formula without recalculating once the forward
        /// calculation has stopped.
        /// </summary>
        private void DigitalIoHwSwitchFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled ||
                DigitalIoHwSwitchReverseFormula == null)
            {
                return;
            }
            DigitalIoHwSwitchReverseFormula.DeactivateAutomaticCalculation = true;
            DigitalIoHwSwitchReverseFormula.FormulaIsDisabled = false;
            DigitalIoHwSwitchReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the forward digital IO formula while the reverse one calculates.
        /// </summary>
        private void DigitalIoHwSwitchReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || DigitalIoHwSwitchFormula == null)
            {
                return;
            }
            DigitalIoHwSwitchFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the forward digital IO formula without recalculating after the reverse one
        /// has stopped.
        /// </summary>
        private void DigitalIoHwSwitchReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || DigitalIoHwSwitchFormula == null)
            {
                return;
            }
            DigitalIoHwSwitchFormula.DeactivateAutomaticCalculation = true;
            DigitalIoHwSwitchFormula.FormulaIsDisabled = false;
            DigitalIoHwSwitchFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the reverse limit switches formula while the forward one calculates.
        /// </summary>
        private void LimitSwitchesFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || LimitSwitchesReverseFormula == null)
            {
                return;
            }
            LimitSwitchesReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the reverse limit switches formula silently after the forward calculation has
        /// stopped.
        /// </summary>
        private void LimitSwitchesFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || LimitSwitchesReverseFormula == null)
            {
                return;
            }

            LimitSwitchesReverseFormula.DeactivateAutomaticCalculation = true;
            LimitSwitchesReverseFormula.FormulaIsDisabled = false;
            LimitSwitchesReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the forward limit switches formula while the reverse one calculates.
        /// </summary>
        private void LimitSwitchesReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || LimitSwitchesFormula == null)
            {
                return;
            }
            LimitSwitchesFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the forward limit switches formula silently after the reverse calculation has
        /// stopped.
        /// </summary>
        private void LimitSwitchesReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || LimitSwitchesFormula == null)
            {
                return;
            }
            LimitSwitchesFormula.DeactivateAutomaticCalculation = true;
            LimitSwitchesFormula.FormulaIsDisabled = false;
            LimitSwitchesFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Re-enables UniversalTraceFormula after the reverse trace formula has finished. Automatic
        /// calculation is suppressed during the switch.
        /// </summary>
        private void UniversalTraceReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || UniversalTraceFormula == null)
            {
                return;
            }

            UniversalTraceFormula.DeactivateAutomaticCalculation = true;
            UniversalTraceFormula.FormulaIsDisabled = false;
            UniversalTraceFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables UniversalTraceFormula while the reverse trace formula is calculating.
        /// </summary>
        private void UniversalTraceReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || UniversalTraceFormula == null)
            {
                return;
            }

            UniversalTraceFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the reverse trace formula silently after UniversalTraceFormula has finished.
        /// </summary>
        private void UniversalTraceFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || UniversalTraceReverseFormula == null)
            {
                return;
            }

            UniversalTraceReverseFormula.DeactivateAutomaticCalculation = true;
            UniversalTraceReverseFormula.FormulaIsDisabled = false;
            UniversalTraceReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the reverse trace formula while UniversalTraceFormula is calculating.
        /// </summary>
        private void UniversalTraceFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || UniversalTraceReverseFormula == null)
            {
                return;
            }

            UniversalTraceReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Attached to AxisFeedConstantEncoder1ReverseFormula. It re-enables the forward encoder 1
        /// formula without recalculating.
        /// </summary>
        private void AxisFeedConstantReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || AxisFeedConstantEncoder1Formula== null)
            {
                return;
            }
            
            AxisFeedConstantEncoder1Formula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoder1Formula.FormulaIsDisabled = false;
            AxisFeedConstantEncoder1Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Attached to AxisFeedConstantEncoder1ReverseFormula. It disables the forward encoder 1
        /// formula during the reverse calculation.
        /// </summary>
        private void AxisFeedConstantReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled || AxisFeedConstantEncoder1Formula == null)
            {
                return;
            }
            AxisFeedConstantEncoder1Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Attached to AxisFeedConstantEncoder1Formula. It re-enables the encoder 1 reverse formula
        /// without recalculating.
        /// </summary>
        private void AxisFeedConstantFormulaCalculationStopped(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoder1ReverseFormula == null)
            {
                return;
            }

            AxisFeedConstantEncoder1ReverseFormula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoder1ReverseFormula.FormulaIsDisabled = false;
            AxisFeedConstantEncoder1ReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Attached to AxisFeedConstantEncoder1Formula. It disables the encoder 1 reverse formula
        /// during the forward calculation.
        /// </summary>
        private void AxisFeedConstantFormulaCalculationStarted(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoder1ReverseFormula == null)
            {
                return;
            }
            AxisFeedConstantEncoder1ReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Attached to AxisFeedConstantEncoder2Formula, despite the name. It disables
        /// AxisFeedConstantEncoder2ReverseFormula.
        /// </summary>
        private void AxisFeedConstantEncoder1FormulaCalculationStarted(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoder2ReverseFormula == null)
            {
                return;
            }
            AxisFeedConstantEncoder2ReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Attached to AxisFeedConstantEncoder2Formula. It re-enables
        /// AxisFeedConstantEncoder2ReverseFormula silently.
        /// </summary>
        private void AxisFeedConstantEncoder1FormulaCalculationStopped(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoder2ReverseFormula == null)
            {
                return;
            }

            AxisFeedConstantEncoder2ReverseFormula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoder2ReverseFormula.FormulaIsDisabled = false;
            AxisFeedConstantEncoder2ReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Attached to AxisFeedConstantEncoder2ReverseFormula and also called during construction.
        /// It disables AxisFeedConstantEncoder2Formula.
        /// </summary>
        private void AxisFeedConstantEncoder1ReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoder2Formula == null)
            {
                return;
            }
            AxisFeedConstantEncoder2Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables AxisFeedConstantEncoder2Formula without letting it recalculate from the
        /// reverse result.
        /// </summary>
        private void AxisFeedConstantEncoder1ReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoder2Formula == null)
            {
                return;
            }
            AxisFeedConstantEncoder2Formula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoder2Formula.FormulaIsDisabled = false;
            AxisFeedConstantEncoder2Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Attached to the encoder emulation formula. It disables the emulation reverse formula
        /// during the forward calculation.
        /// </summary>
        private void AxisFeedConstantEncoder2FormulaCalculationStarted(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoderEmulationReverseFormula == null)
            {
                return;
            }

            AxisFeedConstantEncoderEmulationReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the emulation reverse formula silently after the emulation formula has
        /// stopped.
        /// </summary>
        private void AxisFeedConstantEncoder2FormulaCalculationStopped(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoderEmulationReverseFormula == null)
            {
                return;
            }
            AxisFeedConstantEncoderEmulationReverseFormula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoderEmulationReverseFormula.FormulaIsDisabled = false;
            AxisFeedConstantEncoderEmulationReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Attached to the emulation reverse formula. It disables the emulation forward formula.
        /// </summary>
        private void AxisFeedConstantEncoder2ReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoderEmulationFormula == null)
            {
                return;
            }
            AxisFeedConstantEncoderEmulationFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the emulation forward formula without recalculating after the reverse one has
        /// stopped.
        /// </summary>
        private void AxisFeedConstantEncoder2ReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if(FormulasAreDisabled || AxisFeedConstantEncoderEmulationFormula == null)
            {
                return;
            }
            AxisFeedConstantEncoderEmulationFormula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoderEmulationFormula.FormulaIsDisabled = false;
            AxisFeedConstantEncoderEmulationFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the encoder 3 reverse formula while the forward one calculates.
        /// </summary>
        private void AxisFeedConstantEncoder3FormulaCalculationStarted(object sender, EventArgs e)
        {
            if(FormulasAreDisabled ||
                AxisFeedConstantEncoder3ReverseFormula==null)
            {
                return;
            }
            AxisFeedConstantEncoder3ReverseFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the encoder 3 reverse formula silently after the forward calculation has
        /// stopped.
        /// </summary>
        private void AxisFeedConstantEncoder3FormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled ||
                AxisFeedConstantEncoder3ReverseFormula == null)
            {
                return;
            }
            AxisFeedConstantEncoder3ReverseFormula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoder3ReverseFormula.FormulaIsDisabled = false;
            AxisFeedConstantEncoder3ReverseFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Disables the encoder 3 forward formula while the reverse one calculates.
        /// </summary>
        private void AxisFeedConstantEncoder3ReverseFormulaCalculationStarted(object sender, EventArgs e)
        {
            if (FormulasAreDisabled ||
                AxisFeedConstantEncoder3Formula == null)
            {
                return;
            }
            AxisFeedConstantEncoder3Formula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the encoder 3 forward formula silently after the reverse calculation has
        /// stopped.
        /// </summary>
        private void AxisFeedConstantEncoder3ReverseFormulaCalculationStopped(object sender, EventArgs e)
        {
            if (FormulasAreDisabled ||
                AxisFeedConstantEncoder3Formula == null)
            {
                return;
            }
            AxisFeedConstantEncoder3Formula.DeactivateAutomaticCalculation = true;
            AxisFeedConstantEncoder3Formula.FormulaIsDisabled = false;
            AxisFeedConstantEncoder3Formula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Encoder 1 source toggle is starting, so the encoder 2 toggle is disabled and cannot
        /// react to the change.
        /// </summary>
        private void Encoder1SourceToggleFormulaOnCalculationStarted(object sender, EventArgs eventArgs)
        {
            if (FormulasAreDisabled || Encoder2SourceToggleFormula == null)
            {
                return;
            }
            Encoder2SourceToggleFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the encoder 2 toggle without an automatic recalculation once encoder 1 has
        /// finished.
        /// </summary>
        private void Encoder1SourceToggleFormulaOnCalculationStopped(object sender, EventArgs eventArgs)
        {
            if (FormulasAreDisabled || Encoder2SourceToggleFormula == null)
            {
                return;
            }

            Encoder2SourceToggleFormula.DeactivateAutomaticCalculation = true;
            Encoder2SourceToggleFormula.FormulaIsDisabled = false;
            Encoder2SourceToggleFormula.DeactivateAutomaticCalculation = false;
        }

        /// <summary>
        /// Encoder 2 source toggle is starting, so the encoder 1 toggle is disabled.
        /// </summary>
        private void Encoder2SourceToggleFormulaOnCalculationStarted(object sender, EventArgs eventArgs)
        {
            if (FormulasAreDisabled || Encoder1SourceToggleFormula == null)
            {
                return;
            }
            Encoder1SourceToggleFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Re-enables the encoder 1 toggle silently once the encoder 2 calculation has stopped.
        /// </summary>
        private void Encoder2SourceToggleFormulaOnCalculationStopped(object sender, EventArgs eventArgs)
        {
            if (FormulasAreDisabled || Encoder1SourceToggleFormula == null)
            {
                return;
            }

            Encoder1SourceToggleFormula.DeactivateAutomaticCalculation = true;
            Encoder1SourceToggleFormula.FormulaIsDisabled = false;
            Encoder1SourceToggleFormula.DeactivateAutomaticCalculation = false;
        }

        public override void SuspendEventing()
        {
            
        }

        public override void ResumeEventing()
        {
            
        }
    }
}
