/*
 * Reports whether one language's user-message list, passed as the only operand, contains a message
 * with text.
 */
using Zallevia.EditorSDK.Data;
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    /// <summary>
    /// Calculates whether a language has entries or not.
    /// </summary>
    public class UserMessagesLanguageHasEntries : FunctionCalc
    {
        /// <summary>
        /// Returns whether a language has entries or not
        /// </summary>
        protected override Variant Calculate()
        {
            // Another variable type in the operand makes this cast throw InvalidCastException.
            ITypeLanguageUserMessagesT languageMessages = (ITypeLanguageUserMessagesT)base.Operands[0].Var;

            // Stops at the first message whose value is neither null nor empty; whitespace-only
            // text counts as an entry.
            foreach (TypeLanguageUserMessagesT.MessageT message in languageMessages)
            {
                if (!string.IsNullOrEmpty(message.Value))
                {
                    return true;
                }
            }           

            // Reached for a language with no messages or only null or empty ones.
            return false;
        }

        protected override string Operation
        {
            get { return "UserMessages_LanguageHasEntries"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }
    }
}
