/*
 * Builds the trace configuration page of a parameter dialog: four trace channels, trace timing, a
 * trigger and a display mode, each bound to a variable under
 * Params.CmmoBase.Data.Trace.Configuration. InitSP subscribes to ValueChanged on the channel,
 * trigger and timing variables, installs the combo filters and then runs the Update methods once.
 * CleanupSP removes the same subscriptions, so the two lists must stay in step. A change of a
 * channel or trigger data type rebuilds that combo's signal tree and relinks the combo to the
 * numeric or digital variable. The used channel count and the resolution feed the runtime limits
 * for duration and delay, while duration, delay and resolution feed the derived value counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Keeps the page controls, the trace configuration variables and the derived limits and counts
    /// in step by reacting to the variables' ValueChanged events.
    /// </summary>
    public class TraceConfigurationPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Number of channels, 0 to 4, whose digital or numeric data is non-zero.
        /// UpdateChannelConfiguration sets it and UpdateTraceTimeLimits reads it to divide the
        /// limit constants.
        /// </summary>
        private int _usedTraceChannels;
        private bool _loadingDisplayMode;
        private bool _savingDisplayMode;

        /// <summary>
        /// Container passed to the group boxes and radio buttons created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel1;
        private TreeComboBox comboPanelTriggerData;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel2;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTrigger;
        private CmmoBaseValuePanel valuePanelResolution;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSettings;
        private CmmoBaseValuePanel valuePanelDuration;
        private RadioPanel radioPanelChannelType1;
        private RadioPanel radioPanelChannelType2;
        private RadioPanel radioPanelTriggerType;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel3;
        private RadioPanel radioPanelChannelType3;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTraceChannel4;
        private RadioPanel radioPanelChannelType4;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelTriggerEdge;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDisplayMode;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonSameViewOverlay;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonSameViewReplace;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonNewPage;
        private TriggerTresholdValuePanel valuePanelTriggerThreshold;
        private CmmoBaseValuePanel valuePanelDelay;
        private Zallevia.EditorSDK.Forms.Label labelTriggerData;
        private Zallevia.EditorSDK.Forms.Label labelData1;
        private TreeComboBox comboPanelData1;
        private Zallevia.EditorSDK.Forms.Label labelData2;
        private TreeComboBox comboPanelData2;
        private Zallevia.EditorSDK.Forms.Label labelData3;
        private TreeComboBox comboPanelData3;
        private Zallevia.EditorSDK.Forms.Label labelData4;
        private TreeComboBox comboPanelData4;
        private RadioPanel radioPanelTriggerMode;
        private NewConfigurationInfoPanel newConfigurationInfoPanel1;

        /// <summary>
        /// Only builds the controls. Bindings, translations, units, help and event subscriptions
        /// are set in the overrides below.
        /// </summary>
        public TraceConfigurationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Links controls to configuration variables. The four channel data combos and the trigger
        /// data combo are not linked here, because their target variable depends on the selected
        /// data type; the Update methods choose it.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Channel type to panels
            radioPanelChannelType1.EnumBinding = true;
            radioPanelChannelType1.ValueVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.Channel[0].DataType;
            radioPanelChannelType2.EnumBinding = true;
            radioPanelChannelType2.ValueVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.Channel[1].DataType;
            radioPanelChannelType3.EnumBinding = true;
            radioPanelChannelType3.ValueVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.Channel[2].DataType;
            radioPanelChannelType4.EnumBinding = true;
            radioPanelChannelType4.ValueVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.Channel[3].DataType;

            // Trace settings to panels
            valuePanelResolution.LimitedValueVarLink = Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution;
            // The timing panels use LimitedValueVarLink, while the radio and combo panels use
            // ValueVarLink.
            valuePanelDuration.LimitedValueVarLink = Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Duration;
            valuePanelDelay.LimitedValueVarLink = Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Delay;

            // Trigger type to panel
            radioPanelTriggerType.EnumBinding = true;
            radioPanelTriggerType.ValueVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType;
            // The threshold panel gets no unit type here. UpdateTriggerThresholdUnitType sets it
            // later from the chosen numeric trigger signal.
            valuePanelTriggerThreshold.TriggerVarLink = Params.CmmoBase.Data.Trace.Configuration.Trigger.Threshold;

            // Trigger mode and edge to panel
            radioPanelTriggerMode.EnumBinding = true;
            radioPanelTriggerMode.ValueVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.Trigger.Mode;
            comboPanelTriggerEdge.ValueVarLink = (SimpleVar) Params.CmmoBase.Data.Trace.Configuration.Trigger.Edge;

            // Display mode to panels
            radioButtonNewPage.GroupIndex = 0;
            // The three display mode buttons share one DisplayMode variable and are told apart
            // only by their GroupIndex 0, 1 and 2. Changing an index changes which button matches
            // which stored value.
            radioButtonSameViewReplace.GroupIndex = 1;
            radioButtonSameViewOverlay.GroupIndex = 2;
            radioButtonNewPage.GroupVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.DisplayMode;
            radioButtonSameViewReplace.GroupVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.DisplayMode;
            radioButtonSameViewOverlay.GroupVarLink = (Variable) Params.CmmoBase.Data.Trace.Configuration.DisplayMode;
        }

        /// <summary>
        /// The type and data labels of all four channels and of the trigger share the same Type and
        /// Data keys, so only the group box keys tell the channels apart.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxTraceChannel1.TranslationKey = Translations.ParameterPageTraceConfigurationTraceChannel1.ID;
            radioPanelChannelType1.LabelTranslationKey = Translations.ParameterPageTraceConfigurationType.ID;
            labelData1.TranslationKey = Translations.ParameterPageTraceConfigurationData.ID;
            groupBoxTraceChannel2.TranslationKey = Translations.ParameterPageTraceConfigurationTraceChannel2.ID;
            radioPanelChannelType2.LabelTranslationKey = Translations.ParameterPageTraceConfigurationType.ID;
            labelData2.TranslationKey = Translations.ParameterPageTraceConfigurationData.ID;
            groupBoxTraceChannel3.TranslationKey = Translations.ParameterPageTraceConfigurationTraceChannel3.ID;
            radioPanelChannelType3.LabelTranslationKey = Translations.ParameterPageTraceConfigurationType.ID;
            labelData3.TranslationKey = Translations.ParameterPageTraceConfigurationData.ID;
            groupBoxTraceChannel4.TranslationKey = Translations.ParameterPageTraceConfigurationTraceChannel4.ID;
            radioPanelChannelType4.LabelTranslationKey = Translations.ParameterPageTraceConfigurationType.ID;
            labelData4.TranslationKey = Translations.ParameterPageTraceConfigurationData.ID;

            groupBoxSettings.TranslationKey = Translations.ParameterPageTraceConfigurationTraceSettings.ID;
            valuePanelResolution.LabelTranslationKey = Translations.ParameterPageTraceConfigurationTraceSettingsResolution.ID;
            valuePanelDuration.LabelTranslationKey = Translations.ParameterPageTraceConfigurationTraceSettingsDuration.ID;
            valuePanelDelay.LabelTranslationKey = Translations.ParameterPageTraceConfigurationTraceSettingsDelay.ID;

            groupBoxTrigger.TranslationKey = Translations.ParameterPageTraceConfigurationTrigger.ID;
            radioPanelTriggerType.LabelTranslationKey = Translations.ParameterPageTraceConfigurationType.ID;
            labelTriggerData.TranslationKey = Translations.ParameterPageTraceConfigurationData.ID;
            valuePanelTriggerThreshold.LabelTranslationKey = Translations.ParameterPageTraceConfigurationTriggerThreshold.ID;
            comboPanelTriggerEdge.LabelTranslationKey = Translations.ParameterPageTraceConfigurationTriggerEdge.ID;
            radioPanelTriggerMode.LabelTranslationKey = Translations.ParameterPageTraceConfigurationTriggerMode.ID;
            groupBoxDisplayMode.TranslationKey = Translations.ParameterPageTraceConfigurationDisplayMode.ID;
            radioButtonNewPage.TranslationKey = Translations.ParameterPageTraceConfigurationDisplayModeNewPage.ID;
            radioButtonSameViewReplace.TranslationKey = Translations.ParameterPageTraceConfigurationDisplayModeSameViewReplace.ID;
            radioButtonSameViewOverlay.TranslationKey = Translations.ParameterPageTraceConfigurationDisplayModeSameViewOverlay.ID;
        }

        /// <summary>
        /// Only the three timing panels get a fixed unit type. The threshold unit follows the
        /// trigger signal and is set at runtime.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelResolution.UnitType = "Time";
            valuePanelDuration.UnitType = "Time";
            valuePanelDelay.UnitType = "Time";
        }

        /// <summary>
        /// Each radio panel gets one bookmark per button: button 1 is the "Numerisch"/"Normal"
        /// choice and button 2 is the "Digital"/"Einfach" choice, as set in InitializeComponent.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "TraceConfiguration";
            radioPanelChannelType1.RadioButton1Bookmark = "Channel1Numeric";
            radioPanelChannelType1.RadioButton2Bookmark = "Channel1Digital";
            comboPanelData1.HelpInfo.Bookmark = "Channel1Data";
            radioPanelChannelType2.RadioButton1Bookmark = "Channel2Numeric";
            radioPanelChannelType2.RadioButton2Bookmark = "Channel2Digital";
            comboPanelData2.HelpInfo.Bookmark = "Channel2Data";
            radioPanelChannelType3.RadioButton1Bookmark = "Channel3Numeric";
            radioPanelChannelType3.RadioButton2Bookmark = "Channel3Digital";
            comboPanelData3.HelpInfo.Bookmark = "Channel3Data";
            radioPanelChannelType4.RadioButton1Bookmark = "Channel4Numeric";
            radioPanelChannelType4.RadioButton2Bookmark = "Channel4Digital";
            comboPanelData4.HelpInfo.Bookmark = "Channel4Data";
            valuePanelResolution.Bookmark = "Resolution";
            valuePanelDuration.Bookmark = "Duration";
            radioPanelTriggerType.RadioButton1Bookmark = "TriggerNumeric";
            radioPanelTriggerType.RadioButton2Bookmark = "TriggerDigital";
            comboPanelTriggerData.HelpInfo.Bookmark = "TriggerData";
            valuePanelTriggerThreshold.Bookmark = "TriggerThreshold";
            valuePanelDelay.Bookmark = "Delay";
            comboPanelTriggerEdge.HelpInfo.Bookmark = "TriggerEdge";
            radioPanelTriggerMode.RadioButton1Bookmark = "TriggerModeNormal";
            radioPanelTriggerMode.RadioButton2Bookmark = "TriggerModeSingle";
            radioButtonNewPage.HelpInfo.Bookmark = "DisplayModeNewPage";
            radioButtonSameViewReplace.HelpInfo.Bookmark = "DisplayModeSamePageReplace";
            radioButtonSameViewOverlay.HelpInfo.Bookmark = "DisplayModeSamePageOverlay";
        }

        protected override void InitSP()
        {
            // Base initialization runs before this page adds its own subscriptions and filters.
            base.InitSP();

            // Register on events
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DataType.ValueChanged += Channel1DataType_ValueChanged;
            // DigitalData and NumericData of every channel share one handler, because a change to
            // either can change the used channel count and so the time limits.
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.ValueChanged += ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.ValueChanged += ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DataType.ValueChanged += Channel2DataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData.ValueChanged += ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData.ValueChanged += ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DataType.ValueChanged += Channel3DataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData.ValueChanged += ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData.ValueChanged += ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DataType.ValueChanged += Channel4DataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData.ValueChanged += ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData.ValueChanged += ChannelConfiguration_ValueChanged;

            // The trigger type and trigger data get separate handlers. A type change must also
            // rebuild the trigger combo's tree, while a data change only affects enablement and
            // the threshold unit.
            Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.ValueChanged += TriggerDataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.ValueChanged += TriggerData_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.ValueChanged += TriggerData_ValueChanged;

            // Resolution has its own handler because it changes the time limits as well as the
            // value counts. Duration and Delay only change the counts.
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.ValueChanged += Resolution_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Duration.ValueChanged += Duration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Delay.ValueChanged += Delay_ValueChanged;

            // Set filters for trigger and channel combo boxes
            comboPanelTriggerData.TreeComboBoxFilter = new TraceConfigurationComboBoxFilter(-1, ServiceProvider);
            // Each channel combo gets a filter built with its channel index 0 to 3. The trigger
            // combo above uses -1.
            comboPanelData1.TreeComboBoxFilter = new TraceConfigurationComboBoxFilter(0, ServiceProvider);
            comboPanelData2.TreeComboBoxFilter = new TraceConfigurationComboBoxFilter(1, ServiceProvider);
            comboPanelData3.TreeComboBoxFilter = new TraceConfigurationComboBoxFilter(2, ServiceProvider);
            comboPanelData4.TreeComboBoxFilter = new TraceConfigurationComboBoxFilter(3, ServiceProvider);

            // Update UI
            UpdateChannel1Data();
            // The Update calls bring the controls and derived values in line with the current
            // variables. Handlers added above only react to later changes.
            UpdateChannel2Data();
            UpdateChannel3Data();
            UpdateChannel4Data();
            // The trigger type is handled before UpdateTriggerData and the unit type, the same
            // order TriggerDataType_ValueChanged uses.
            UpdateTriggerDataType();
            // This also calls UpdateTraceTimeLimits, so the duration and delay limits are
            // recomputed from the current channel count before UpdateValueCount runs.
            UpdateChannelConfiguration();
            UpdateTriggerData();
            UpdateTriggerThresholdUnitType();
            UpdateValueCount();
        }

        /// <summary>
        /// Removes the handlers InitSP added, in the same order, before base cleanup. A handler
        /// added in InitSP without a matching removal here stays subscribed to the shared variable
        /// after the page is cleaned up.
        /// </summary>
        protected override void CleanupSP()
        {
            // Unregister from events                                               
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DataType.ValueChanged -= Channel1DataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.ValueChanged -= ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.ValueChanged -= ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DataType.ValueChanged -= Channel2DataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData.ValueChanged -= ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData.ValueChanged -= ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DataType.ValueChanged -= Channel3DataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData.ValueChanged -= ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData.ValueChanged -= ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DataType.ValueChanged -= Channel4DataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData.ValueChanged -= ChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData.ValueChanged -= ChannelConfiguration_ValueChanged;

            Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.ValueChanged -= TriggerDataType_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.ValueChanged -= TriggerData_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.ValueChanged -= TriggerData_ValueChanged;

            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.ValueChanged -= Resolution_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Duration.ValueChanged -= Duration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Delay.ValueChanged -= Delay_ValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Checks if the page is valid and the parameter dialog can be closed.
        /// </summary>
        /// <returns><c>True</c> if the page is valid.</returns>
        public override bool IsValid()
        {
            // Check if the trace configuration variable is valid
            return Params.CmmoBase.Data.Trace.Configuration.GetVar().Valid;
        }

        /// <summary>
        /// Initiates the generation of data for the copy operation.
        /// </summary>
        /// <returns>The copy variables of the page.</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // The ArrayList gathers the base entries and the entries added below, then converts
            // them to a typed array once at the end.
            ArrayList variables = new ArrayList();
            variables.AddRange(base.GetCopyVariables());

            string variableName;
            // i runs from 0 to 3 and covers all four channels. DataType, DigitalData and
            // NumericData are all copied whatever the selected type, giving 12 entries.
            for(int i=0;i<=3;i++)
            {
                variableName = Params.CmmoBase.Data.Trace.Configuration.Channel[i].DataType.FullName;
                // The current value is looked up in the global variable table by its full name and
                // stored in its string form.
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
                variableName = Params.CmmoBase.Data.Trace.Configuration.Channel[i].DigitalData.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
                variableName = Params.CmmoBase.Data.Trace.Configuration.Channel[i].NumericData.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
            }

            // After the channels, the trigger DataType, DigitalData and NumericData and then
            // DisplayMode are added. This method adds 16 entries beyond the base list.
            variableName = Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.FullName;
            variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.FullName;
            variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.FullName;
            variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmoBase.Data.Trace.Configuration.DisplayMode.FullName;
            variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            return (CopyPasteVariable[]) variables.ToArray(typeof(CopyPasteVariable));
        }

        /// <summary>
        /// Initiates the paste operations of the pasted data variables.
        /// </summary>
        /// <param name="pastedVariables">The pasted variables.</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // If IsPastePossible rejects the set, nothing is written, not even the variables that
            // would match.
            if(!IsPastePossible(pastedVariables))
                return;

            PasteValuesIntoVariables(pastedVariables);
        }

        /// <summary>
        /// Each channel's DataType handler refreshes only that channel's combo tree and link. The
        /// used channel count is handled separately by ChannelConfiguration_ValueChanged.
        /// </summary>
        private void Channel1DataType_ValueChanged(object sender, EventArgs e)
        {
            UpdateChannel1Data();
        }

        private void Channel2DataType_ValueChanged(object sender, EventArgs e)
        {
            UpdateChannel2Data();
        }

        private void Channel3DataType_ValueChanged(object sender, EventArgs e)
        {
            UpdateChannel3Data();
        }

        private void Channel4DataType_ValueChanged(object sender, EventArgs e)
        {
            UpdateChannel4Data();
        }
        /// <summary>
        /// Any channel's digital or numeric data change recounts the used channels, which in turn
        /// recomputes the time limits.
        /// </summary>
        private void ChannelConfiguration_ValueChanged(object sender, EventArgs e)
        {
            UpdateChannelConfiguration();
        }

        /// <summary>
        /// A trigger type change alters the signal tree and link, which controls are enabled, and
        /// whether the threshold has a unit, so all three are refreshed.
        /// </summary>
        private void TriggerDataType_ValueChanged(object sender, EventArgs e)
        {
            UpdateTriggerDataType();
            UpdateTriggerData();
            UpdateTriggerThresholdUnitType();
        }

        /// <summary>
        /// The tree and link stay as they are because the type did not change. Only enablement and
        /// the threshold unit depend on the selected signal.
        /// </summary>
        private void TriggerData_ValueChanged(object sender, EventArgs e)
        {
            UpdateTriggerData();
            UpdateTriggerThresholdUnitType();
        }

        /// <summary>
        /// The limits do not depend on duration, so only the value counts are recomputed.
        /// </summary>
        private void Duration_ValueChanged(object sender, EventArgs e)
        {
            UpdateValueCount();
        }

        /// <summary>
        /// Limits are recomputed first because both scale with resolution. Then the counts are
        /// recomputed with the new divisor.
        /// </summary>
        private void Resolution_ValueChanged(object sender, EventArgs e)
        {
            UpdateTraceTimeLimits();
            UpdateValueCount();
        }

        private void Delay_ValueChanged(object sender, EventArgs e)
        {
            UpdateValueCount();
        }

        /// <summary>
        /// Stores floor(Duration / Resolution) in ValueCount and floor(Delay / Resolution) in
        /// ValueCountDelay. For example, Duration 10 and Resolution 3 give 3.33, floored to 3, so a
        /// trailing partial interval is not counted.
        /// </summary>
        private void UpdateValueCount()
        {
            // Calculate value count for current trace settings
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.ValueCount.Value =
                (int)Math.Floor(Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Duration.Value/Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.Value);

            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.ValueCountDelay.Value =
                (int)Math.Floor(Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Delay.Value/Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.Value);
        }

        /// <summary>
        /// Rebuilds channel 1's signal tree for its current data type and links the combo to
        /// NumericData or DigitalData. A type value other than these two leaves the previous link
        /// in place.
        /// </summary>
        private void UpdateChannel1Data()
        {
            CMMOBaseVarsT.TraceDataTypesEnum dataType = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DataType.Value;

            // Update signal selection combo boxes
            comboPanelData1.Affiliations = GenerateSignalTree(dataType);

            // Affiliations were replaced just above, so the tree offered and the variable linked
            // here belong to the same data type.
            switch(dataType)
            {
                case CMMOBaseVarsT.TraceDataTypesEnum.Numeric:
                    comboPanelData1.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData;
                    break;

                case CMMOBaseVarsT.TraceDataTypesEnum.Digital:
                    comboPanelData1.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData;
                    break;
            }
        }

        /// <summary>
        /// Same steps as UpdateChannel1Data, for channel index 1 and comboPanelData2.
        /// </summary>
        private void UpdateChannel2Data()
        {
            CMMOBaseVarsT.TraceDataTypesEnum dataType = Params.CmmoBase.Data.Trace.Configuration.Channel[1].DataType.Value;

            // Update signal selection combo boxes
            comboPanelData2.Affiliations = GenerateSignalTree(dataType);

            switch (dataType)
            {
                case CMMOBaseVarsT.TraceDataTypesEnum.Numeric:
                    comboPanelData2.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData;
                    break;

                case CMMOBaseVarsT.TraceDataTypesEnum.Digital:
                    comboPanelData2.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData;
                    break;
            }
        }

        /// <summary>
        /// Same steps as UpdateChannel1Data, for channel index 2 and comboPanelData3.
        /// </summary>
        private void UpdateChannel3Data()
        {
            CMMOBaseVarsT.TraceDataTypesEnum dataType = Params.CmmoBase.Data.Trace.Configuration.Channel[2].DataType.Value;

            // Update signal selection combo boxes
            comboPanelData3.Affiliations = GenerateSignalTree(dataType);

            switch(dataType)
            {
                case CMMOBaseVarsT.TraceDataTypesEnum.Numeric:
                    comboPanelData3.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData;
                    break;

                case CMMOBaseVarsT.TraceDataTypesEnum.Digital:
                    comboPanelData3.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData;
                    break;
            }
        }

        /// <summary>
        /// Same steps as UpdateChannel1Data, for channel index 3 and comboPanelData4.
        /// </summary>
        private void UpdateChannel4Data()
        {
            CMMOBaseVarsT.TraceDataTypesEnum dataType = Params.CmmoBase.Data.Trace.Configuration.Channel[3].DataType.Value;

            // Update signal selection combo boxes
            comboPanelData4.Affiliations = GenerateSignalTree(dataType);

            switch(dataType)
            {
                case CMMOBaseVarsT.TraceDataTypesEnum.Numeric:
                    comboPanelData4.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData;
                    break;

                case CMMOBaseVarsT.TraceDataTypesEnum.Digital:
                    comboPanelData4.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData;
                    break;
            }
        }

        /// <summary>
        /// Counts a channel as used when its DigitalData is non-zero or, failing that, its
        /// NumericData is. The else-if keeps a channel from counting twice, and DataType is not
        /// consulted. Zero is the value GenerateSignalTree gives its inactive entries. For example,
        /// channel 1 with both values non-zero and channel 3 with only NumericData non-zero give 2,
        /// not 3.
        /// </summary>
        private void UpdateChannelConfiguration()
        {
            _usedTraceChannels = 0;

            if ((int) Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.Value != 0)
            {
                _usedTraceChannels++;
            }
            else if ((int)Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.Value != 0)
            {
                _usedTraceChannels++;
            }

            if ((int) Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData.Value != 0)
            {
                _usedTraceChannels++;
            }
            else if ((int)Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData.Value != 0)
            {
                _usedTraceChannels++;
            }

            if ((int) Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData.Value != 0)
            {
                _usedTraceChannels++;
            }
            else if ((int)Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData.Value != 0)
            {
                _usedTraceChannels++;
            }

            if((int) Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData.Value != 0)
            {
                _usedTraceChannels++;
            }
            else if( (int) Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData.Value != 0)
            {
                _usedTraceChannels++;
            }

            // The limits depend on the count, so they are recomputed as soon as the count changes.
            UpdateTraceTimeLimits();
        }

        /// <summary>
        /// Sets the duration limits to 1 through floor((16000 / n) * resolution) and the delay
        /// limits to 0 through floor((800 / n) * resolution), where n is the used channel count.
        /// 16000 / n is integer division. With n = 3 and resolution 0.5, 16000 / 3 = 5333, times
        /// 0.5 = 2666.5, floored to 2666; the delay gives 800 / 3 = 266, times 0.5 = 133.
        /// </summary>
        private void UpdateTraceTimeLimits()
        {
            double resolution = Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.Value;

            // Calculate limits
            if(_usedTraceChannels > 0)
            {
                Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum.Value = 1;
                Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum.Value = Math.Floor((16000/_usedTraceChannels) * resolution);

                Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum.Value = Math.Floor((800/_usedTraceChannels) * resolution);
            }
            else
            {
                // With no used channel the constants are used undivided, the same result as n = 1,
                // and no division by zero occurs.
                Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum.Value = 1;
                Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum.Value = Math.Floor(16000 * resolution);

                Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum.Value = Math.Floor(800 * resolution);
            }
        }

        /// <summary>
        /// Same steps as the channel methods for the trigger combo. A type value other than Numeric
        /// or Digital keeps the old link.
        /// </summary>
        private void UpdateTriggerDataType()
        {
            CMMOBaseVarsT.TraceDataTypesEnum dataType = Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.Value;

            // Update signal selection combo box
            comboPanelTriggerData.Affiliations = GenerateSignalTree(dataType);

            switch(dataType)
            {
                case CMMOBaseVarsT.TraceDataTypesEnum.Numeric:
                    comboPanelTriggerData.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData;
                    break;

                case CMMOBaseVarsT.TraceDataTypesEnum.Digital:
                    comboPanelTriggerData.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData;
                    break;
            }
        }

        private void UpdateTriggerData()
        {
            // Both inactive flags are computed whatever the selected type. Below, each is only
            // used together with its matching DataType.
            bool triggerDigitalInactive = (Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.Value == CMMOBaseVarsT.TraceDigitalDataEnum.Inactive);
            bool triggerNumericInactive = (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.Inactive);

            // Set threshold availability
            valuePanelTriggerThreshold.Enabled = ((Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.Value == CMMOBaseVarsT.TraceDataTypesEnum.Numeric) && !triggerNumericInactive);
            // This reduces to (Numeric and NumericData active) or (Digital and DigitalData
            // active). For example, Digital with DigitalData Inactive disables the edge combo, and
            // Numeric with an active NumericData enables it. The threshold above has no digital
            // case.
            comboPanelTriggerEdge.Enabled = !(
                                                   Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.Value != CMMOBaseVarsT.TraceDataTypesEnum.Numeric
                                                || triggerNumericInactive
                                             )
                                             ||
                                             (   Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.Value == CMMOBaseVarsT.TraceDataTypesEnum.Digital
                                              && !triggerDigitalInactive
                                             );
        }

        /// <summary>
        /// The threshold unit follows the selected numeric trigger signal.
        /// </summary>
        private void UpdateTriggerThresholdUnitType()
        {
            CMMOBaseVarsT.TraceDataTypesEnum dataType = Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.Value;

            if (dataType == CMMOBaseVarsT.TraceDataTypesEnum.Numeric)
            {
                CMMOBaseVarsT.TraceNumericDataEnum data = Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value;
                valuePanelTriggerThreshold.UnitType = GetUnitType(data);
            }
            else
            {
                // A digital trigger leaves the threshold without a unit type.
                valuePanelTriggerThreshold.UnitType = null;
            }
        }

        /// <summary>
        /// Maps a numeric trace signal to a unit type name for a value panel. Record numbers,
        /// operation mode, error and warning map to "Empty", and any value not listed, Inactive
        /// included, gives null.
        /// </summary>
        private static string GetUnitType(CMMOBaseVarsT.TraceNumericDataEnum numericData)
        {
            switch (numericData)
            {
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.FollowingErrorM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.FollowingErrorM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualX:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionActualY:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointX:
                case CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointY:
                    return "Position";

                case CMMOBaseVarsT.TraceNumericDataEnum.VelocityActualM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocityActualM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationVelocityM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationVelocityM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM2:
                    return "Velocity";

                case CMMOBaseVarsT.TraceNumericDataEnum.AccelerationSetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.AccelerationSetpointM2:
                    return "Acceleration";

                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentActualM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentActualM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentSetpointM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentSetpointM2:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationMotorCurrentM1:
                case CMMOBaseVarsT.TraceNumericDataEnum.DeviationMotorCurrentM2:
                    return "Current";

                case CMMOBaseVarsT.TraceNumericDataEnum.PowerStageTemperature:
                    return "Temperature";

                case CMMOBaseVarsT.TraceNumericDataEnum.RecordNumberSetpoint:
                case CMMOBaseVarsT.TraceNumericDataEnum.OperationMode:
                case CMMOBaseVarsT.TraceNumericDataEnum.RecordNumberActual:
                case CMMOBaseVarsT.TraceNumericDataEnum.ErrorActual:
                case CMMOBaseVarsT.TraceNumericDataEnum.WarningActual:
                    return "Empty";

                case CMMOBaseVarsT.TraceNumericDataEnum.I2TLevel:
                    return "I2TLevel";
            }

            return null;
        }

        /// <summary>
        /// Builds a new list on each call, so a combo never shares entries with another. An
        /// unmatched data type returns an empty list. Entries made with -1 carry an array of values
        /// under one translated caption, the others carry their own value with an empty array, and
        /// value 0 is the inactive entry of each type.
        /// </summary>
        private List<Affiliation> GenerateSignalTree(CMMOBaseVarsT.TraceDataTypesEnum dataType)
        {
            var result = new List<Affiliation>();

            switch(dataType)
            {
                case CMMOBaseVarsT.TraceDataTypesEnum.Numeric:

                    var numericDataInactive = new Affiliation(0,
                    Translations.EnumTraceNumericDataInactive.ID, new int[0]);

                    var numericDataPositionNodeMotor = new Affiliation(-1,
                    Translations.EnumTraceNumericDataPositionNodeMotor.ID,
                    new int[] { 16791552, 16791553, 16792576, 16792577, 16801792, 16801793 });

                    var numericDataPositionNodeAxis = new Affiliation(-1,
                    Translations.EnumTraceNumericDataPositionNodeAxis.ID,
                    new int[] { 16854784, 16854785, 16855040, 16855041 });

                    var numericDataVelocityNode = new Affiliation(-1,
                    Translations.EnumTraceNumericDataVelocityNode.ID,
                    new int[] { 16791808, 16791809, 16792832, 16792833, 16802048, 16802049, 16870912, 16870913 });

                    var numericDataMotorCurrentNode = new Affiliation(-1,
                    Translations.EnumTraceNumericDataMotorCurrentNode.ID,
                    new int[] { 16792064, 16792065, 16793088, 16793089, 16802304, 16802305 });

                    var numericDataRecordNumberNode = new Affiliation(-1,
                    Translations.EnumTraceNumericDataRecordNumberNode.ID,
                    new int[] { 16813312, 16785152 });

                    var numericDataAccelerationSetpointM1 = new Affiliation(16795648,
                    Translations.EnumTraceNumericDataAccelerationSetpointM1.ID, new int[0]);

                    var numericDataPowerStageTemperature = new Affiliation(16794112,
                    Translations.EnumTraceNumericDataPowerStageTemperature.ID, new int[0]);

                    var numericDataErrorActual = new Affiliation(16826112,
                    Translations.EnumTraceNumericDataErrorActual.ID, new int[0]);

                    var numericDataWarningActual = new Affiliation(16831744,
                    Translations.EnumTraceNumericDataWarningActual.ID, new int[0]);

                    var numericDataI2TLevel = new Affiliation(16850688,
                    Translations.EnumTraceNumericDataI2TLevel.ID, new int[0]);

                    var numericDataOperationMode = new Affiliation(16808192,
                    Translations.EnumTraceNumericDataOperationMode.ID, new int[0]);

                    // The order of the Add calls, not the declaration order, sets the order of the
                    // returned list. For example, the acceleration entry comes between the
                    // velocity and motor current entries.
                    result.Add(numericDataInactive);
                    result.Add(numericDataPositionNodeMotor);
                    result.Add(numericDataPositionNodeAxis);
                    result.Add(numericDataVelocityNode);
                    result.Add(numericDataAccelerationSetpointM1);
                    result.Add(numericDataMotorCurrentNode);
                    result.Add(numericDataPowerStageTemperature);
                    result.Add(numericDataRecordNumberNode);
                    result.Add(numericDataErrorActual);
                    result.Add(numericDataWarningActual);
                    result.Add(numericDataI2TLevel);
                    result.Add(numericDataOperationMode);
                    break;

                case CMMOBaseVarsT.TraceDataTypesEnum.Digital:

                    var digitalDataInactive = new Affiliation(0,
                    Translations.EnumTraceDigitalDataInactive.ID, new int[0]);

                    var digitalDataOperationStateNode = new Affiliation(-1,
                    Translations.EnumTraceDigitalDataOperationStateNode.ID,
                    new int[] { 33554433, 33554434, 33554435, 33554439 });

                    var digitalDataComparatorsNode = new Affiliation(-1,
                    Translations.EnumTraceDigitalDataComparatorsNode.ID,
                    new int[] { 33554441, 33554443, 33554445, 33554448 });

                    var digitalDataMotionNode = new Affiliation(-1,
                    Translations.EnumTraceDigitalDataMotionNode.ID,
                    new int[] { 33554442, 33554452, 33554453, 33554454, 33554437 });

                    var digitalDataLimitSwitchNegative = new Affiliation(50331648,
                    Translations.EnumTraceDigitalDataLimitSwitchNegative.ID, new int[0]);

                    var digitalDataLimitSwitchPositive = new Affiliation(50331649,
                    Translations.EnumTraceDigitalDataLimitSwitchPositive.ID, new int[0]);

                    var digitalDataHomingSwitch = new Affiliation(50331650,
                    Translations.EnumTraceDigitalDataHomingSwitch.ID, new int[0]);

                    var digitalDataEncoderIndexPulse = new Affiliation(50331652,
                    Translations.EnumTraceDigitalDataEncoderIndexPulse.ID, new int[0]);

                    // The digital list starts with its inactive entry, like the numeric one,
                    // followed by the three array entries and then the four single values.
                    result.Add(digitalDataInactive);
                    result.Add(digitalDataOperationStateNode);
                    result.Add(digitalDataComparatorsNode);
                    result.Add(digitalDataMotionNode);
                    result.Add(digitalDataLimitSwitchNegative);
                    result.Add(digitalDataLimitSwitchPositive);
                    result.Add(digitalDataHomingSwitch);
                    result.Add(digitalDataEncoderIndexPulse);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Creates and places the controls with their designer texts. TranslationKey, ValueVarLink,
        /// EnumBinding and combo filters are left null or false here and are assigned later in
        /// SetupTranslations, SetupDataBinding and InitSP. Layout is suspended on the page and each
        /// group box while children are added, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTraceChannel1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelData1 = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelData1 = new TreeComboBox();
            this.radioPanelChannelType1 = new RadioPanel();
            this.groupBoxTraceChannel2 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelData2 = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelData2 = new TreeComboBox();
            this.radioPanelChannelType2 = new RadioPanel();
            this.groupBoxTrigger = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioPanelTriggerMode = new RadioPanel();
            this.labelTriggerData = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelDelay = new CmmoBaseValuePanel();
            this.comboPanelTriggerEdge = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.radioPanelTriggerType = new RadioPanel();
            this.comboPanelTriggerData = new TreeComboBox();
            this.valuePanelTriggerThreshold = new TriggerTresholdValuePanel();
            this.groupBoxSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelDuration = new CmmoBaseValuePanel();
            this.valuePanelResolution = new CmmoBaseValuePanel();
            this.groupBoxTraceChannel3 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelData3 = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelData3 = new TreeComboBox();
            this.radioPanelChannelType3 = new RadioPanel();
            this.groupBoxTraceChannel4 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelData4 = new Zallevia.EditorSDK.Forms.Label();
            this.comboPanelData4 = new TreeComboBox();
            this.radioPanelChannelType4 = new RadioPanel();
            this.groupBoxDisplayMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioButtonSameViewOverlay = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonSameViewReplace = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonNewPage = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.newConfigurationInfoPanel1 = new NewConfigurationInfoPanel();
            this.groupBoxTraceChannel1.SuspendLayout();
            this.groupBoxTraceChannel2.SuspendLayout();
            this.groupBoxTrigger.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxTraceChannel3.SuspendLayout();
            this.groupBoxTraceChannel4.SuspendLayout();
            this.groupBoxDisplayMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTraceChannel1
            // 
            this.groupBoxTraceChannel1.ComponentsEnabled = true;
            this.groupBoxTraceChannel1.Controls.Add(this.labelData1);
            this.groupBoxTraceChannel1.Controls.Add(this.comboPanelData1);
            this.groupBoxTraceChannel1.Controls.Add(this.radioPanelChannelType1);
            this.groupBoxTraceChannel1.Location = new System.Drawing.Point(12, 67);
            this.groupBoxTraceChannel1.Name = "groupBoxTraceChannel1";
            this.groupBoxTraceChannel1.Size = new System.Drawing.Size(350, 81);
            this.groupBoxTraceChannel1.TabIndex = 1;
            this.groupBoxTraceChannel1.TabStop = false;
            this.groupBoxTraceChannel1.Text = "Trace-Kanal 1";
            this.groupBoxTraceChannel1.TranslationKey = null;
            // 
            // labelData1
            // 
            this.labelData1.AutoSize = true;
            this.labelData1.DisplayFormat.ReadOnly = false;
            this.labelData1.Location = new System.Drawing.Point(9, 56);
            this.labelData1.Name = "labelData1";
            this.labelData1.Size = new System.Drawing.Size(39, 13);
            this.labelData1.TabIndex = 1;
            this.labelData1.Text = "Daten:";
            this.labelData1.TextVarLink = null;
            // 
            // comboPanelData1
            // 
            this.comboPanelData1.AutosizeHeight = 24;
            this.comboPanelData1.AutosizeWidth = 0;
            this.comboPanelData1.Deactivated = false;
            this.comboPanelData1.Location = new System.Drawing.Point(109, 52);
            this.comboPanelData1.Name = "comboPanelData1";
            this.comboPanelData1.Size = new System.Drawing.Size(210, 21);
            this.comboPanelData1.TabIndex = 2;
            this.comboPanelData1.TreeComboBoxFilter = null;
            this.comboPanelData1.ValueVarLink = null;
            // 
            // radioPanelChannelType1
            // 
            this.radioPanelChannelType1.Command = null;
            this.radioPanelChannelType1.EnumBinding = false;
            this.radioPanelChannelType1.HideSelection = false;
            this.radioPanelChannelType1.LabelText = "Typ:";
            this.radioPanelChannelType1.LabelWidth = 100;
            this.radioPanelChannelType1.LinkedVar = null;
            this.radioPanelChannelType1.Location = new System.Drawing.Point(7, 19);
            this.radioPanelChannelType1.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelChannelType1.Name = "radioPanelChannelType1";
            this.radioPanelChannelType1.Padding = new Padding(0, 0, 0, 6);
            this.radioPanelChannelType1.RadioButton1Text = "Numerisch";
            this.radioPanelChannelType1.RadioButton1Width = 100;
            this.radioPanelChannelType1.RadioButton2Text = "Digital";
            this.radioPanelChannelType1.RadioButton2Width = 100;
            this.radioPanelChannelType1.Size = new System.Drawing.Size(300, 24);
            this.radioPanelChannelType1.TabIndex = 0;
            // 
            // groupBoxTraceChannel2
            // 
            this.groupBoxTraceChannel2.ComponentsEnabled = true;
            this.groupBoxTraceChannel2.Controls.Add(this.labelData2);
            this.groupBoxTraceChannel2.Controls.Add(this.comboPanelData2);
            this.groupBoxTraceChannel2.Controls.Add(this.radioPanelChannelType2);
            this.groupBoxTraceChannel2.Location = new System.Drawing.Point(12, 155);
            this.groupBoxTraceChannel2.Name = "groupBoxTraceChannel2";
            this.groupBoxTraceChannel2.Size = new System.Drawing.Size(350, 81);
            this.groupBoxTraceChannel2.TabIndex = 2;
            this.groupBoxTraceChannel2.TabStop = false;
            this.groupBoxTraceChannel2.Text = "Trace-Kanal 2";
            this.groupBoxTraceChannel2.TranslationKey = null;
            // 
            // labelData2
            // 
            this.labelData2.AutoSize = true;
            this.labelData2.DisplayFormat.ReadOnly = false;
            this.labelData2.Location = new System.Drawing.Point(9, 56);
            this.labelData2.Name = "labelData2";
            this.labelData2.Size = new System.Drawing.Size(39, 13);
            this.labelData2.TabIndex = 1;
            this.labelData2.Text = "Daten:";
            this.labelData2.TextVarLink = null;
            // 
            // comboPanelData2
            // 
            this.comboPanelData2.AutosizeHeight = 24;
            this.comboPanelData2.AutosizeWidth = 0;
            this.comboPanelData2.Deactivated = false;
            this.comboPanelData2.Location = new System.Drawing.Point(109, 52);
            this.comboPanelData2.Name = "comboPanelData2";
            this.comboPanelData2.Size = new System.Drawing.Size(210, 21);
            this.comboPanelData2.TabIndex = 2;
            this.comboPanelData2.TreeComboBoxFilter = null;
            this.comboPanelData2.ValueVarLink = null;
            // 
            // radioPanelChannelType2
            // 
            this.radioPanelChannelType2.Command = null;
            this.radioPanelChannelType2.EnumBinding = false;
            this.radioPanelChannelType2.HideSelection = false;
            this.radioPanelChannelType2.LabelText = "Typ:";
            this.radioPanelChannelType2.LabelWidth = 100;
            this.radioPanelChannelType2.LinkedVar = null;
            this.radioPanelChannelType2.Location = new System.Drawing.Point(7, 19);
            this.radioPanelChannelType2.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelChannelType2.Name = "radioPanelChannelType2";
            this.radioPanelChannelType2.Padding = new Padding(0, 0, 0, 6);
            this.radioPanelChannelType2.RadioButton1Text = "Numerisch";
            this.radioPanelChannelType2.RadioButton1Width = 100;
            this.radioPanelChannelType2.RadioButton2Text = "Digital";
            this.radioPanelChannelType2.RadioButton2Width = 100;
            this.radioPanelChannelType2.Size = new System.Drawing.Size(300, 24);
            this.radioPanelChannelType2.TabIndex = 0;
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.ComponentsEnabled = true;
            this.groupBoxTrigger.Controls.Add(this.radioPanelTriggerMode);
            this.groupBoxTrigger.Controls.Add(this.labelTriggerData);
            this.groupBoxTrigger.Controls.Add(this.valuePanelDelay);
            this.groupBoxTrigger.Controls.Add(this.comboPanelTriggerEdge);
            this.groupBoxTrigger.Controls.Add(this.radioPanelTriggerType);
            this.groupBoxTrigger.Controls.Add(this.comboPanelTriggerData);
            this.groupBoxTrigger.Controls.Add(this.valuePanelTriggerThreshold);
            this.groupBoxTrigger.Location = new System.Drawing.Point(368, 146);
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.Size = new System.Drawing.Size(325, 198);
            this.groupBoxTrigger.TabIndex = 6;
            this.groupBoxTrigger.TabStop = false;
            this.groupBoxTrigger.Text = "Trigger";
            this.groupBoxTrigger.TranslationKey = null;
            // 
            // radioPanelTriggerMode
            // 
            this.radioPanelTriggerMode.Command = null;
            this.radioPanelTriggerMode.EnumBinding = false;
            this.radioPanelTriggerMode.HideSelection = false;
            this.radioPanelTriggerMode.LabelText = "Modus:";
            this.radioPanelTriggerMode.LabelWidth = 100;
            this.radioPanelTriggerMode.LinkedVar = null;
            this.radioPanelTriggerMode.Location = new System.Drawing.Point(9, 164);
            this.radioPanelTriggerMode.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelTriggerMode.Name = "radioPanelTriggerMode";
            this.radioPanelTriggerMode.Padding = new Padding(0, 0, 0, 6);
            this.radioPanelTriggerMode.RadioButton1Text = "Normal";
            this.radioPanelTriggerMode.RadioButton1Width = 100;
            this.radioPanelTriggerMode.RadioButton2Text = "Einfach";
            this.radioPanelTriggerMode.RadioButton2Width = 100;
            this.radioPanelTriggerMode.Size = new System.Drawing.Size(309, 24);
            this.radioPanelTriggerMode.TabIndex = 6;
            // 
            // labelTriggerData
            // 
            this.labelTriggerData.AutoSize = true;
            this.labelTriggerData.DisplayFormat.ReadOnly = false;
            this.labelTriggerData.Location = new System.Drawing.Point(6, 53);
            this.labelTriggerData.Name = "labelTriggerData";
            this.labelTriggerData.Size = new System.Drawing.Size(39, 13);
            this.labelTriggerData.TabIndex = 1;
            this.labelTriggerData.Text = "Daten:";
            this.labelTriggerData.TextVarLink = null;
            // 
            // valuePanelDelay
            // 
            this.valuePanelDelay.Command = null;
            this.valuePanelDelay.LabelText = "Verzögerung:";
            this.valuePanelDelay.LabelWidth = 100F;
            this.valuePanelDelay.LinkedVar = null;
            this.valuePanelDelay.Location = new System.Drawing.Point(6, 77);
            this.valuePanelDelay.Name = "valuePanelDelay";
            this.valuePanelDelay.Size = new System.Drawing.Size(220, 24);
            this.valuePanelDelay.TabIndex = 3;
            this.valuePanelDelay.UnitText = "";
            this.valuePanelDelay.UnitWidth = 56F;
            this.valuePanelDelay.ValueText = "";
            // 
            // comboPanelTriggerEdge
            // 
            this.comboPanelTriggerEdge.ComboBoxFilter = null;
            this.comboPanelTriggerEdge.Command = null;
            this.comboPanelTriggerEdge.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPanelTriggerEdge.LabelText = "Flanke:";
            this.comboPanelTriggerEdge.LabelWidth = 100;
            this.comboPanelTriggerEdge.LinkedVar = null;
            this.comboPanelTriggerEdge.Location = new System.Drawing.Point(6, 134);
            this.comboPanelTriggerEdge.Name = "comboPanelTriggerEdge";
            this.comboPanelTriggerEdge.SelectedIndex = -1;
            this.comboPanelTriggerEdge.SelectedItem = null;
            this.comboPanelTriggerEdge.SelectedValue = null;
            this.comboPanelTriggerEdge.Size = new System.Drawing.Size(312, 24);
            this.comboPanelTriggerEdge.TabIndex = 5;
            // 
            // radioPanelTriggerType
            // 
            this.radioPanelTriggerType.Command = null;
            this.radioPanelTriggerType.EnumBinding = false;
            this.radioPanelTriggerType.HideSelection = false;
            this.radioPanelTriggerType.LabelText = "Typ:";
            this.radioPanelTriggerType.LabelWidth = 100;
            this.radioPanelTriggerType.LinkedVar = null;
            this.radioPanelTriggerType.Location = new System.Drawing.Point(7, 19);
            this.radioPanelTriggerType.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelTriggerType.Name = "radioPanelTriggerType";
            this.radioPanelTriggerType.Padding = new Padding(0, 0, 0, 6);
            this.radioPanelTriggerType.RadioButton1Text = "Numerisch";
            this.radioPanelTriggerType.RadioButton1Width = 100;
            this.radioPanelTriggerType.RadioButton2Text = "Digital";
            this.radioPanelTriggerType.RadioButton2Width = 100;
            this.radioPanelTriggerType.Size = new System.Drawing.Size(312, 24);
            this.radioPanelTriggerType.TabIndex = 0;
            // 
            // comboPanelTriggerData
            // 
            this.comboPanelTriggerData.AutosizeHeight = 24;
            this.comboPanelTriggerData.AutosizeWidth = 0;
            this.comboPanelTriggerData.Deactivated = false;
            this.comboPanelTriggerData.Location = new System.Drawing.Point(106, 49);
            this.comboPanelTriggerData.Name = "comboPanelTriggerData";
            this.comboPanelTriggerData.Size = new System.Drawing.Size(216, 21);
            this.comboPanelTriggerData.TabIndex = 2;
            this.comboPanelTriggerData.TreeComboBoxFilter = null;
            this.comboPanelTriggerData.ValueVarLink = null;
            // 
            // valuePanelTriggerThreshold
            // 
            this.valuePanelTriggerThreshold.Command = null;
            this.valuePanelTriggerThreshold.LabelText = "Schwelle:";
            this.valuePanelTriggerThreshold.LabelWidth = 100F;
            this.valuePanelTriggerThreshold.LinkedVar = null;
            this.valuePanelTriggerThreshold.Location = new System.Drawing.Point(6, 105);
            this.valuePanelTriggerThreshold.Name = "valuePanelTriggerThreshold";
            this.valuePanelTriggerThreshold.Size = new System.Drawing.Size(220, 24);
            this.valuePanelTriggerThreshold.TabIndex = 4;
            this.valuePanelTriggerThreshold.UnitText = "";
            this.valuePanelTriggerThreshold.UnitWidth = 56F;
            this.valuePanelTriggerThreshold.ValueText = "";
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.ComponentsEnabled = true;
            this.groupBoxSettings.Controls.Add(this.valuePanelDuration);
            this.groupBoxSettings.Controls.Add(this.valuePanelResolution);
            this.groupBoxSettings.Location = new System.Drawing.Point(368, 67);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(325, 73);
            this.groupBoxSettings.TabIndex = 5;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Trace-Einstellungen";
            this.groupBoxSettings.TranslationKey = null;
            // 
            // valuePanelDuration
            // 
            this.valuePanelDuration.Command = null;
            this.valuePanelDuration.LabelText = "Aufzeichnungsdauer:";
            this.valuePanelDuration.LabelWidth = 144F;
            this.valuePanelDuration.LinkedVar = null;
            this.valuePanelDuration.Location = new System.Drawing.Point(6, 41);
            this.valuePanelDuration.Name = "valuePanelDuration";
            this.valuePanelDuration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelDuration.TabIndex = 1;
            this.valuePanelDuration.UnitText = "";
            this.valuePanelDuration.UnitWidth = 56F;
            this.valuePanelDuration.ValueText = "";
            // 
            // valuePanelResolution
            // 
            this.valuePanelResolution.Command = null;
            this.valuePanelResolution.LabelText = "Abtastzeit:";
            this.valuePanelResolution.LabelWidth = 144F;
            this.valuePanelResolution.LinkedVar = null;
            this.valuePanelResolution.Location = new System.Drawing.Point(6, 19);
            this.valuePanelResolution.Name = "valuePanelResolution";
            this.valuePanelResolution.Size = new System.Drawing.Size(264, 24);
            this.valuePanelResolution.TabIndex = 0;
            this.valuePanelResolution.UnitText = "";
            this.valuePanelResolution.UnitWidth = 56F;
            this.valuePanelResolution.ValueText = "";
            // 
            // groupBoxTraceChannel3
            // 
            this.groupBoxTraceChannel3.ComponentsEnabled = true;
            this.groupBoxTraceChannel3.Controls.Add(this.labelData3);
            this.groupBoxTraceChannel3.Controls.Add(this.comboPanelData3);
            this.groupBoxTraceChannel3.Controls.Add(this.radioPanelChannelType3);
            this.groupBoxTraceChannel3.Location = new System.Drawing.Point(12, 243);
            this.groupBoxTraceChannel3.Name = "groupBoxTraceChannel3";
            this.groupBoxTraceChannel3.Size = new System.Drawing.Size(350, 81);
            this.groupBoxTraceChannel3.TabIndex = 3;
            this.groupBoxTraceChannel3.TabStop = false;
            this.groupBoxTraceChannel3.Text = "Trace-Kanal 3";
            this.groupBoxTraceChannel3.TranslationKey = null;
            // 
            // labelData3
            // 
            this.labelData3.AutoSize = true;
            this.labelData3.DisplayFormat.ReadOnly = false;
            this.labelData3.Location = new System.Drawing.Point(6, 56);
            this.labelData3.Name = "labelData3";
            this.labelData3.Size = new System.Drawing.Size(39, 13);
            this.labelData3.TabIndex = 1;
            this.labelData3.Text = "Daten:";
            this.labelData3.TextVarLink = null;
            // 
            // comboPanelData3
            // 
            this.comboPanelData3.AutosizeHeight = 24;
            this.comboPanelData3.AutosizeWidth = 0;
            this.comboPanelData3.Deactivated = false;
            this.comboPanelData3.Location = new System.Drawing.Point(106, 52);
            this.comboPanelData3.Name = "comboPanelData3";
            this.comboPanelData3.Size = new System.Drawing.Size(213, 21);
            this.comboPanelData3.TabIndex = 2;
            this.comboPanelData3.TreeComboBoxFilter = null;
            this.comboPanelData3.ValueVarLink = null;
            // 
            // radioPanelChannelType3
            // 
            this.radioPanelChannelType3.Command = null;
            this.radioPanelChannelType3.EnumBinding = false;
            this.radioPanelChannelType3.HideSelection = false;
            this.radioPanelChannelType3.LabelText = "Typ:";
            this.radioPanelChannelType3.LabelWidth = 100;
            this.radioPanelChannelType3.LinkedVar = null;
            this.radioPanelChannelType3.Location = new System.Drawing.Point(7, 19);
            this.radioPanelChannelType3.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelChannelType3.Name = "radioPanelChannelType3";
            this.radioPanelChannelType3.Padding = new Padding(0, 0, 0, 6);
            this.radioPanelChannelType3.RadioButton1Text = "Numerisch";
            this.radioPanelChannelType3.RadioButton1Width = 100;
            this.radioPanelChannelType3.RadioButton2Text = "Digital";
            this.radioPanelChannelType3.RadioButton2Width = 100;
            this.radioPanelChannelType3.Size = new System.Drawing.Size(300, 24);
            this.radioPanelChannelType3.TabIndex = 0;
            // 
            // groupBoxTraceChannel4
            // 
            this.groupBoxTraceChannel4.ComponentsEnabled = true;
            this.groupBoxTraceChannel4.Controls.Add(this.labelData4);
            this.groupBoxTraceChannel4.Controls.Add(this.comboPanelData4);
            this.groupBoxTraceChannel4.Controls.Add(this.radioPanelChannelType4);
            this.groupBoxTraceChannel4.Location = new System.Drawing.Point(12, 331);
            this.groupBoxTraceChannel4.Name = "groupBoxTraceChannel4";
            this.groupBoxTraceChannel4.Size = new System.Drawing.Size(350, 81);
            this.groupBoxTraceChannel4.TabIndex = 4;
            this.groupBoxTraceChannel4.TabStop = false;
            this.groupBoxTraceChannel4.Text = "Trace-Kanal 4";
            this.groupBoxTraceChannel4.TranslationKey = null;
            // 
            // labelData4
            // 
            this.labelData4.AutoSize = true;
            this.labelData4.DisplayFormat.ReadOnly = false;
            this.labelData4.Location = new System.Drawing.Point(6, 56);
            this.labelData4.Name = "labelData4";
            this.labelData4.Size = new System.Drawing.Size(39, 13);
            this.labelData4.TabIndex = 1;
            this.labelData4.Text = "Daten:";
            this.labelData4.TextVarLink = null;
            // 
            // comboPanelData4
            // 
            this.comboPanelData4.AutosizeHeight = 24;
            this.comboPanelData4.AutosizeWidth = 0;
            this.comboPanelData4.Deactivated = false;
            this.comboPanelData4.Location = new System.Drawing.Point(106, 52);
            this.comboPanelData4.Name = "comboPanelData4";
            this.comboPanelData4.Size = new System.Drawing.Size(213, 21);
            this.comboPanelData4.TabIndex = 2;
            this.comboPanelData4.TreeComboBoxFilter = null;
            this.comboPanelData4.ValueVarLink = null;
            // 
            // radioPanelChannelType4
            // 
            this.radioPanelChannelType4.Command = null;
            this.radioPanelChannelType4.EnumBinding = false;
            this.radioPanelChannelType4.HideSelection = false;
            this.radioPanelChannelType4.LabelText = "Typ:";
            this.radioPanelChannelType4.LabelWidth = 100;
            this.radioPanelChannelType4.LinkedVar = null;
            this.radioPanelChannelType4.Location = new System.Drawing.Point(7, 19);
            this.radioPanelChannelType4.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelChannelType4.Name = "radioPanelChannelType4";
            this.radioPanelChannelType4.Padding = new Padding(0, 0, 0, 6);
            this.radioPanelChannelType4.RadioButton1Text = "Numerisch";
            this.radioPanelChannelType4.RadioButton1Width = 100;
            this.radioPanelChannelType4.RadioButton2Text = "Digital";
            this.radioPanelChannelType4.RadioButton2Width = 100;
            this.radioPanelChannelType4.Size = new System.Drawing.Size(300, 24);
            this.radioPanelChannelType4.TabIndex = 0;
            // 
            // groupBoxDisplayMode
            // 
            this.groupBoxDisplayMode.ComponentsEnabled = true;
            this.groupBoxDisplayMode.Controls.Add(this.radioButtonSameViewOverlay);
            this.groupBoxDisplayMode.Controls.Add(this.radioButtonSameViewReplace);
            this.groupBoxDisplayMode.Controls.Add(this.radioButtonNewPage);
            this.groupBoxDisplayMode.Location = new System.Drawing.Point(368, 350);
            this.groupBoxDisplayMode.Name = "groupBoxDisplayMode";
            this.groupBoxDisplayMode.Size = new System.Drawing.Size(325, 96);
            this.groupBoxDisplayMode.TabIndex = 7;
            this.groupBoxDisplayMode.TabStop = false;
            this.groupBoxDisplayMode.Text = "Anzeige der Diagramme";
            this.groupBoxDisplayMode.TranslationKey = null;
            // 
            // radioButtonSameViewOverlay
            // 
            this.radioButtonSameViewOverlay.AutoSize = true;
            this.radioButtonSameViewOverlay.Location = new System.Drawing.Point(8, 70);
            this.radioButtonSameViewOverlay.Name = "radioButtonSameViewOverlay";
            this.radioButtonSameViewOverlay.Size = new System.Drawing.Size(169, 17);
            this.radioButtonSameViewOverlay.TabIndex = 2;
            this.radioButtonSameViewOverlay.TabStop = true;
            this.radioButtonSameViewOverlay.Text = "Auf aktuelle Seite - hinzufügen";
            this.radioButtonSameViewOverlay.TranslationKey = null;
            this.radioButtonSameViewOverlay.UseVisualStyleBackColor = true;
            // 
            // radioButtonSameViewReplace
            // 
            this.radioButtonSameViewReplace.AutoSize = true;
            this.radioButtonSameViewReplace.Location = new System.Drawing.Point(8, 47);
            this.radioButtonSameViewReplace.Name = "radioButtonSameViewReplace";
            this.radioButtonSameViewReplace.Size = new System.Drawing.Size(184, 17);
            this.radioButtonSameViewReplace.TabIndex = 1;
            this.radioButtonSameViewReplace.TabStop = true;
            this.radioButtonSameViewReplace.Text = "Auf aktuelle Seite - überschreiben";
            this.radioButtonSameViewReplace.TranslationKey = null;
            this.radioButtonSameViewReplace.UseVisualStyleBackColor = true;
            // 
            // radioButtonNewPage
            // 
            this.radioButtonNewPage.AutoSize = true;
            this.radioButtonNewPage.Location = new System.Drawing.Point(8, 24);
            this.radioButtonNewPage.Name = "radioButtonNewPage";
            this.radioButtonNewPage.Size = new System.Drawing.Size(95, 17);
            this.radioButtonNewPage.TabIndex = 0;
            this.radioButtonNewPage.TabStop = true;
            this.radioButtonNewPage.Text = "Auf neue Seite";
            this.radioButtonNewPage.TranslationKey = null;
            this.radioButtonNewPage.UseVisualStyleBackColor = true;
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = DockStyle.Top;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1018, 54);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // TraceConfigurationPage
            // 
            this.AutoSize = true;
            this.Controls.Add(this.groupBoxDisplayMode);
            this.Controls.Add(this.groupBoxTraceChannel4);
            this.Controls.Add(this.groupBoxTraceChannel3);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.groupBoxTrigger);
            this.Controls.Add(this.groupBoxTraceChannel2);
            this.Controls.Add(this.groupBoxTraceChannel1);
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TraceConfigurationPage";
            this.Size = new System.Drawing.Size(1203, 1022);
            this.groupBoxTraceChannel1.ResumeLayout(false);
            this.groupBoxTraceChannel1.PerformLayout();
            this.groupBoxTraceChannel2.ResumeLayout(false);
            this.groupBoxTraceChannel2.PerformLayout();
            this.groupBoxTrigger.ResumeLayout(false);
            this.groupBoxTrigger.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxTraceChannel3.ResumeLayout(false);
            this.groupBoxTraceChannel3.PerformLayout();
            this.groupBoxTraceChannel4.ResumeLayout(false);
            this.groupBoxTraceChannel4.PerformLayout();
            this.groupBoxDisplayMode.ResumeLayout(false);
            this.groupBoxDisplayMode.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
