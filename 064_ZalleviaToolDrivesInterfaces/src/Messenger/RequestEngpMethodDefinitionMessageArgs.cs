/*
 * Request message that asks for the method definition at a given MethodAddress; the address is
 * fixed at construction, and the receiver answers by handing an IMethodDefinition to the answer
 * method passed to the base class.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
  public class RequestEngpMethodDefinitionMessageArgs : RequestMessageArgs<IMethodDefinition>
  {
    public RequestEngpMethodDefinitionMessageArgs(MethodAddress methodAddress, Action<IMethodDefinition> answerMethod, LoggingLevel loggingLevel, string loggingMessage)
        : base(answerMethod, loggingLevel, loggingMessage)
    {
      this.MethodAddress = methodAddress;
    }

    public MethodAddress MethodAddress { get; }
  }
}
