/*
 * Holds shared-secret credentials keyed by identity, built either from a single credentials object
 * or from a dictionary supplied by the caller.
 */
using System;
using System.Collections.Generic;

namespace Syritia.CommonRemoting.Security.Authentication
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class SharedSecretAuthenticator : IAuthenticator
    {
        private IDictionary<IIdentity, SharedSecretCredentials> credentialsStore;

        /// <summary>
        /// The single entry is keyed by credentials.Identity; a null identity would make
        /// Dictionary.Add throw ArgumentNullException.
        /// </summary>
        public SharedSecretAuthenticator(SharedSecretCredentials credentials)
        {
            if (credentials == null)
                throw new ArgumentNullException("credentials");

            Dictionary<IIdentity, SharedSecretCredentials> store =
                new Dictionary<IIdentity, SharedSecretCredentials>();

            store.Add(credentials.Identity, credentials);
            credentialsStore = store;
        }

        public SharedSecretAuthenticator(IDictionary<IIdentity, SharedSecretCredentials> credentialsStore)
        {
            if (credentialsStore == null)
                throw new ArgumentNullException("credentialsStore");

            // The dictionary is kept by reference, so later changes the caller makes to it are
            // seen here.
            this.credentialsStore = credentialsStore;
        }
    }
}
