namespace Arp.System.Rsc.Security
{
   using global::System.ComponentModel;

   [EditorBrowsable(EditorBrowsableState.Never)]
   public enum CertificatePathValidationError {
      /// <summary>
      /// Value 0: No error has occurred
      /// </summary>
      None,
      /// <summary>
      /// Value 1: Name of target is not contained in subject or subject alternate names
      /// </summary>
      TargetNameError,
      /// <summary>
      /// Value 2: Certificate path is invalid
      /// </summary>
      PathIsInvalid,
   }
}
