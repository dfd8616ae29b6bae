namespace Zallevia.Tool.Drives.Localisation {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Translation {
        
        /// <summary>
        ///   Looks up a localized string similar to Optional: can be used to set a bit to a specific value in a bitmask.
        ///
        ///The trigger condition will be fulfilled also if the bit has the contrarily value.
        ///
        ///Example:
        ///   Trigger condition 1&lt;0
        ///   Additional signal 3
        ///   Additional bitmask 4
        ///
        ///First, the bitmask of signal 3 will be masked with bit 2 (0100b)
        ///Then, the specified value is set at bit 2: 
        ///bit =0 -&gt; trigger condition 1&gt;0
        ///bit =1 -&gt; trigger condition 1&lt;0
        ///
        ///Please note: Only one bit can be set to a specific v [rest of string was truncated]&quot;;.
        /// </summary>
        public static string TraceTriggerWizardSelectBitmaskDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectBitmaskDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique identification of all diagnosis messages
        ///could be found in the CMS Online Help topic
        ///&quot;L-A-S 2.0 \ Electrical drives \ TORNETOR-plugin \
        ///Trace and Console \ Trace \ Function of the trace recorder \
        ///Trigger configuration \ Diagnosis&quot;.
        ///
        ///For each device type (ToolType) different diagnosis message tables
        ///are defined (DiagnosisId). That&apos;s why both values are defining  the trigger event.
        ///
        ///Beside triggering the by trace on particualr event we can trigger
        ///also on new message appearing.
        ///There is a special DiagnosisId  = 0 which define this type of triggering.
        ///
        ///Please note:
        ///Each DiagnosisId has its own index group and starts with the id = 1.
        ///Therefore different events with the same description may exist in the system [rest of string was truncated]&quot;;.
        /// </summary>
        public static string TraceTriggerWizardSelectDiagnosisItemDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectDiagnosisItemDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional: trigger condition can be applied to the selected signal.
        ///
        ///Please note that only one trigger event type can be present in the trigger condition of the trace.
        ///Therefore selection of the Signal or the Diagnosis is mutually exclusive.
        ///
        ///The trigger selection function is part of the Trace Recorder function.
        ///If Trace Recorder function is not available the &quot;Signal selection&quot; and &quot;Signal Sampling&quot; controls are disabled.
        ///For details, see online help: &quot;Functions provided by CMS\Trace and Console\Trace recorder\Triggering&quot;..
        /// </summary>
        public static string TraceTriggerWizardSelectSignalDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectSignalDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional: trigger condition on linear threshold or bitmask can be applied to the selected signal.
        ///
        ///The bitmask can be used only on suitable signals.
        ///Please note that only one trigger event type can be present in the trigger condition of the trace.
        ///Therefore selection of the Signal or the Diagnosis is mutually exclusive.
        ///
        ///The trigger selection function is part of the Trace Recorder function.
        ///If Trace Recorder function is not available the &quot;Signal selection&quot; and &quot;Signal Sampling&quot; controls are disabled.
        ///For details, see online help: &quot;Functions provided by CMS\Trace and Console\Trace recorder\Triggering&quot;..
        /// </summary>
        public static string TraceTriggerWizardSelectThresholdDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectThresholdDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How much devices could be triggered within one tool group.
        ///
        ///Normally tool group is one device external trace is configured on, but in some cases
        ///higher number of devices (shafts) are managed by the EnDat interface.
        ///
        ///Please evaluate meaning of this number in the configured driving scenario for proper function of the triggering wizard..
        /// </summary>
        public static string TraceTriggerWizardSelectToolGroupDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectToolGroupDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional: The trigger event occurrence will be evaluated
        ///by the drive and the trace can be triggered independentyl on any other signal.
        ///
        ///This function is optional. 
        ///If not configured the internal tool condition
        ///of the trace will be used as trigger criteria.
        ///
        ///The trigger selection function is part of the Trace
        ///recorder function.
        ///If the Trace recorder function is not available the 
        ///&quot;Signal selection&quot; and &quot;Signal sampling&quot; controls
        ///are disabled. 
        ///
        ///For details of the trace triggering, see online help:
        ///&quot;Functions provided by CMS\Trace and Console\Trace 
        ///recorder\Triggering&quot;..
        /// </summary>
        public static string TraceTriggerWizardSelectTriggerEventDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectTriggerEventDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional: trigger condition of diagnosis messages can be applied to the trace.
        ///
        ///Please note that only one trigger event type can be present in the trigger condition of the trace.
        ///Therefore selection of the Signal or the Diagnosis is mutually exclusive.
        ///
        ///The trigger selection function is part of the Trace Recorder function.
        ///If Trace Recorder function is not available the &quot;Signal selection&quot; and &quot;Signal Sampling&quot; controls are disabled.
        ///For details, see online help: &quot;Functions provided by CMS\Trace and Console\Trace recorder\Triggering&quot;..
        /// </summary>
        public static string TraceTriggerWizardSelectTriggerEventForDiagnosisDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectTriggerEventForDiagnosisDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optional: Trigger condition can be applied either over &apos;=&apos; sign or by &apos;&gt;&apos; and &apos;&lt;&apos;.
        ///
        ///Selection of the &quot;Bitmask required&quot; is optional and disabled by the drive for
        ///most software versions. As soon as the bitmask is disabled any trigger condition is 
        ///ignored.
        ///
        ///The trigger selection function is part of the Trace Recorder function.
        ///If Trace Recorder function is not available the &quot;Signal selection&quot; and &quot;Signal Sampling&quot; controls are disabled.
        ///For details, see online help: &quot;Functions provided by CMS\Trace and Console\Trace recorder\Triggering&quot;..
        /// </summary>
        public static string TraceTriggerWizardSelectTriggeringTypeDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectTriggeringTypeDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select condition under which the trace will be triggered.
        ///
        ///First select the trace tool (controller) and then choose which data to use for triggering.
        ///For proper triggering condition (or event), a type of the triggering and the threshold value
        ///have to bo filled in..
        /// </summary>
        public static string TraceTriggerWizardSelectTriggerTypeDescriptionText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardSelectTriggerTypeDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger.
        /// </summary>
        public static string TraceTriggerWizardTypeText {
            get {
                return ResourceManager.GetString("TraceTriggerWizardTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As X-Axis.
        /// </summary>
        public static string TraceVisualisationAsXAxis {
            get {
                return ResourceManager.GetString("TraceVisualisationAsXAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculation.
        /// </summary>
        public static string TraceVisualisationCalculation {
            get {
                return ResourceManager.GetString("TraceVisualisationCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change color.
        /// </summary>
        public static string TraceVisualisationChangeColor {
            get {
                return ResourceManager.GetString("TraceVisualisationChangeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel.
        /// </summary>
        public static string TraceVisualisationChannelText {
            get {
                return ResourceManager.GetString("TraceVisualisationChannelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse all / this.
        /// </summary>
        public static string TraceVisualisationCollapseAllButThisText {
            get {
                return ResourceManager.GetString("TraceVisualisationCollapseAllButThisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse all.
        /// </summary>
        public static string TraceVisualisationCollapseAllText {
            get {
                return ResourceManager.GetString("TraceVisualisationCollapseAllText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combine Axes.
        /// </summary>
        public static string TraceVisualisationCombineAxes {
            get {
                return ResourceManager.GetString("TraceVisualisationCombineAxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trace Visualisation Mode.
        /// </summary>
        public static string TraceVisualisationDefaultTraceModeTitleText {
            get {
                return ResourceManager.GetString("TraceVisualisationDefaultTraceModeTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all / this.
        /// </summary>
        public static string TraceVisualisationDeleteAllButThisText {
            get {
                return ResourceManager.GetString("TraceVisualisationDeleteAllButThisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all.
        /// </summary>
        public static string TraceVisualisationDeleteAllText {
            get {
                return ResourceManager.GetString("TraceVisualisationDeleteAllText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All unsaved channels will be deleted. Are you sure to continue?.
        /// </summary>
        public static string TraceVisualisationDeleteComputedChannelsText {
            get {
                return ResourceManager.GetString("TraceVisualisationDeleteComputedChannelsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear unsaved channels.
        /// </summary>
        public static string TraceVisualisationDeleteComputedChannelsTitle {
            get {
                return ResourceManager.GetString("TraceVisualisationDeleteComputedChannelsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This unsaved channel will be deleted. Are you sure to continue?.
        /// </summary>
        public static string TraceVisualisationDeleteComputedChannelText {
            get {
                return ResourceManager.GetString("TraceVisualisationDeleteComputedChannelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear unsaved channels.
        /// </summary>
        public static string TraceVisualisationDeleteComputedChannelTitle {
            get {
                return ResourceManager.GetString("TraceVisualisationDeleteComputedChannelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand all.
        /// </summary>
        public static string TraceVisualisationExpandAllText {
            get {
                return ResourceManager.GetString("TraceVisualisationExpandAllText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string TraceVisualisationHide {
            get {
                return ResourceManager.GetString("TraceVisualisationHide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data available.
        /// </summary>
        public static string TraceVisualisationNoDataText {
            get {
                return ResourceManager.GetString("TraceVisualisationNoDataText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trace Visualisation Mode.
        /// </summary>
        public static string TraceVisualisationOverplotTraceModeTitleText {
            get {
                return ResourceManager.GetString("TraceVisualisationOverplotTraceModeTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Axis.
        /// </summary>
        public static string TraceVisualisationPrimaryAxis {
            get {
                return ResourceManager.GetString("TraceVisualisationPrimaryAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string TraceVisualisationRemoveComputedChannel {
            get {
                return ResourceManager.GetString("TraceVisualisationRemoveComputedChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        public static string TraceVisualisationShow {
            get {
                return ResourceManager.GetString("TraceVisualisationShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Axes.
        /// </summary>
        public static string TraceVisualisationSplitAxes {
            get {
                return ResourceManager.GetString("TraceVisualisationSplitAxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected result has been changed to a stored result (Default-Mode).
        /// </summary>
        public static string TraceVisualisationTraceModeChangedToDefaultModeUnstoredResultMessageHeaderText {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceModeChangedToDefaultModeUnstoredResultMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Default-Mode every result can have different X / Y Axis. The trace can only be configured via wizard.
        ///
        ///Make sure to save the result after making changes via wizard.
        ///To combine Channels of different Results (Traces), use the Overplot-Mode..
        /// </summary>
        public static string TraceVisualisationTraceModeChangedToDefaultModeUnstoredResultMessageText {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceModeChangedToDefaultModeUnstoredResultMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected result has been changed to Overplot (Mode).
        /// </summary>
        public static string TraceVisualisationTraceModeChangedToOverPlotModeMessageHeaderText {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceModeChangedToOverPlotModeMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Overplot-Mode all results use the same X / Y Axis and stays in Overplot-Mode if changed to another result. The trace configuration can only be changed via wizard.
        ///
        ///You can freely combine channels and compare results..
        /// </summary>
        public static string TraceVisualisationTraceModeChangedToOverPlotModeMessageText {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceModeChangedToOverPlotModeMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy result to Clipboard.
        /// </summary>
        public static string TraceVisualisationTraceResultCopyToClipboard {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceResultCopyToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export result.
        /// </summary>
        public static string TraceVisualisationTraceResultExport {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceResultExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export result and copy to Clipboard.
        /// </summary>
        public static string TraceVisualisationTraceResultExportAsCSV {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceResultExportAsCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start trace.
        /// </summary>
        public static string TraceVisualisationTraceResultStartTrace {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceResultStartTrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Wizard configuration is stored in Simple-Mode.
        ///
        ///If you want to use the trace configuration stored in the raw axis configuration, switch to the raw axis configuration..
        /// </summary>
        public static string TraceVisualisationTraceStoreInSimpleModeText {
            get {
                return ResourceManager.GetString("TraceVisualisationTraceStoreInSimpleModeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visibility.
        /// </summary>
        public static string TraceVisualisationVisibility {
            get {
                return ResourceManager.GetString("TraceVisualisationVisibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Axis for 1st Column.
        /// </summary>
        public static string TraceVisualisationXPrimaryAxisText {
            get {
                return ResourceManager.GetString("TraceVisualisationXPrimaryAxisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y Axis.
        /// </summary>
        public static string TraceVisualisationYPrimaryAxisText {
            get {
                return ResourceManager.GetString("TraceVisualisationYPrimaryAxisText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed data configuration sets.
        /// </summary>
        public static string TransitionWizardChangedParametersStepDescriptionText {
            get {
                return ResourceManager.GetString("TransitionWizardChangedParametersStepDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Condition:.
        /// </summary>
        public static string TransitionWizardConditionDescriptionText {
            get {
                return ResourceManager.GetString("TransitionWizardConditionDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Condition.
        /// </summary>
        public static string TransitionWizardConditionText {
            get {
                return ResourceManager.GetString("TransitionWizardConditionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed data configuration sets.
        /// </summary>
        public static string TransitionWizardParametersText {
            get {
                return ResourceManager.GetString("TransitionWizardParametersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the transition condition:.
        /// </summary>
        public static string TransitionWizardSelectTransitionStepDescriptionText {
            get {
                return ResourceManager.GetString("TransitionWizardSelectTransitionStepDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target data configuration set.
        /// </summary>
        public static string TransitionWizardTargetRecordSet {
            get {
                return ResourceManager.GetString("TransitionWizardTargetRecordSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsaved.
        /// </summary>
        public static string TransitionWizardUntitledText {
            get {
                return ResourceManager.GetString("TransitionWizardUntitledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger Event.
        /// </summary>
        public static string TriggerEventText {
            get {
                return ResourceManager.GetString("TriggerEventText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control not implemented.
        /// </summary>
        public static string UnderConstructionText {
            get {
                return ResourceManager.GetString("UnderConstructionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (all).
        /// </summary>
        public static string UnitFilterControlAllText {
            get {
                return ResourceManager.GetString("UnitFilterControlAllText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are unsaved changes on the drive.
        ///
        ///Click the toost tip to get further information. 
        ///
        ///If no device is selected, this means that the cyclic communication is interrupted..
        /// </summary>
        public static string UnsavedChangesToDeviceDetectedMessageText {
            get {
                return ResourceManager.GetString("UnsavedChangesToDeviceDetectedMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to unsaved changes.
        /// </summary>
        public static string UnsavedChangesToDeviceDetectedTitleText {
            get {
                return ResourceManager.GetString("UnsavedChangesToDeviceDetectedTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.001 degree.
        /// </summary>
        public static string UnsavedChangesToDeviceDetectedToolTipText {
            get {
                return ResourceManager.GetString("UnsavedChangesToDeviceDetectedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0.001 degree.
        /// </summary>
        public static string USER_UNIT_DEGREE_PS_PS2_PS3 {
            get {
                return ResourceManager.GetString("USER_UNIT_DEGREE_PS_PS2_PS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to inc.
        /// </summary>
        public static string USER_UNIT_INC_PS_PS2_PS3 {
            get {
                return ResourceManager.GetString("USER_UNIT_INC_PS_PS2_PS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to inch.
        /// </summary>
        public static string USER_UNIT_INCH_PS_PS2_PS3 {
            get {
                return ResourceManager.GetString("USER_UNIT_INCH_PS_PS2_PS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to inci.
        /// </summary>
        public static string USER_UNIT_INCI_PS_PS2_PS3 {
            get {
                return ResourceManager.GetString("USER_UNIT_INCI_PS_PS2_PS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mm.
        /// </summary>
        public static string USER_UNIT_METER_PS_PS2_PS3 {
            get {
                return ResourceManager.GetString("USER_UNIT_METER_PS_PS2_PS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rad.
        /// </summary>
        public static string USER_UNIT_RAD_PS_PS2_PS3 {
            get {
                return ResourceManager.GetString("USER_UNIT_RAD_PS_PS2_PS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rpm.
        /// </summary>
        public static string USER_UNIT_ROUND_PM_PMS_PMS2 {
            get {
                return ResourceManager.GetString("USER_UNIT_ROUND_PM_PMS_PMS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rounds.
        /// </summary>
        public static string USER_UNIT_ROUND_PS_PS2_PS3 {
            get {
                return ResourceManager.GetString("USER_UNIT_ROUND_PS_PS2_PS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linear Axis.
        /// </summary>
        public static string UserDefinedAxisLinear {
            get {
                return ResourceManager.GetString("UserDefinedAxisLinear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotary Axis.
        /// </summary>
        public static string UserDefinedAxisRotative {
            get {
                return ResourceManager.GetString("UserDefinedAxisRotative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-Defined Gear.
        /// </summary>
        public static string UserDefinedGear {
            get {
                return ResourceManager.GetString("UserDefinedGear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-Defined Motor.
        /// </summary>
        public static string UserDefinedMotor {
            get {
                return ResourceManager.GetString("UserDefinedMotor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-Defined Motor with Brake.
        /// </summary>
        public static string UserDefinedMotorWithBrake {
            get {
                return ResourceManager.GetString("UserDefinedMotorWithBrake", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User-defined Mounting Kit.
        /// </summary>
        public static string UserDefinedMountingKit {
            get {
                return ResourceManager.GetString("UserDefinedMountingKit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files (*.*)|*.*.
        /// </summary>
        public static string UserInterfaceAllFilesFilter {
            get {
                return ResourceManager.GetString("UserInterfaceAllFilesFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zallevia Motor Data files (*.fmd)|*.fmd.
        /// </summary>
        public static string UserInterfaceFMDFileFilter {
            get {
                return ResourceManager.GetString("UserInterfaceFMDFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the User who made changes which resulted in a change of setting eg enabling / disabling software protection. 
        ///
        ///Only letters and Numbers allowed. 
        /// </summary>
        public static string UserNameDescriptionText {
            get {
                return ResourceManager.GetString("UserNameDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name.
        /// </summary>
        public static string UserNameText {
            get {
                return ResourceManager.GetString("UserNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No mounting kit specified for current axis but a motor is connected. 
        ///    This might be an error, so please double check if this is desired or if there are any accidientally changed parameters in P0-02.
        ///    .
        /// </summary>
        public static string ValidateMotorAxisGearMountingKitText {
            get {
                return ResourceManager.GetString("ValidateMotorAxisGearMountingKitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No gear specified for current axis but a motor is connected. 
        ///
        ///This might be an error, so please double check if this is desired or if there are any accidientally changed parameters.
        ///    .
        /// </summary>
        public static string ValidateMotorGearGearText {
            get {
                return ResourceManager.GetString("ValidateMotorGearGearText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No motor specified for current axis setting but a motor is connected.
        ///This might be an error, so please double check if this is desired or if there are any accidientally changed parameters.
        ///    .
        /// </summary>
        public static string ValidateMotorGearMotorText {
            get {
                return ResourceManager.GetString("ValidateMotorGearMotorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum encoder speed is less than the maximum output speed of the motor. 
        ///
        ///This might be an error, so please double check if this is desired or if the wrong motor was selected in PNU213. 
        ///
        ///   .
        /// </summary>
        public static string ValidateServoDriveMotorEncoderText {
            get {
                return ResourceManager.GetString("ValidateServoDriveMotorEncoderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The supply voltage specified for current device is not sufficient for the rated speed of the motor.
        ///
        ///This might be an error, so please double check if this is desired or if the supply voltage in P300 or the motor specification of P215 is wrongly set.
        ///    .
        /// </summary>
        public static string ValidateServoDriveMotorVoltageText {
            get {
                return ResourceManager.GetString("ValidateServoDriveMotorVoltageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string ValueVisualisationDictionaryActiveText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryActiveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string ValueVisualisationDictionaryAdditionalDefaultText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryAdditionalDefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string ValueVisualisationDictionaryAdditionalMaximumText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryAdditionalMaximumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string ValueVisualisationDictionaryAdditionalMinimumText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryAdditionalMinimumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string ValueVisualisationDictionaryAddText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryAddText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string ValueVisualisationDictionaryDefaultText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryDefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Saved.
        /// </summary>
        public static string ValueVisualisationDictionaryLastSavedText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryLastSavedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string ValueVisualisationDictionaryMaximumText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryMaximumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string ValueVisualisationDictionaryMinimumText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryMinimumText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not written to Device.
        /// </summary>
        public static string ValueVisualisationDictionaryNotWrittenToDeviceText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryNotWrittenToDeviceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-Initialize.
        /// </summary>
        public static string ValueVisualisationDictionaryReInitText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryReInitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string ValueVisualisationDictionaryRemoveText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryRemoveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-Start.
        /// </summary>
        public static string ValueVisualisationDictionaryReStartText {
            get {
                return ResourceManager.GetString("ValueVisualisationDictionaryReStartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The PKp (MSCMD 47/47PC, from PNU 322) proportional gain parameter scales the output value of the PI controller unit of the speed controller. The speed error was input to the PI controller.
        /// </summary>
        public static string VelocityControllerToolTip {
            get {
                return ResourceManager.GetString("VelocityControllerToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity measurement element with PT1 lowpass filter.
        /// </summary>
        public static string VelocityFilterToolTip {
            get {
                return ResourceManager.GetString("VelocityFilterToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic reference for the controlled property of velocity control, controlled by the velocity controller..
        /// </summary>
        public static string VelocityReferenceDescription {
            get {
                return ResourceManager.GetString("VelocityReferenceDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity Reference.
        /// </summary>
        public static string VelocityReferenceName {
            get {
                return ResourceManager.GetString("VelocityReferenceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chopper Control (VB / Kräfte Grenzwert).
        /// </summary>
        public static string VirtualBrakeChopperText {
            get {
                return ResourceManager.GetString("VirtualBrakeChopperText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zallevia Trace Project Files (*.ftp)|*.ftp.
        /// </summary>
        public static string VisualiseTracePageViewModelFilterText {
            get {
                return ResourceManager.GetString("VisualiseTracePageViewModelFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Project.
        /// </summary>
        public static string VisualiseTracePageViewModelSaveProjectText {
            get {
                return ResourceManager.GetString("VisualiseTracePageViewModelSaveProjectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  INFO!
        ///
        ///Please consult the table of permissible combinations in the relevant documentation.
        ///You can still use these combinations as they are supported by the control, that is to say you can upload, download or edit the data, but no warranty can be provided nor can any responsibility be taken for the general operation of the system.
        ///
        ///Ratio out of allowed range! Please verify settings..
        /// </summary>
        public static string WarningGearTrainRatio {
            get {
                return ResourceManager.GetString("WarningGearTrainRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intertia.
        ///
        ///Please note: Depending on the &quot;Data representation (PIV)&quot; setting, 
        ///the application inertia value will be displayed as: /
        ///&quot;Basic data representation (decimal)&quot;: 0.1 kgcm/
        ///&quot;Extended data representation (floating))&quot;: 1.00E-0.4*kgcm.
        ///
        ///Note: 1 unit of the application intertia equals 1E-04 kgcm.
        ///
        ///For the smallest value of 0.1kgcm²  the factor 0x7F = 127
        ///multiplied with the data representation number P553 (PIV Decimal 10³)
        ///gives the PNU952 number 12700. This number is given as example intertia
        ///value in TORNETOR software tool..
        /// </summary>
        public static string WeightUnitRenameFormulaApplicationMassIntertiaText {
            get {
                return ResourceManager.GetString("WeightUnitRenameFormulaApplicationMassIntertiaText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Mass.
        /// </summary>
        public static string WeightUnitRenameFormulaApplicationMassText {
            get {
                return ResourceManager.GetString("WeightUnitRenameFormulaApplicationMassText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply.
        /// </summary>
        public static string WizardBaseViewModelApplyText {
            get {
                return ResourceManager.GetString("WizardBaseViewModelApplyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        public static string WizardBaseViewModelBackText {
            get {
                return ResourceManager.GetString("WizardBaseViewModelBackText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string WizardBaseViewModelCancelText {
            get {
                return ResourceManager.GetString("WizardBaseViewModelCancelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string WizardBaseViewModelNextText {
            get {
                return ResourceManager.GetString("WizardBaseViewModelNextText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply.
        /// </summary>
        public static string WizardBottomUserControlApplyText {
            get {
                return ResourceManager.GetString("WizardBottomUserControlApplyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        public static string WizardBottomUserControlBackText {
            get {
                return ResourceManager.GetString("WizardBottomUserControlBackText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string WizardBottomUserControlCancelText {
            get {
                return ResourceManager.GetString("WizardBottomUserControlCancelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string WizardBottomUserControlNextText {
            get {
                return ResourceManager.GetString("WizardBottomUserControlNextText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nm.
        /// </summary>
        public static string WizardFrictionParameterViewModelTorqueUnitText {
            get {
                return ResourceManager.GetString("WizardFrictionParameterViewModelTorqueUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rpm.
        /// </summary>
        public static string WizardFrictionParameterViewModelVelocityUnitText {
            get {
                return ResourceManager.GetString("WizardFrictionParameterViewModelVelocityUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string WizardPagesRecourceDictionaryActiveAssignText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionaryActiveAssignText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting not possible, duplicated entry.
        /// </summary>
        public static string WizardPagesRecourceDictionaryDuplicateIDEntryText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionaryDuplicateIDEntryText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index of the target data configuration set.
        /// </summary>
        public static string WizardPagesRecourceDictionaryIndexOfTargetRecordSetText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionaryIndexOfTargetRecordSetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected usable data configuration set.
        /// </summary>
        public static string WizardPagesRecourceDictionarySelectedNextRecordSetText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionarySelectedNextRecordSetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This data configuration set does not contain any changed settings..
        /// </summary>
        public static string WizardPagesRecourceDictionarySelectionNoParametersText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionarySelectionNoParametersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threshold value.
        /// </summary>
        public static string WizardPagesRecourceDictionaryThresholdValueText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionaryThresholdValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the condition value for the transmission between .
        /// </summary>
        public static string WizardPagesRecourceDictionaryThresholdValueDescriptionText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionaryThresholdValueDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transition time.
        /// </summary>
        public static string WizardPagesRecourceDictionaryTransitionTimeText {
            get {
                return ResourceManager.GetString("WizardPagesRecourceDictionaryTransitionTimeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculating closed loop data. This may take a while.
        /// </summary>
        public static string WizardPagesResourceDictionaryCalculatingClosedLoopText {
            get {
                return ResourceManager.GetString("WizardPagesResourceDictionaryCalculatingClosedLoopText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data configuration set is not available on Device.
        ///ID: .
        /// </summary>
        public static string WizardRecordSetListViewModelIDNoMatchAnyText {
            get {
                return ResourceManager.GetString("WizardRecordSetListViewModelIDNoMatchAnyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data configuration set is not available on Device.
        ///ID: .
        /// </summary>
        public static string WizardRecordSetListViewModelIDNoMatchSingleText {
            get {
                return ResourceManager.GetString("WizardRecordSetListViewModelIDNoMatchSingleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Filter.
        /// </summary>
        public static string WizardSelectSignalViewModelIDFilterText {
            get {
                return ResourceManager.GetString("WizardSelectSignalViewModelIDFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name Filter.
        /// </summary>
        public static string WizardSelectSignalViewModelNameFilterText {
            get {
                return ResourceManager.GetString("WizardSelectSignalViewModelNameFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit Filter.
        /// </summary>
        public static string WizardSelectSignalViewModelUnitFilterText {
            get {
                return ResourceManager.GetString("WizardSelectSignalViewModelUnitFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer.
        /// </summary>
        public static string WriteArrayParametersToDeviceBinaryJobTransferText {
            get {
                return ResourceManager.GetString("WriteArrayParametersToDeviceBinaryJobTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Parameter.
        /// </summary>
        public static string WriteArrayParametersToDeviceBinaryJobWriteParameterText {
            get {
                return ResourceManager.GetString("WriteArrayParametersToDeviceBinaryJobWriteParameterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write File.
        /// </summary>
        public static string WriteFileEndMessageHeaderText {
            get {
                return ResourceManager.GetString("WriteFileEndMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first..
        /// </summary>
        public static string WriteFileEndMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("WriteFileEndMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileEndMessageWrongSlotText {
            get {
                return ResourceManager.GetString("WriteFileEndMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write File.
        /// </summary>
        public static string WriteFileEndUnifiedMessageHeaderText {
            get {
                return ResourceManager.GetString("WriteFileEndUnifiedMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write this file type on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileEndUnififiedMessageWrongFileTypeExceptionText {
            get {
                return ResourceManager.GetString("WriteFileEndUnififiedMessageWrongFileTypeExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write this file type on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileEndUnififiedMessageWrongFileTypeText {
            get {
                return ResourceManager.GetString("WriteFileEndUnififiedMessageWrongFileTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileEndUnififiedMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("WriteFileEndUnififiedMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first..
        /// </summary>
        public static string WriteFileEndUnififiedMessageWrongSlotText {
            get {
                return ResourceManager.GetString("WriteFileEndUnififiedMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write File.
        /// </summary>
        public static string WriteFileMessageHeaderText {
            get {
                return ResourceManager.GetString("WriteFileMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first..
        /// </summary>
        public static string WriteFileMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("WriteFileMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible write a file on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileMessageWrongSlotText {
            get {
                return ResourceManager.GetString("WriteFileMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write File.
        /// </summary>
        public static string WriteFileStartMessageHeaderText {
            get {
                return ResourceManager.GetString("WriteFileStartMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first..
        /// </summary>
        public static string WriteFileStartMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("WriteFileStartMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible write a file on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileStartMessageWrongSlotText {
            get {
                return ResourceManager.GetString("WriteFileStartMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write File.
        /// </summary>
        public static string WriteFileStartUnifiedMessageHeaderText {
            get {
                return ResourceManager.GetString("WriteFileStartUnifiedMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write this file type on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileStartUnifiedMessageWrongFileTypeExceptionText {
            get {
                return ResourceManager.GetString("WriteFileStartUnifiedMessageWrongFileTypeExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write this file type on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileStartUnifiedMessageWrongFileTypeText {
            get {
                return ResourceManager.GetString("WriteFileStartUnifiedMessageWrongFileTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write this file on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileStartUnifiedMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("WriteFileStartUnifiedMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileStartUnifiedMessageWrongSlotText {
            get {
                return ResourceManager.GetString("WriteFileStartUnifiedMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write File.
        /// </summary>
        public static string WriteFileUnifiedMessageHeaderText {
            get {
                return ResourceManager.GetString("WriteFileUnifiedMessageHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write this file type on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileUnifiedMessageWrongFileTypeExceptionText {
            get {
                return ResourceManager.GetString("WriteFileUnifiedMessageWrongFileTypeExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write this file type on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileUnifiedMessageWrongFileTypeText {
            get {
                return ResourceManager.GetString("WriteFileUnifiedMessageWrongFileTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first.
        ///
        ///Return Code: .
        /// </summary>
        public static string WriteFileUnifiedMessageWrongSlotExceptionText {
            get {
                return ResourceManager.GetString("WriteFileUnifiedMessageWrongSlotExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to write a file on the device at this moment.
        ///Please login as admin first..
        /// </summary>
        public static string WriteFileUnifiedMessageWrongSlotText {
            get {
                return ResourceManager.GetString("WriteFileUnifiedMessageWrongSlotText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return Code:.
        /// </summary>
        public static string WriteParameterArrayMessageReturnCodeText {
            get {
                return ResourceManager.GetString("WriteParameterArrayMessageReturnCodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The request type does not exist.
        ///If this problem remain while following the instructions please contact your local support..
        /// </summary>
        public static string WriteParameterArrayMessageUnknownRequestExceptionText {
            get {
                return ResourceManager.GetString("WriteParameterArrayMessageUnknownRequestExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The request type does not exist.
        ///If this problem remain while following the instructions please contact your local support.
        ///    .
        /// </summary>
        public static string WriteParameterArrayMessageUnknownRequestText {
            get {
                return ResourceManager.GetString("WriteParameterArrayMessageUnknownRequestText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return Code:.
        /// </summary>
        public static string WriteParameterMessageReturnCodeText {
            get {
                return ResourceManager.GetString("WriteParameterMessageReturnCodeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maybe the wrong device type will be selected or there is a communication problem.
        ///Please check IP address and device type or communication hardware and physical device and try again.
        ///    .
        /// </summary>
        public static string WriteParameterMessageToolCanNotHandleText {
            get {
                return ResourceManager.GetString("WriteParameterMessageToolCanNotHandleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer.
        /// </summary>
        public static string WriteStringParametersToDeviceBinaryJobTransferText {
            get {
                return ResourceManager.GetString("WriteStringParametersToDeviceBinaryJobTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Parameter.
        /// </summary>
        public static string WriteStringParametersToDeviceBinaryJobWriteParameterText {
            get {
                return ResourceManager.GetString("WriteStringParametersToDeviceBinaryJobWriteParameterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
