namespace Arp.System.Rsc.Security
{
   using global::System;
   using global::System.Diagnostics;
   using global::System.IO;
   using Syritia.CommonRemoting;
   using Org.BouncyCastle.Crypto.Tls;
   using Org.BouncyCastle.Security;
   /// <summary>
   /// Get a TLS communication channel
   /// </summary>
   [DebuggerNonUserCode]
   internal sealed class TlsCommunicationChannel : ICommunicationChannel
   {
      /// <summary>
      /// Original communication stream
      /// </summary>
      private Stream originalStream = null;
      /// <summary>
      /// TLS stream
      /// </summary>
      private Stream sslStream = null;
      /// <summary>
      /// Certificate validation result
      /// </summary>
      private CertificatePathValidationResult validationResult;
      /// <summary>
      /// Validate the certificate or not
      /// </summary>
      private readonly bool validateCertificate;
      /// <summary>
      /// Expected target host name to match with subject or subject alternative names
      /// </summary>
      private readonly string targetHost;
      /// <summary>
      /// Raw root certificates
      /// </summary>
      private readonly byte[] rootCertificates;
      /// <summary>
      /// Initializes a new instance of the <see cref="TlsCommunicationChannel"/> class.
      /// </summary>
      /// <param name="originalStream">The original stream.</param>
      /// <param name="targetHost">The target host.</param>
      /// <param name="rootCertificates">Raw root certificates</param>
      /// <param name="validateCertificate">the certificate should be validated or not</param>
      public TlsCommunicationChannel(Stream originalStream, string targetHost, byte[] rootCertificates, bool validateCertificate)
      {
         if (originalStream == null)
         {
            throw new ArgumentNullException(nameof(originalStream));
         }
         this.originalStream = originalStream;
         this.targetHost = targetHost;
         this.rootCertificates = rootCertificates;
         this.validateCertificate = validateCertificate;
      }
      /// <summary>
      /// Connect to the target host via stream
      /// </summary>
      /// <param name="throwException">should a thrown exception be passed on</param>
      /// <returns>connection has success or not</returns>
      public bool Connect(bool throwException)
      {
         try
         {
            var client = new TlsClientProtocol(this.originalStream, new SecureRandom());
            TlsClient ownClient = new RscTlsClient(OnRemoteCertificateValidation);
            client.Connect(ownClient);
            this.sslStream = client.Stream;
            return true;
         }
         catch (IOException)
         {// connection still failed
            if (this.sslStream != null)
            {
               this.sslStream.Dispose();
               this.sslStream = null;
            }
            if (this.validationResult == null || this.validationResult.IsSuccess)
            {
               if (throwException)
               {
                  throw;
               }
            }
            else
            {
               if (throwException)
               {
                  throw new CertificatePathValidationException(this.validationResult);
               }
            }
         }
         return false;
      }
      public void Disconnect()
      {
         if (this.sslStream != null)
         {
            this.sslStream.Dispose();
            this.sslStream = null;
         }
      }
      public Stream GetCommunicationStream()
      {
         return this.sslStream;
      }
      private bool OnRemoteCertificateValidation(Certificate serverCertificate)
      {
         if (!this.validateCertificate)
         {  // not requested
            return true;
         }
         this.validationResult = CertificationPathValidator.Validate(this.rootCertificates, serverCertificate, this.targetHost);
         return this.validationResult != null && this.validationResult.IsSuccess;
      }
   }
}
