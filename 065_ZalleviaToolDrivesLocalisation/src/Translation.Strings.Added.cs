// Written for this build: strings the drives parts read from Translation that no designer part declares; their texts are
// in Translation.resx, worded from the way the callers use them.
namespace Zallevia.Tool.Drives.Localisation {

    public partial class Translation {

        public static string AckDiagnosisAxisMessageWrongAxisSelectorText {
            get {
                return ResourceManager.GetString("AckDiagnosisAxisMessageWrongAxisSelectorText", resourceCulture);
            }
        }

        public static string AckDiagnosisAxisMessageWrongAxisSelectorExceptionText {
            get {
                return ResourceManager.GetString("AckDiagnosisAxisMessageWrongAxisSelectorExceptionText", resourceCulture);
            }
        }

        public static string BufferSizeCalculatorParameterWrongDatatypeText {
            get {
                return ResourceManager.GetString("BufferSizeCalculatorParameterWrongDatatypeText", resourceCulture);
            }
        }

        public static string BufferSizeCalculatorInvalidMessageTypeText {
            get {
                return ResourceManager.GetString("BufferSizeCalculatorInvalidMessageTypeText", resourceCulture);
            }
        }

        public static string SynchronousBinaryClientSynchroniseTimeText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSynchroniseTimeText", resourceCulture);
            }
        }

        public static string SynchronousBinaryClientSynchroniseTimeFailedText {
            get {
                return ResourceManager.GetString("SynchronousBinaryClientSynchroniseTimeFailedText", resourceCulture);
            }
        }

        public static string AutotuningAbs {
            get {
                return ResourceManager.GetString("AutotuningAbs", resourceCulture);
            }
        }

        public static string AutotuningImaginaryPart {
            get {
                return ResourceManager.GetString("AutotuningImaginaryPart", resourceCulture);
            }
        }

        public static string AutotuningRealPart {
            get {
                return ResourceManager.GetString("AutotuningRealPart", resourceCulture);
            }
        }

        public static string AutotuningFrequencies {
            get {
                return ResourceManager.GetString("AutotuningFrequencies", resourceCulture);
            }
        }

        public static string AutotuningFrequencyResponseText {
            get {
                return ResourceManager.GetString("AutotuningFrequencyResponseText", resourceCulture);
            }
        }

        public static string AutotuningPhaseResponseText {
            get {
                return ResourceManager.GetString("AutotuningPhaseResponseText", resourceCulture);
            }
        }

        public static string AxisInternalGearText {
            get {
                return ResourceManager.GetString("AxisInternalGearText", resourceCulture);
            }
        }

        public static string CamSwitchCurrentModuloPositionAdornerName {
            get {
                return ResourceManager.GetString("CamSwitchCurrentModuloPositionAdornerName", resourceCulture);
            }
        }

        public static string ParameterGroupEnumToTitleNotchFilterText {
            get {
                return ResourceManager.GetString("ParameterGroupEnumToTitleNotchFilterText", resourceCulture);
            }
        }
    }
}
