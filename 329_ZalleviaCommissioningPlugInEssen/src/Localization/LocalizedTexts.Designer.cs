namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocalizedTexts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedTexts() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization.Lo" +
                            "calizedTexts", typeof(LocalizedTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CompareDialogCancelText {
            get {
                return ResourceManager.GetString("CompareDialogCancelText", resourceCulture);
            }
        }
        
        public static string CompareDialogReadFromDeviceText {
            get {
                return ResourceManager.GetString("CompareDialogReadFromDeviceText", resourceCulture);
            }
        }
        
        public static string CompareDialogText {
            get {
                return ResourceManager.GetString("CompareDialogText", resourceCulture);
            }
        }
        
        public static string CompareDialogTextWithMissingParameters {
            get {
                return ResourceManager.GetString("CompareDialogTextWithMissingParameters", resourceCulture);
            }
        }
        
        public static string CompareDialogTitle {
            get {
                return ResourceManager.GetString("CompareDialogTitle", resourceCulture);
            }
        }
        
        public static string CompareDialogWriteToDeviceText {
            get {
                return ResourceManager.GetString("CompareDialogWriteToDeviceText", resourceCulture);
            }
        }
        
        public static string DataPageViewModelParametersText {
            get {
                return ResourceManager.GetString("DataPageViewModelParametersText", resourceCulture);
            }
        }
        
        public static string DiagramViewText {
            get {
                return ResourceManager.GetString("DiagramViewText", resourceCulture);
            }
        }
        
        public static string ExpertListCloseFilterControlToolTip {
            get {
                return ResourceManager.GetString("ExpertListCloseFilterControlToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListCollapseAllToolTip {
            get {
                return ResourceManager.GetString("ExpertListCollapseAllToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListCopyParametersToClipboardToolTip {
            get {
                return ResourceManager.GetString("ExpertListCopyParametersToClipboardToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListExpandAllToolTip {
            get {
                return ResourceManager.GetString("ExpertListExpandAllToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListExportParameterListToolTip {
            get {
                return ResourceManager.GetString("ExpertListExportParameterListToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListImportParameterListToolTip {
            get {
                return ResourceManager.GetString("ExpertListImportParameterListToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListOpenFilterControlToolTip {
            get {
                return ResourceManager.GetString("ExpertListOpenFilterControlToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListPasteParametersFromClipboardToolTip {
            get {
                return ResourceManager.GetString("ExpertListPasteParametersFromClipboardToolTip", resourceCulture);
            }
        }
        
        public static string ExpertListUpdateParametersToolTip {
            get {
                return ResourceManager.GetString("ExpertListUpdateParametersToolTip", resourceCulture);
            }
        }
        
        public static string ImportExportDataSerializerServiceExportFaildedExceptionDescription {
            get {
                return ResourceManager.GetString("ImportExportDataSerializerServiceExportFaildedExceptionDescription", resourceCulture);
            }
        }
        
        public static string ImportOrPasteCompareDialogApplyButtonText {
            get {
                return ResourceManager.GetString("ImportOrPasteCompareDialogApplyButtonText", resourceCulture);
            }
        }
        
        public static string ImportOrPasteCompareDialogCancelButtonText {
            get {
                return ResourceManager.GetString("ImportOrPasteCompareDialogCancelButtonText", resourceCulture);
            }
        }
        
        public static string ImportOrPasteCompareDialogImportButtonText {
            get {
                return ResourceManager.GetString("ImportOrPasteCompareDialogImportButtonText", resourceCulture);
            }
        }
        
        public static string ImportOrPasteCompareDialogImportDescriptionText {
            get {
                return ResourceManager.GetString("ImportOrPasteCompareDialogImportDescriptionText", resourceCulture);
            }
        }
        
        public static string ImportOrPasteCompareDialogImportTitle {
            get {
                return ResourceManager.GetString("ImportOrPasteCompareDialogImportTitle", resourceCulture);
            }
        }
        
        public static string ImportOrPasteCompareDialogPasteDescriptionText {
            get {
                return ResourceManager.GetString("ImportOrPasteCompareDialogPasteDescriptionText", resourceCulture);
            }
        }
        
        public static string ImportOrPasteCompareDialogPasteTitle {
            get {
                return ResourceManager.GetString("ImportOrPasteCompareDialogPasteTitle", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistantApplyButtonText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistantApplyButtonText", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistantCancelButtonText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistantCancelButtonText", resourceCulture);
            }
        }
        
        public static string IssueCorrectionAssistantViewUpdateText {
            get {
                return ResourceManager.GetString("IssueCorrectionAssistantViewUpdateText", resourceCulture);
            }
        }
        
        public static string ListViewText {
            get {
                return ResourceManager.GetString("ListViewText", resourceCulture);
            }
        }
        
        public static string LoginDialogCancelText {
            get {
                return ResourceManager.GetString("LoginDialogCancelText", resourceCulture);
            }
        }
        
        public static string LoginDialogChangeAndLoginText {
            get {
                return ResourceManager.GetString("LoginDialogChangeAndLoginText", resourceCulture);
            }
        }
        
        public static string LoginDialogChangeText {
            get {
                return ResourceManager.GetString("LoginDialogChangeText", resourceCulture);
            }
        }
        
        public static string LoginDialogDescription {
            get {
                return ResourceManager.GetString("LoginDialogDescription", resourceCulture);
            }
        }
        
        public static string LoginDialogFailedLoginErrorText {
            get {
                return ResourceManager.GetString("LoginDialogFailedLoginErrorText", resourceCulture);
            }
        }
        
        public static string LoginDialogFailedUserNameUnknownText {
            get {
                return ResourceManager.GetString("LoginDialogFailedUserNameUnknownText", resourceCulture);
            }
        }
        
        public static string LoginDialogHeader {
            get {
                return ResourceManager.GetString("LoginDialogHeader", resourceCulture);
            }
        }
        
        public static string LoginDialogLoginText {
            get {
                return ResourceManager.GetString("LoginDialogLoginText", resourceCulture);
            }
        }
        
        public static string LoginDialogLogoutText {
            get {
                return ResourceManager.GetString("LoginDialogLogoutText", resourceCulture);
            }
        }
        
        public static string LoginDialogNewConfirmPasswordDescriptionText {
            get {
                return ResourceManager.GetString("LoginDialogNewConfirmPasswordDescriptionText", resourceCulture);
            }
        }
        
        public static string LoginDialogNewConfirmPasswordText {
            get {
                return ResourceManager.GetString("LoginDialogNewConfirmPasswordText", resourceCulture);
            }
        }
        
        public static string LoginDialogNewPasswordDescriptionText {
            get {
                return ResourceManager.GetString("LoginDialogNewPasswordDescriptionText", resourceCulture);
            }
        }
        
        public static string LoginDialogNewPasswordInvalidText {
            get {
                return ResourceManager.GetString("LoginDialogNewPasswordInvalidText", resourceCulture);
            }
        }
        
        public static string LoginDialogNewPasswordText {
            get {
                return ResourceManager.GetString("LoginDialogNewPasswordText", resourceCulture);
            }
        }
        
        public static string LoginDialogOldPasswordDescriptionText {
            get {
                return ResourceManager.GetString("LoginDialogOldPasswordDescriptionText", resourceCulture);
            }
        }
        
        public static string LoginDialogOldPasswordText {
            get {
                return ResourceManager.GetString("LoginDialogOldPasswordText", resourceCulture);
            }
        }
        
        public static string LoginDialogPasswordDescriptionText {
            get {
                return ResourceManager.GetString("LoginDialogPasswordDescriptionText", resourceCulture);
            }
        }
        
        public static string LoginDialogPasswordIncorrectText {
            get {
                return ResourceManager.GetString("LoginDialogPasswordIncorrectText", resourceCulture);
            }
        }
        
        public static string LoginDialogPasswordsNotMatchingText {
            get {
                return ResourceManager.GetString("LoginDialogPasswordsNotMatchingText", resourceCulture);
            }
        }
        
        public static string LoginDialogPasswordText {
            get {
                return ResourceManager.GetString("LoginDialogPasswordText", resourceCulture);
            }
        }
        
        public static string LoginDialogUserNameDescriptionText {
            get {
                return ResourceManager.GetString("LoginDialogUserNameDescriptionText", resourceCulture);
            }
        }
        
        public static string LoginDialogUserNameText {
            get {
                return ResourceManager.GetString("LoginDialogUserNameText", resourceCulture);
            }
        }
        
        public static string LoginDialogWithRoleDescription {
            get {
                return ResourceManager.GetString("LoginDialogWithRoleDescription", resourceCulture);
            }
        }
        
        public static string MethodListViewModelAnswerElementCountNotCorrectText {
            get {
                return ResourceManager.GetString("MethodListViewModelAnswerElementCountNotCorrectText", resourceCulture);
            }
        }
        
        public static string MethodListViewModelReturnCodeText {
            get {
                return ResourceManager.GetString("MethodListViewModelReturnCodeText", resourceCulture);
            }
        }
        
        public static string NavigationServiceCloseOverlayPageMessageBoxHeader {
            get {
                return ResourceManager.GetString("NavigationServiceCloseOverlayPageMessageBoxHeader", resourceCulture);
            }
        }
        
        public static string NavigationServiceCloseOverlayPageMessageBoxText {
            get {
                return ResourceManager.GetString("NavigationServiceCloseOverlayPageMessageBoxText", resourceCulture);
            }
        }
        
        public static string PageDisabledMessageText {
            get {
                return ResourceManager.GetString("PageDisabledMessageText", resourceCulture);
            }
        }
        
        public static string PageDisabledTitle {
            get {
                return ResourceManager.GetString("PageDisabledTitle", resourceCulture);
            }
        }
        
        public static string PageViewText {
            get {
                return ResourceManager.GetString("PageViewText", resourceCulture);
            }
        }
        
        public static string RelayCommandNotSupportedText {
            get {
                return ResourceManager.GetString("RelayCommandNotSupportedText", resourceCulture);
            }
        }
    }
}
