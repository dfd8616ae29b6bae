/*
 * Reports whether an application has forced values, wrapped in a Result that can carry errors.
 */
using System;

namespace Zallevia.CoDeSys.Contract
{
    public interface ICdsOnlineHelper
    {
        Result<bool> HasForcedValues(Guid applicationObjectGuid);
    }
}
