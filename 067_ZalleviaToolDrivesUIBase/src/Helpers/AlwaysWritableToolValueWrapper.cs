using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers {
    /// <summary>
    /// Class represents a ⁠ToolValue ⁠ which is always Writeable in TP by the current user.
    /// </summary>
    public class AlwaysWritableToolValueWrapper : ToolValueWrapper {
        /// <summary>
        /// ⁠ctor ⁠.
        /// </summary>
        public AlwaysWritableToolValueWrapper(IToolValue container, ITranslationContainer translationContainer) : base(container, translationContainer) {
        }

        /// <inheritdoc/>
        /// <value>Always true.</value>
        public override bool IsUserWriteable => true;

        /// <inheritdoc/>
        /// <value>Always false</value>
        public override bool Locked => false;
    }
}
