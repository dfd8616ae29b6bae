namespace Arp.System.Rsc.Security
{
   using global::System;
   using global::System.Linq;
   using Org.BouncyCastle.Asn1.X509;
   using Org.BouncyCastle.Pkix;
   using Org.BouncyCastle.Utilities.Collections;
   using Org.BouncyCastle.X509;
   using Org.BouncyCastle.X509.Store;
   /// <summary>
   /// Validate a certification path
   /// </summary>
   internal static class CertificationPathValidator
   {
      /// <summary>
      /// Validate a certification path received from a remote site
      /// </summary>
      /// <param name="rawRootCertificates">Raw root certificates and optional intermediate CA certificates for validation</param>
      /// <param name="remoteCertificate">Remote certificates to be validated</param>
      /// <param name="targetHost">Name of the target (must be the same as server name in certificate)</param>
      /// <returns></returns>
      public static CertificatePathValidationResult Validate(byte[] rawRootCertificates, Org.BouncyCastle.Crypto.Tls.Certificate remoteCertificate, string targetHost)
      {
         if (rawRootCertificates == null)
         {
            throw new ArgumentNullException(nameof(rawRootCertificates));
         }
         CertificatePathValidationResult result = null;
         if (remoteCertificate != null && !remoteCertificate.IsEmpty && rawRootCertificates.Any())
         {  // check if remote certificates are valid
            X509Certificate[] rootCertificates = ConvertCertificates(rawRootCertificates);
            X509Certificate[] remoteCertificates = ConvertCertificates(remoteCertificate);
            X509Certificate[] allCertificates = rootCertificates.Concat(remoteCertificates).ToArray();
            IX509Store certStore = X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(allCertificates));
            HashSet trust = new HashSet();
            foreach (var trustAnchor in rootCertificates)
            {
               trust.Add(new TrustAnchor(trustAnchor, null));
            }
            if (remoteCertificates.Length > 0 && rootCertificates.Contains(remoteCertificates[0]))
            {
               result = new CertificatePathValidationResult(new PkixCertPath(remoteCertificates));
            }
            else
            {
               result = Validate(certStore, remoteCertificates, trust, targetHost);
            }
         }
         return result;
      }
      /// <summary>
      /// Validate remote certificates against rot certificates
      /// </summary>
      /// <param name="certStore">Root and intermediate CA certificates</param>
      /// <param name="remoteCertificates">Remote certificates</param>
      /// <param name="trust">Trusted root certificates</param>
      /// <param name="targetHost">Name of the target (must be the same as server name in certificate)</param>
      /// <returns>Result of validation</returns>
      private static CertificatePathValidationResult Validate(IX509Store certStore, X509Certificate[] remoteCertificates, HashSet trust, string targetHost)
      {
         var validator = new PkixCertPathValidator();
         PkixCertPath certPath = new PkixCertPath(remoteCertificates);
         PkixParameters param = new PkixParameters(trust);
         param.AddStore(certStore);
         param.IsRevocationEnabled = false;
         param.ValidityModel = PkixParameters.ChainValidityModel;
         CertificatePathValidationResult result = null;
         try
         {
            var validatorResult = validator.Validate(certPath, param);
            if (!certPath.Certificates.Contains(validatorResult.TrustAnchor.TrustedCert))
            {  // in case root certificate is not contained
               certPath = new PkixCertPath(remoteCertificates.Concat(new X509Certificate[] { validatorResult.TrustAnchor.TrustedCert }).ToArray());
            }
            if (CheckTargetName(certPath, targetHost))
            {
               result = new CertificatePathValidationResult(certPath);
            }
            else
            {  // subject name is not requested target name
               result = new CertificatePathValidationResult(certPath, CertificatePathValidationError.TargetNameError, "Missing name of target in subject or subject alternative names", 0);
            }
         }
         catch (PkixCertPathValidatorException exception)
         {
            result = new CertificatePathValidationResult(exception);
         }
         return result;
      }
      /// <summary>
      /// Check if name is contained in subject or in subject alternate names
      /// </summary>
      /// <param name="certPath">Certification path</param>
      /// <param name="targetHost">Target host</param>
      /// <returns>True - name is contained, false - name is not contained</returns>
      private static bool CheckTargetName(PkixCertPath certPath, string targetHost)
      {
         if (certPath == null)
         {
            throw new ArgumentNullException(nameof(certPath));
         }
         if (targetHost == null)
         {
            throw new ArgumentNullException(nameof(targetHost));
         }
         bool result = false;
         if (certPath.Certificates[0] is X509Certificate remoteCertificate)
         {
            string serverCN = remoteCertificate.SubjectDN.GetValueList(X509Name.CN).OfType<string>().FirstOrDefault() ?? string.Empty;
            if (string.IsNullOrEmpty(targetHost) || targetHost.Equals(serverCN, StringComparison.OrdinalIgnoreCase))
            {
               result = true;
            }
            var altNames = remoteCertificate.GetSubjectAlternativeNames();
            if (!result && altNames != null)
            {
               foreach (global::System.Collections.IList altName in altNames)
               {
                  if (altName.Count > 1 && altName[0] is int tag && tag == GeneralName.DnsName
                     && altName[1] is string name && targetHost.Equals(name, StringComparison.OrdinalIgnoreCase))
                  {
                     result = true;
                  }
               }
            }
         }
         return result;
      }
      /// <summary>
      /// Convert byte array to byte array array of certificates
      /// </summary>
      /// <param name="rawCertificates">Raw certificates in form of byte array</param>
      /// <returns>Byte array arry of bouncy castle certificates</returns>
      private static X509Certificate[] ConvertCertificates(byte[] rawCertificates)
      {
         var store = new X509CertificateParser().ReadCertificates(rawCertificates);
         return store.Cast<X509Certificate>().ToArray();
      }
      /// <summary>
      /// Convert a TLS certificate array into a byte array array of certificates
      /// </summary>
      /// <param name="certificates">TLS certificate array</param>
      /// <returns>Byte array array of bouncy castle certificates</returns>
      private static X509Certificate[] ConvertCertificates(Org.BouncyCastle.Crypto.Tls.Certificate certificates)
      {
         X509Certificate[] conv = new X509Certificate[certificates.Length];
         for (int i = 0; i < certificates.Length; ++i)
         {
            conv[i] = new X509Certificate(certificates.GetCertificateAt(i));
         }
         return conv;
      }
   }
}
