/*
 * Holds the outcome of checking a server's certificate chain: an error code, a message, the index
 * of the failing certificate and the chain itself. Each constructor fills these for one case and
 * then calls Initialize, which turns the chain into encoded certificate bytes. RawCertificates is
 * therefore set for every instance that is built. A null path is rejected first.
 */
namespace Arp.System.Rsc.Security
{
   using global::System;
   using global::System.Collections.Generic;
   using global::System.Linq;
   using Org.BouncyCastle.Pkix;

   internal class CertificatePathValidationResult
   {
      /// <summary>
      /// Used for custom failures such as a host name mismatch, where the caller chooses the code,
      /// message and index; the validator passes index 0 for the server's own certificate.
      /// </summary>
      internal CertificatePathValidationResult(PkixCertPath certificatePath, CertificatePathValidationError errorCode, string failureMessage, int failureAtIndex)
      {
         if (certificatePath == null)
         {
            throw new ArgumentNullException(nameof(certificatePath));
         }
         this.ErrorCode = errorCode;
         this.CertificatePath = certificatePath;
         this.FailureMessage = failureMessage;
         this.FailureAtIndex = failureAtIndex;
         this.Initialize();
      }
      /// <summary>
      /// Maps a validator failure to PathIsInvalid and keeps the validator's message and the index
      /// of the certificate that failed. A null CertPath is rejected because Initialize reads it.
      /// </summary>
      internal CertificatePathValidationResult(PkixCertPathValidatorException exception)
      {
         if (exception == null)
         {
            throw new ArgumentNullException(nameof(exception));
         }
         if (exception.CertPath == null)
         {
            throw new ArgumentOutOfRangeException(nameof(exception), $"member {nameof(exception.CertPath)} is null");
         }
         this.ErrorCode = CertificatePathValidationError.PathIsInvalid;
         this.CertificatePath = exception.CertPath;
         this.FailureMessage = exception.Message;
         this.FailureAtIndex = exception.Index;
         this.Initialize();
      }
      internal CertificatePathValidationResult(PkixCertPath certificatePath)
      {
         if (certificatePath == null)
         {
            throw new ArgumentNullException(nameof(certificatePath));
         }
         this.ErrorCode = CertificatePathValidationError.None;
         this.CertificatePath = certificatePath;
         this.FailureMessage = "OK";
         // -1 marks that no certificate failed.
         this.FailureAtIndex = -1;
         this.Initialize();
      }
      public CertificatePathValidationError ErrorCode { get; private set; }
      public bool IsSuccess { get { return this.ErrorCode == CertificatePathValidationError.None; } }
      public string FailureMessage { get; private set; }
      public int FailureAtIndex { get; private set; }
      public IList<byte[]> RawCertificates { get; private set; }
      internal PkixCertPath CertificatePath { get; private set; }
      private void Initialize()
      {
         // Encodes each certificate of the path to bytes in path order. Entries of any other type
         // are skipped, so the list can be shorter than the path.
         this.RawCertificates = this.CertificatePath.Certificates.OfType<Org.BouncyCastle.X509.X509Certificate>().Select(temp => temp.GetEncoded()).ToArray();
      }
   }
}
