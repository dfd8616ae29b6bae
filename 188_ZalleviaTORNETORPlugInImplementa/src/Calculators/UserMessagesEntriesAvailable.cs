/*
 * Reports whether any language in the user-message collection holds at least one message with
 * non-empty text.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    using Zallevia.EditorSDK.Data;
    using static CMXRC2VarsT;

    /// <summary>
    /// Calculates whether user message entries available or not available.
    /// </summary>
    public class UserMessagesEntriesAvailable : FunctionCalc
    {
        protected override Variant Calculate()
        {
            // The operand must hold the messages collection itself; any other variable type makes
            // this cast throw InvalidCastException.
            CmxrT.UserMessagesT.MessagesT messages = (CmxrT.UserMessagesT.MessagesT)base.Operands[0].Var;
            // Walks each language and each of its messages, returning true at the first value that
            // is neither null nor empty; no languages, or only empty messages, give false.
            foreach (ITypeLanguageUserMessagesT languageMessages in messages)
            {
                foreach (TypeLanguageUserMessagesT.MessageT message in languageMessages)
                {
                    if (!string.IsNullOrEmpty(message.Value))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override string Operation
        {
            get { return "UserMessages_EntriesAvailable"; }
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
