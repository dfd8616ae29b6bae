/*
 * Message type for method-definition requests, tied to RequestEngpMethodDefinitionMessageArgs
 * through its IMessageType interface; the name and allowed types go straight to the base
 * constructor.
 */
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
  public class RequestEngpMethodDefinitionMessageType : RequestMessageType<IMethodDefinition>, IMessageType<RequestEngpMethodDefinitionMessageArgs>, IMessageType
  {
    public RequestEngpMethodDefinitionMessageType(string name, params Type[] allowedTypes)
      : base(name, allowedTypes)
    {
    }
  }
}
