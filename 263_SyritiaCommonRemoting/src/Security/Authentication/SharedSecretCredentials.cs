/*
 * Name-and-secret credentials that also act as their own identity. Both values are required and
 * can be replaced only through protected setters.
 */
using Syritia.CommonRemoting.Security.Cryptography;
using System;

namespace Syritia.CommonRemoting.Security.Authentication
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class SharedSecretCredentials : ICredentials, IIdentity
    {
        private string name;
        private SensitiveData secret;

        /// <summary>
        /// Assigns through the setters, so a null name or secret throws ArgumentNullException
        /// naming "value" rather than the constructor parameter.
        /// </summary>
        public SharedSecretCredentials(string name, SensitiveData secret)
        {
            Name = name;
            Secret = secret;
        }

        public string Name
        {
            get { return name; }
            protected set 
            {
                if (value == null) 
                    throw new ArgumentNullException("value");

                name = value;
            }
        }

        public SensitiveData Secret 
        {
            get { return secret; }
            protected set 
            {
                if (value == null) 
                    throw new ArgumentNullException("value");

                secret = value;
            }
        }

        public IIdentity Identity
        {
            // Returns this instance, so the credentials object is itself the identity.
            get { return this; }
        }

        public override int GetHashCode()
        {
            // The hash depends only on the name, which cannot be null because its setter rejects
            // null.
            return name.GetHashCode();
        }

        public CredentialsTypes CredentialsType
        {
            get
            {
                // Fixed for this class, whatever the name or secret.
                return CredentialsTypes.NameAndPassword;
            }
        }
    }
}
