namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization
{
    using System.Globalization;
    using System.Resources;

    // The texts that the trace views, wizards and dialogs read, looked up in LocalizedTexts.resx beside this file.

    public class LocalizedTexts
    {
        private static ResourceManager resourceMan;

        internal LocalizedTexts()
        {
        }

        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization.LocalizedTexts", typeof(LocalizedTexts).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string AxesGroup => ResourceManager.GetString("AxesGroup", Culture);

        public static string CSVFileFilter => ResourceManager.GetString("CSVFileFilter", Culture);

        public static string ColorHexErrorMessage => ResourceManager.GetString("ColorHexErrorMessage", Culture);

        public static string ColorRgbDescription => ResourceManager.GetString("ColorRgbDescription", Culture);

        public static string ColorRgbErrorMessage => ResourceManager.GetString("ColorRgbErrorMessage", Culture);

        public static string ColorRgbTitle => ResourceManager.GetString("ColorRgbTitle", Culture);

        public static string EnterViewDuplicateErrorText => ResourceManager.GetString("EnterViewDuplicateErrorText", Culture);

        public static string FMDFileFilter => ResourceManager.GetString("FMDFileFilter", Culture);

        public static string FileBlockedByOtherProcessText => ResourceManager.GetString("FileBlockedByOtherProcessText", Culture);

        public static string FileBlockedByOtherProcessTitle => ResourceManager.GetString("FileBlockedByOtherProcessTitle", Culture);

        public static string MFMDFileFilter => ResourceManager.GetString("MFMDFileFilter", Culture);

        public static string MultiTraceRecordText => ResourceManager.GetString("MultiTraceRecordText", Culture);

        public static string MultiTraceRecordViewDisplayText => ResourceManager.GetString("MultiTraceRecordViewDisplayText", Culture);

        public static string MultiTraceVisualizationDeleteAllTracesButThisText => ResourceManager.GetString("MultiTraceVisualizationDeleteAllTracesButThisText", Culture);

        public static string MultiTraceVisualizationDeleteAllTracesText => ResourceManager.GetString("MultiTraceVisualizationDeleteAllTracesText", Culture);

        public static string MultiTraceVisualizationDeleteTraceText => ResourceManager.GetString("MultiTraceVisualizationDeleteTraceText", Culture);

        public static string MultiTraceVisualizationDeleteTraceTitle => ResourceManager.GetString("MultiTraceVisualizationDeleteTraceTitle", Culture);

        public static string NameText => ResourceManager.GetString("NameText", Culture);

        public static string OpenCSVFile => ResourceManager.GetString("OpenCSVFile", Culture);

        public static string PNGFileFilter => ResourceManager.GetString("PNGFileFilter", Culture);

        public static string PleaseAddChannelText => ResourceManager.GetString("PleaseAddChannelText", Culture);

        public static string RenameMultiTraceRecordHeaderText => ResourceManager.GetString("RenameMultiTraceRecordHeaderText", Culture);

        public static string RenameMultiTraceRecordViewHeaderText => ResourceManager.GetString("RenameMultiTraceRecordViewHeaderText", Culture);

        public static string RenameTraceRecordHeaderText => ResourceManager.GetString("RenameTraceRecordHeaderText", Culture);

        public static string StringEmpty => ResourceManager.GetString("StringEmpty", Culture);

        public static string TraceChannelChangeColorWizardSelectColorStepTitle => ResourceManager.GetString("TraceChannelChangeColorWizardSelectColorStepTitle", Culture);

        public static string TraceChannelText => ResourceManager.GetString("TraceChannelText", Culture);

        public static string TraceComputedChannelBitText => ResourceManager.GetString("TraceComputedChannelBitText", Culture);

        public static string TraceComputedChannelComputationBitMask => ResourceManager.GetString("TraceComputedChannelComputationBitMask", Culture);

        public static string TraceComputedChannelComputationMultiplication => ResourceManager.GetString("TraceComputedChannelComputationMultiplication", Culture);

        public static string TraceComputedChannelComputationTypeDescritpion => ResourceManager.GetString("TraceComputedChannelComputationTypeDescritpion", Culture);

        public static string TraceComputedChannelDefaultName => ResourceManager.GetString("TraceComputedChannelDefaultName", Culture);

        public static string TraceComputedChannelSelectSourceChannelsDescription => ResourceManager.GetString("TraceComputedChannelSelectSourceChannelsDescription", Culture);

        public static string TraceComputedChannelWizardBitMaskSelectionDescriptionText => ResourceManager.GetString("TraceComputedChannelWizardBitMaskSelectionDescriptionText", Culture);

        public static string TraceComputedChannelWizardComputationSelectionDescriptionText => ResourceManager.GetString("TraceComputedChannelWizardComputationSelectionDescriptionText", Culture);

        public static string TraceComputedChannelWizardMultiplicationFactorDescriptionText => ResourceManager.GetString("TraceComputedChannelWizardMultiplicationFactorDescriptionText", Culture);

        public static string TraceComputedChannelWizardSourceChannelSelectionDescriptionText => ResourceManager.GetString("TraceComputedChannelWizardSourceChannelSelectionDescriptionText", Culture);

        public static string TraceComputedMultiplicationFactorText => ResourceManager.GetString("TraceComputedMultiplicationFactorText", Culture);

        public static string TraceRecordAllTraceChannelsText => ResourceManager.GetString("TraceRecordAllTraceChannelsText", Culture);

        public static string TraceRecordChanneValueUnitText => ResourceManager.GetString("TraceRecordChanneValueUnitText", Culture);

        public static string TraceRecordText => ResourceManager.GetString("TraceRecordText", Culture);

        public static string TraceViewVisualizationDeleteTraceText => ResourceManager.GetString("TraceViewVisualizationDeleteTraceText", Culture);

        public static string TraceViewVisualizationDeleteTraceTitle => ResourceManager.GetString("TraceViewVisualizationDeleteTraceTitle", Culture);

        public static string TraceVisualizationDeleteAllTracesButThisText => ResourceManager.GetString("TraceVisualizationDeleteAllTracesButThisText", Culture);

        public static string TraceVisualizationDeleteAllTracesText => ResourceManager.GetString("TraceVisualizationDeleteAllTracesText", Culture);

        public static string TraceVisualizationDeleteTraceText => ResourceManager.GetString("TraceVisualizationDeleteTraceText", Culture);

        public static string TraceVisualizationDeleteTraceTitle => ResourceManager.GetString("TraceVisualizationDeleteTraceTitle", Culture);

        public static string TraceVisualizationTraceModeChangedToDefaultModeUnstoredResultMessageHeaderText => ResourceManager.GetString("TraceVisualizationTraceModeChangedToDefaultModeUnstoredResultMessageHeaderText", Culture);

        public static string TraceVisualizationTraceModeChangedToDefaultModeUnstoredResultMessageText => ResourceManager.GetString("TraceVisualizationTraceModeChangedToDefaultModeUnstoredResultMessageText", Culture);

        public static string TraceVisualizationTraceModeChangedToOverPlotModeMessageHeaderText => ResourceManager.GetString("TraceVisualizationTraceModeChangedToOverPlotModeMessageHeaderText", Culture);

        public static string TraceVisualizationTraceModeChangedToOverPlotModeMessageText => ResourceManager.GetString("TraceVisualizationTraceModeChangedToOverPlotModeMessageText", Culture);

        public static string ViewNameTextDescription => ResourceManager.GetString("ViewNameTextDescription", Culture);
    }
}
