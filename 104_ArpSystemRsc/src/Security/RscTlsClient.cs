namespace Arp.System.Rsc.Security
{
   using global::System;
   using Org.BouncyCastle.Crypto.Tls;
   /// <summary>
   /// Override callback for denying server connection with not valid certificate
   /// </summary>
   internal sealed class RscTlsClient : DefaultTlsClient
   {
      /// <summary>
      /// Store callback delegate
      /// </summary>
      private Func<Certificate, bool> validationCallback;
      internal RscTlsClient(Func<Certificate, bool> validationCallback)
      {
         this.validationCallback = validationCallback;
      }
      /// <summary>
      /// Override GetAuthentication
      /// </summary>
      /// <returns>own instance of TlsAuthenticateion which is able to acknowledge or negate connection</returns>
      public override TlsAuthentication GetAuthentication()
      {
         return new ValidateServerAuthentication(this.validationCallback);
      }
      /// <summary>
      /// Own TlsAuthenticaion which can proceed or refuse the communication
      /// </summary>
      internal class ValidateServerAuthentication : TlsAuthentication
      {
         /// <summary>
         /// Acknowledge or refuse connection
         /// </summary>
         private Func<Certificate, bool> validationCallback;
         internal ValidateServerAuthentication(Func<Certificate, bool> validationCallback)
         {
            this.validationCallback = validationCallback;
         }
         /// <summary>
         /// Acknowledge or refuse connection
         /// </summary>
         /// <param name="serverCertificate">Remote certificate from server</param>
         public virtual void NotifyServerCertificate(Certificate serverCertificate)
         {
            if (!this.validationCallback(serverCertificate))
            {
               throw new TlsFatalAlert(AlertDescription.bad_certificate);
            }
         }
         /// <summary>
         /// Returns client certificate (not supported at the moment)
         /// </summary>
         /// <param name="certificateRequest">Request certificate from server</param>
         /// <returns>null</returns>
         public virtual TlsCredentials GetClientCredentials(CertificateRequest certificateRequest)
         {
            return null;
         }
      }
   }
}
