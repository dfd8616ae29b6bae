// Stand-in for a controller's CommonRemoting service over TLS: the server side of the TLS link,
// with a self-signed certificate the stand-in makes for itself at start (no key is kept anywhere).
using System;
using System.Collections;
using System.IO;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CommonRemotingControllerStandIn
{
    /// <summary>
    /// Certificate and key of the controller's TLS server: an ECDSA (P-256) key and a certificate
    /// for the common name given, signed by that key itself.
    /// </summary>
    public class TlsEndpoint
    {
        private readonly SecureRandom _random = new SecureRandom();

        public TlsEndpoint(string commonName)
        {
            var generator = new ECKeyPairGenerator();
            generator.Init(new ECKeyGenerationParameters(SecObjectIdentifiers.SecP256r1, _random));
            var keys = generator.GenerateKeyPair();
            var name = new X509Name("CN=" + commonName);
            var certificateGenerator = new X509V3CertificateGenerator();
            certificateGenerator.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            certificateGenerator.SetIssuerDN(name);
            certificateGenerator.SetSubjectDN(name);
            certificateGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificateGenerator.SetNotAfter(DateTime.UtcNow.AddDays(30));
            certificateGenerator.SetPublicKey(keys.Public);
            Certificate = certificateGenerator.Generate(new Asn1SignatureFactory("SHA256WITHECDSA", keys.Private, _random));
            PrivateKey = keys.Private;
        }

        public X509Certificate Certificate { get; }

        internal AsymmetricKeyParameter PrivateKey { get; }

        /// <summary>
        /// Runs the server handshake on the connection and returns the decrypted stream; a client
        /// that refuses the certificate ends it with an IOException.
        /// </summary>
        public Stream Accept(Stream connection)
        {
            var protocol = new TlsServerProtocol(connection, _random);
            protocol.Accept(new Server(this));
            return protocol.Stream;
        }

        private class Server : DefaultTlsServer
        {
            private readonly TlsEndpoint _endpoint;

            public Server(TlsEndpoint endpoint)
            {
                _endpoint = endpoint;
            }

            /// <summary>
            /// Only the suites an ECDSA certificate can serve.
            /// </summary>
            protected override int[] GetCipherSuites()
            {
                return new[]
                {
                    CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_GCM_SHA256, CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_CBC_SHA256,
                    CipherSuite.TLS_ECDHE_ECDSA_WITH_AES_128_CBC_SHA,
                };
            }

            protected override TlsSignerCredentials GetECDsaSignerCredentials()
            {
                SignatureAndHashAlgorithm algorithm = null;
                foreach (SignatureAndHashAlgorithm offered in (IList)mSupportedSignatureAlgorithms ?? new ArrayList())
                {
                    if (offered.Signature == SignatureAlgorithm.ecdsa)
                    {
                        algorithm = offered;
                        break;
                    }
                }
                var chain = new Org.BouncyCastle.Crypto.Tls.Certificate(new[] { _endpoint.Certificate.CertificateStructure });
                return new DefaultTlsSignerCredentials(mContext, chain, _endpoint.PrivateKey, algorithm);
            }
        }
    }
}
