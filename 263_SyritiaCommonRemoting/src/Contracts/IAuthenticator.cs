using System;
using System.Collections.Generic;

namespace Syritia.CommonRemoting.Security.Authentication
{
    /// <summary>
    /// Checks the credentials a remoting session is opened with (SharedSecretAuthenticator: a store of
    /// shared secrets by identity). The authenticators are told apart by type; no member is called
    /// through this interface.
    /// </summary>
    public interface IAuthenticator
    {

    }
}
