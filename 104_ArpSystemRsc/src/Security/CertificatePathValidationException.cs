/*
 * Carries a failed certificate path validation result out of the TLS handshake, so callers can
 * read its error code, failing index and certificates.
 */
namespace Arp.System.Rsc.Security
{
   using global::System;

   internal class CertificatePathValidationException : Exception
   {
      private CertificatePathValidationResult result;
      internal CertificatePathValidationException(CertificatePathValidationResult result)
      {
         this.result = result;
      }
      internal CertificatePathValidationResult Result
      {
         get
         {
            return this.result;
         }
      }
   }
}
