using System;
using System.Globalization;
using System.Reflection;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// A method of the channel file run through a rule set: for every telegram item the rule builds the request
    /// (step 1), the request is sent, the same rule decodes the answer (step 2); local items run their rule once.
    /// </summary>
    public class GenericCommunicationMethod : CommunicationMethod
    {
        public GenericCommunicationMethod(InternalCommunicationMethod method, Type ruleSet, VariableCollection globals,
                                          ICommunicationObjects addresses, CalculatorFactory calcFactory)
        {
            if (method == null) throw new ArgumentNullException("method");
            if (ruleSet == null) throw new ArgumentNullException("ruleSet");
            P_Method = method;
            P_RuleSet = ruleSet;
            P_RootSequence = new CommunicationSequence(method, globals, addresses, calcFactory);
            this.globals = globals;
            this.addresses = addresses;
            this.calcFactory = calcFactory;
        }

        private readonly VariableCollection globals;
        private readonly ICommunicationObjects addresses;
        private readonly CalculatorFactory calcFactory;

        /// <summary>
        /// A method of this one's class and rule set that runs this method's items and then those of the others, in order
        /// (one export or transfer of several methods).
        /// </summary>
        public GenericCommunicationMethod Merge(string id, System.Collections.Generic.IEnumerable<GenericCommunicationMethod> others)
        {
            var items = new System.Collections.Generic.List<InternalCommunicationItem>(P_Method.Items1 ?? new InternalCommunicationItem[0]);
            foreach (GenericCommunicationMethod other in others)
            {
                items.AddRange(other.P_Method.Items1 ?? new InternalCommunicationItem[0]);
            }
            var merged = new InternalCommunicationMethod
            {
                Id = id,
                MethodClass = P_Method.MethodClass,
                RuleSet = P_Method.RuleSet,
                SendEndSign = P_Method.SendEndSign,
                RecvEndSign = P_Method.RecvEndSign,
                SentTimeout = P_Method.SentTimeout,
                ReceivedTimeout = P_Method.ReceivedTimeout,
                StreamReceiveTimeout = P_Method.StreamReceiveTimeout,
                Items1 = items.ToArray()
            };
            return CommunicationChannelFile.CreateMethod(merged, globals, addresses, calcFactory);
        }

        /// <summary>Name of the method in the channel file.</summary>
        public string Id
        {
            get { return P_Method.Id; }
        }

        /// <summary>Progress: the item being worked on and the number of items.</summary>
        public int CurrentItem
        {
            get { return P_CurrentItem; }
        }

        public int ItemCount
        {
            get { return P_ItemCount; }
        }

        protected InternalCommunicationMethod P_Method { get; private set; }

        protected Type P_RuleSet { get; private set; }

        protected CommunicationSequence P_RootSequence { get; private set; }

        protected int P_CurrentItem { get; set; }

        protected int P_ItemCount { get; set; }

        protected override void P_Protocol()
        {
            P_ItemCount = P_Method.ProgressCountSpecified ? P_Method.ProgressCount : P_RootSequenceLength();
            P_CurrentItem = 1;
            P_RootSequence.Reset();
            while (!P_RootSequence.DoneOnce)
            {
                if (P_RootSequence.Entry(true))
                {
                    if (!(P_RootSequence.ValueVariable is SimpleVar) && P_RootSequence.ValueVariable != null)
                    {
                        P_RootSequence.ValueVariable.Recalc();
                    }
                    var args = new RuleSetArgs(P_RootSequence.ValueVariable, P_RootSequence.Address, string.Empty);
                    CheckRuleResult(p_StartRule(P_RuleSet, P_RootSequence.Rule, args), args, "encode");
                    if (P_RootSequence.ItemType == InternalCommunicationItemType.ast ||
                        P_RootSequence.ItemType == InternalCommunicationItemType.Ctc)
                    {
                        P_Command = args.DataString;
                        P_SendReceive();
                        args.DataString = P_ReceivedData;
                        CheckRuleResult(p_StartRule(P_RuleSet, P_RootSequence.Rule, args), args, "decode");
                        P_CurrentItem++;
                    }
                    else
                    {
                        P_CurrentItem = P_RootSequence.GetCurrentItem(P_CurrentItem);
                        P_ItemCount = P_RootSequence.GetItemCount(P_ItemCount);
                    }
                }
                P_RootSequence.Proceed();
            }
            OnEOF(new MethodProcessEventArgs());
            OnData(new DataEventArgs(P_ReceivedData));
        }

        private int P_RootSequenceLength()
        {
            return P_Method.Items1 == null ? 0 : P_Method.Items1.Length;
        }

        /// <summary>Errors stop the method; a rule that is not there, a warning and a remark are logged.</summary>
        private void CheckRuleResult(RuleResult result, RuleSetArgs args, string what)
        {
            string message = "Error in method " + P_Method.Id + ": Unable to " + what + " string with rule " + P_RootSequence.Rule + "!\n" + args.Result;
            switch (result)
            {
                case RuleResult.Error:
                case RuleResult.ErrorReject:
                    OnLog(new MethodLogEventArgs(message));
                    throw new OpenCommException(message, DriverErrorClassification.ConfigurationOrSpecificationError);
                case RuleResult.NotImplemented:
                    OnLog(new MethodLogEventArgs(message));
                    break;
                case RuleResult.Warning:
                    OnLog(new MethodLogEventArgs("Warning in method " + P_Method.Id + " (rule " + P_RootSequence.Rule + "): " + args.Result));
                    break;
            }
        }

        /// <summary>
        /// Starts a rule of the rule set by name: the built-in stack rules for rule sets derived directly from RuleSet,
        /// else the public static method of that name. A rule that throws or is missing gives Error with the reason in
        /// args.Result; an item without rule, address and variable does nothing.
        /// </summary>
        protected RuleResult p_StartRule(Type ruleSet, string rule, RuleSetArgs args)
        {
            if (rule == null)
            {
                if (args.Address == null && args.ValueVariable == null) return RuleResult.Ok;
                args.Result = "Can not invoke an item without a rule!";
                return RuleResult.Error;
            }
            if (ruleSet.BaseType == typeof(RuleSet))
            {
                switch (rule)
                {
                    case "Push": return RuleSet.Push(args);
                    case "Pop": return RuleSet.Pop(args);
                    case "Count": return RuleSet.Count(args);
                    case "Reflection": return RuleSet.Reflection(args);
                    case "Pause": return RuleSet.Pause(args);
                }
            }
            try
            {
                object result = ruleSet.InvokeMember(rule, BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod |
                                                     BindingFlags.FlattenHierarchy, null, null, new object[] { args },
                                                     CultureInfo.InvariantCulture);
                if (!(result is RuleResult))
                {
                    throw new OpenCommException(ruleSet.Name + "." + rule + " implementation returns an invalid type!");
                }
                return (RuleResult)result;
            }
            catch (TargetInvocationException e)
            {
                args.Result = ruleSet.Name + "." + rule + " could not be started!" +
                              (e.InnerException != null ? "\r\n" + e.InnerException.Message : string.Empty);
                return RuleResult.Error;
            }
            catch (MissingMethodException)
            {
                args.Result = ruleSet.Name + "." + rule + " implementation not found!";
                return RuleResult.Error;
            }
        }
    }
}
