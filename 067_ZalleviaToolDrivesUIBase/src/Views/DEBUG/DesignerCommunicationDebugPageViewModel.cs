/*
 * Subclasses CommunicationDebugPageViewModel and overrides its two parameter addresses with
 * get-only auto-properties. Neither is ever assigned, so both always return the default value of
 * ParameterAddress.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.DEBUG
{
    public class DesignerCommunicationDebugPageViewModel : CommunicationDebugPageViewModel
    {
        #region Overrides

        public override ParameterAddress VelocityActualValueFilterParameterAddress { get; }
        
        public override ParameterAddress IsValidParameterAddress { get; }

        #endregion Overrides
    }
}
