/*
 * Lets one message try to absorb another, reporting success as a Boolean.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public interface IMergeable
    {
        Boolean Merge(Message message);
    }
}
