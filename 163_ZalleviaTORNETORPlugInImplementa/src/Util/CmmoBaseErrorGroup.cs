/*
 * Holds the settings of one device error group in properties set once by the constructor: number,
 * translation key, allowed range and default of the error type, default reaction, the sum of
 * available reactions, diagnosis flags, fieldbus dependency and minimum versions.
 * CmmoBaseErrorGroupMapping creates one group per error object it reads.
 */
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    public class CmmoBaseErrorGroup
    {
        public CmmoBaseErrorGroup(bool configurable, int number, string descriptionTranslationKey, CMMOBaseVarsT.ErrorTypesEnum minimumErrorType, 
            CMMOBaseVarsT.ErrorTypesEnum maximumErrorType, CMMOBaseVarsT.ErrorTypesEnum defaultErrorType, CMMOBaseVarsT.ErrorReactionsEnum defaultErrorReaction, 
            List<CMMOBaseVarsT.ErrorReactionsEnum> availableErrorReactions, int availableErrorReactionsSum, bool diagnosisEnable, bool initializationDiagnosisSave, 
            string fieldbusDependecy, string minCmmo, string minEmca, bool acknowledgeable)
        {
            Configurable = configurable;
            Number = number;
            DescriptionTranslationKey = descriptionTranslationKey;
            MinimumErrorType = minimumErrorType;
            MaximumErrorType = maximumErrorType;
            DefaultErrorType = defaultErrorType;
            // ErrorType and ErrorReaction start out equal to their defaults. Their setters are
            // private and no other code here assigns them, so they keep those values.
            ErrorType = defaultErrorType;
            ErrorReaction = defaultErrorReaction;
            DefaultErrorReaction = defaultErrorReaction;
            // The list reference is stored as given, not copied, and it may be null. The mapping
            // always passes null and carries the allowed reactions only in
            // AvailableErrorReactionsSum.
            AvailableErrorReactions = availableErrorReactions;
            AvailableErrorReactionsSum = availableErrorReactionsSum;
            // The diagnosisEnable argument is stored in AdjustabilityDiagnosisSave; the mapping
            // fills it from the error object's AdjustabilityDiagnosisSave.
            AdjustabilityDiagnosisSave = diagnosisEnable;
            InitializationDiagnosisSave = initializationDiagnosisSave;
            FieldbusDependency = fieldbusDependecy;
            MinCmmoVersion = minCmmo;
            MinEmcaVersion = minEmca;
            ErrorAcknowledgeable = acknowledgeable;
        }

        public bool Configurable { get; private set; }

        public int Number { get; private set; }

        public CMMOBaseVarsT.ErrorReactionsEnum ErrorReaction { get; private set; }

        public CMMOBaseVarsT.ErrorReactionsEnum DefaultErrorReaction { get; private set; }

        public List<CMMOBaseVarsT.ErrorReactionsEnum> AvailableErrorReactions { get; private set; }

        public int AvailableErrorReactionsSum { get; private set; }

        public CMMOBaseVarsT.ErrorTypesEnum ErrorType { get; private set; }

        public CMMOBaseVarsT.ErrorTypesEnum MinimumErrorType { get; private set; }

        public CMMOBaseVarsT.ErrorTypesEnum MaximumErrorType { get; private set; }

        public CMMOBaseVarsT.ErrorTypesEnum DefaultErrorType { get; private set; }

        public string DescriptionTranslationKey { get; private set; }

        public bool AdjustabilityDiagnosisSave { get; private set; }

        public bool InitializationDiagnosisSave { get; private set; }

        public string FieldbusDependency { get; private set; }

        public string MinCmmoVersion { get; private set; }

        public string MinEmcaVersion { get; private set; }

        public bool ErrorAcknowledgeable { get; private set; }
    }
}
