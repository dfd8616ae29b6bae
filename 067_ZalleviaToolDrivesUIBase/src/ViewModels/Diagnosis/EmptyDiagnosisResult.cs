/*
 * Represents a diagnosis result with no messages: both base constructor arguments are null, and
 * its one-line text is a translated no-messages string.
 */
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis
{
    public class EmptyDiagnosisResult : DiagnosisResult
    {
        public EmptyDiagnosisResult() : base(null, null)
        {
        }

        public override string OneLineText
        {
            get { return Translation.EmptyDiagnosisResultNoMessagesText; }
        }
    }
}
