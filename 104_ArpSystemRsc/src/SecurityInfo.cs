namespace Arp.System.Rsc
{
   using global::System.Net;
   /// <summary>
   /// Container for login and password information to login to the PLCnext Control
   /// </summary>
   public class SecurityInfo
   {
      /// <summary>
      /// Credentials (user name and password)
      /// </summary>
      private readonly NetworkCredential credentials;
      /// <summary>
      /// string which should be compared with the name specified in the certificate from PLCnext Control
      /// <remarks>
      /// If target is PLCnext control - where the PLCnext device name is put in the name field of certificate
      /// </remarks>
      /// </summary>
      private readonly string targetHostName;
      /// <summary>
      /// TRUE (default if device contains known certificates) - the certificate from PLCnext control should be checked
      /// FALSE - the certificate checking is skipped
      /// </summary>
      private bool validateCertificate;
      /// <summary>
      /// Initializes a new instance of the <see cref="SecurityInfo"/> class.
      /// </summary>
      /// <param name="credentials">Credentials for logon process</param>
      /// <param name="targetHostName">Target host name - expected name in certificate from PLCnext control</param>
      /// <param name="validateCertificate">Certificate validation shoul be done (default = true)</param>
      public SecurityInfo(NetworkCredential credentials, string targetHostName = "", bool validateCertificate = true)
      {
         this.credentials = credentials;
         this.targetHostName = targetHostName;
         this.validateCertificate = validateCertificate;
      }
      /// <summary>
      /// Gets a value indicating whether this instance is empty (TRUE) - (no security i.e. no authentication) or not (FALSE)
      /// </summary>
      public bool IsEmpty { get { return this.credentials == null || string.IsNullOrEmpty(this.credentials.UserName); } }
      /// <summary>
      /// Gets the credentials which were given in constructor
      /// </summary>
      public NetworkCredential Credentials { get { return this.credentials; } }
      /// <summary>
      /// Gets the expected name in the name field of the PLCnext Control certificate
      /// </summary>
      public string TargetHostName { get { return this.targetHostName; } }
      /// <summary>
      /// Gets certificate check shoul be done (TRUE) or not (FALSE)
      /// </summary>
      public bool ValidateCertificate { get { return this.validateCertificate; } }

      public static SecurityInfo Empty = new SecurityInfo(new NetworkCredential());
   }
}
