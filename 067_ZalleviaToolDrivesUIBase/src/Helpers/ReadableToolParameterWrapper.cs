/*
 * Gives a read-only form of ToolParameterWrapper. Each constructor passes its arguments unchanged
 * to the matching base constructor, and the single override makes the parameter not
 * user-writeable.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class ReadableToolParameterWrapper : ToolParameterWrapper
    {
        /// <summary>
        /// The three constructors mirror the base ones, so a read-only wrapper can be built from an
        /// identifier, an address, or an existing tool parameter.
        /// </summary>
        public ReadableToolParameterWrapper(LogicRequestDelegate logicRequestDelegate, ParameterIdentifier parameterIdentifier, ITranslationContainer translationContainer)
            : base(logicRequestDelegate, parameterIdentifier, translationContainer)
        {
        }

        public ReadableToolParameterWrapper(LogicRequestDelegate logicRequestDelegate, ParameterAddress parameterAddress, ITranslationContainer translationContainer)
            : base(logicRequestDelegate, parameterAddress, translationContainer)
        {
        }

        public ReadableToolParameterWrapper(IToolParameter toolParameter, ITranslationContainer translationContainer)
            : base(toolParameter, translationContainer)
        {
        }

        /// <summary>
        /// This is false whatever the wrapped parameter's own state.
        /// </summary>
        public override bool IsUserWriteable => false;
    }
}
