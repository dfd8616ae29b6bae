using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// A generic method for the parameter (PAR) text protocol of the drives: text telegrams ended by an end sign, every
    /// telegram sent again when no answer comes, RetryCount times in all.
    /// </summary>
    public class GenericPARCommunicationMethod : GenericCommunicationMethod
    {
        public GenericPARCommunicationMethod(InternalCommunicationMethod method, Type ruleSet, VariableCollection globals,
                                             ICommunicationObjects addresses, CalculatorFactory calcFactory)
            : base(method, ruleSet, globals, addresses, calcFactory)
        {
            Retries = RetryCount;
        }

        /// <summary>Sends left for the telegram being exchanged; set to RetryCount before each telegram is encoded.</summary>
        protected int Retries { get; set; }

        protected override void P_BeforeEncode()
        {
            Retries = RetryCount;
            base.P_BeforeEncode();
        }
    }
}
