/*
 * Bundles the algorithms and keys used to protect traffic. The authentication algorithm, with its
 * out and in keys, is required, while the encryption algorithm and its keys are optional. The two
 * constructors differ only in whether encryption is given. CombinedProtectionTargets merges the
 * targets of whichever algorithms are present.
 */
using System;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting.Security.Cryptography
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class DataProtectingProperties
    {
        /// <summary>
        /// Never null once constructed, because both constructors set it through a setter that
        /// rejects null.
        /// </summary>
        private AlgorithmDescription authenticationAlgorithm;
        private SensitiveData authenticationKeyOut;
        private SensitiveData authenticationKeyIn;

        private AlgorithmDescription encryptionAlgorithm;
        private SensitiveData encryptionKeyOut;
        private SensitiveData encryptionKeyIn;

        public DataProtectingProperties(
            AlgorithmDescription authenticationAlgorithm, 
            SensitiveData authenticationKeyOut, 
            SensitiveData authenticationKeyIn)
        {
            // This constructor sets no encryption algorithm or keys, so those properties stay
            // null.
            if (authenticationAlgorithm == null) 
                throw new ArgumentNullException("authenticationAlgorithm");

            if (authenticationKeyOut == null) 
                throw new ArgumentNullException("authenticationKeyOut");

            if (authenticationKeyIn == null) 
                throw new ArgumentNullException("authenticationKeyIn");

            AuthenticationAlgorithm = authenticationAlgorithm;
            AuthenticationKeyOut = authenticationKeyOut;
            AuthenticationKeyIn = authenticationKeyIn;
        }

        public DataProtectingProperties(
            AlgorithmDescription authenticationAlgorithm, 
            SensitiveData authenticationKeyOut, 
            SensitiveData authenticationKeyIn,
            AlgorithmDescription encryptionAlgorithm,
            SensitiveData encryptionKeyOut,
            SensitiveData encryptionKeyIn)
        {
            // The setter throws ArgumentNullException for a null authentication algorithm before
            // the keys are checked.
            AuthenticationAlgorithm = authenticationAlgorithm;
            
            if (authenticationKeyOut == null) 
                throw new ArgumentNullException("authenticationKeyOut");

            if (authenticationKeyIn == null) 
                throw new ArgumentNullException("authenticationKeyIn");

            AuthenticationKeyOut = authenticationKeyOut;
            AuthenticationKeyIn = authenticationKeyIn;

            // The encryption algorithm and keys are not checked and may be null.
            EncryptionAlgorithm = encryptionAlgorithm;
            EncryptionKeyOut = encryptionKeyOut;
            EncryptionKeyIn = encryptionKeyIn;
        }
        
        public AlgorithmDescription AuthenticationAlgorithm
        {
        get
        {
            return authenticationAlgorithm;
        }
        protected set
        {
            if (value == null) 
                throw new ArgumentNullException("value");

            authenticationAlgorithm = value;
        }
        }

        public SensitiveData AuthenticationKeyOut
        {
            get
            {
                return authenticationKeyOut;
            }
            protected set
            {
                // Unlike AuthenticationAlgorithm, the key setters accept null; the null checks are
                // done in the constructors instead.
                authenticationKeyOut = value;
            }
        }

        public SensitiveData AuthenticationKeyIn
        {
            get
            {
                return authenticationKeyIn;
            }
            protected set
            {
                authenticationKeyIn = value;
            }
        }

        /// <summary>
        /// A null value here is treated by CombinedProtectionTargets as no encryption.
        /// </summary>
        public AlgorithmDescription EncryptionAlgorithm
        {
            get
            {
                return encryptionAlgorithm;
            }
            protected set
            {
                encryptionAlgorithm = value;
            }
        }

        public SensitiveData EncryptionKeyOut
        {
            get
            {
                return encryptionKeyOut;
            }
            protected set
            {
                encryptionKeyOut = value;
            }
        }

        public SensitiveData EncryptionKeyIn
        {
            get
            {
                return encryptionKeyIn;
            }
            protected set
            {
                encryptionKeyIn = value;
            }
        }

        public DataProtectionTargets CombinedProtectionTargets
        {
          get 
          {
              // Starts from the authentication target, which is always present, and ORs in the
              // encryption target when there is an encryption algorithm. Without encryption the
              // result is the authentication target alone.
              DataProtectionTargets targets = authenticationAlgorithm.Target;

              if (encryptionAlgorithm != null) 
                  targets |= encryptionAlgorithm.Target;

              return targets;
          }
        }
    }
}
