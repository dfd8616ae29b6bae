namespace Zallevia.Commissioning.Common.Interfaces.Exceptions
{
    using System;

    // Thrown by Zallevia.Commissioning.Common.DisablableBase.Disable when a token is used a second time.

    public class DisableTokenAlreadyUsedException : Exception
    {
        public DisableTokenAlreadyUsedException()
            : base("The disable token has already been used.")
        {
        }
    }
}
