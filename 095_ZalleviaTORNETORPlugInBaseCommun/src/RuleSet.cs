using System;
using System.Collections.Generic;
using System.Threading;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Base of the rule sets. A rule is a public static method RuleResult Name(RuleSetArgs); the communication methods start
    /// it by name. Rules hand values to each other through a value stack (one per thread, so methods running on their own
    /// threads do not mix their values).
    /// </summary>
    public class RuleSet
    {
        [ThreadStatic]
        private static Stack<Variant> stack;

        private static Stack<Variant> ValueStack
        {
            get { return stack ?? (stack = new Stack<Variant>()); }
        }

        /// <summary>Puts a value on the stack.</summary>
        protected static void P_Push(Variant value)
        {
            ValueStack.Push(value);
        }

        /// <summary>Takes the last value from the stack; null when the stack is empty.</summary>
        protected static Variant P_Pop()
        {
            return ValueStack.Count > 0 ? ValueStack.Pop() : null;
        }

        /// <summary>Empties the stack of the calling thread (done when a method starts).</summary>
        internal static void ClearStack()
        {
            ValueStack.Clear();
        }

        #region Built-in rules (local: they send no telegram)

        /// <summary>Pushes the value of the item's variable.</summary>
        public static RuleResult Push(RuleSetArgs e)
        {
            if (e.ValueVariable == null)
            {
                e.Result = "Push: no variable given.";
                return RuleResult.Error;
            }
            P_Push(e.ValueVariable.Value);
            e.Step();
            return RuleResult.Ok;
        }

        /// <summary>Pops a value into the item's variable.</summary>
        public static RuleResult Pop(RuleSetArgs e)
        {
            Variant value = P_Pop();
            if (value == null)
            {
                e.Result = "Pop: the stack is empty.";
                return RuleResult.Error;
            }
            if (e.ValueVariable != null)
            {
                e.ValueVariable.Value = value;
            }
            e.Step();
            return RuleResult.Ok;
        }

        /// <summary>Writes the number of values on the stack into the item's variable.</summary>
        public static RuleResult Count(RuleSetArgs e)
        {
            if (e.ValueVariable == null)
            {
                e.Result = "Count: no variable given.";
                return RuleResult.Error;
            }
            e.ValueVariable.Value = new VariantInt(ValueStack.Count);
            e.Step();
            return RuleResult.Ok;
        }

        /// <summary>Sends the variable's text as it is (step 1) and stores the answer as it is (step 2).</summary>
        public static RuleResult Reflection(RuleSetArgs e)
        {
            switch (e.StepId)
            {
                case 1:
                    e.DataString = e.ValueVariable != null ? e.ValueVariable.Value.StringValue : string.Empty;
                    break;
                case 2:
                    if (e.ValueVariable != null)
                    {
                        e.ValueVariable.Value = new VariantString(e.DataString);
                    }
                    break;
                default:
                    e.Result = "This rule can not be engaged at step " + e.StepId + "!";
                    return RuleResult.Error;
            }
            e.Step();
            return RuleResult.Ok;
        }

        /// <summary>Waits for the number of milliseconds the item's variable holds.</summary>
        public static RuleResult Pause(RuleSetArgs e)
        {
            if (e.ValueVariable == null)
            {
                e.Result = "Pause: no variable given.";
                return RuleResult.Error;
            }
            Thread.Sleep((int)e.ValueVariable.Value.IntValue);
            e.Step();
            return RuleResult.Ok;
        }

        #endregion
    }
}
