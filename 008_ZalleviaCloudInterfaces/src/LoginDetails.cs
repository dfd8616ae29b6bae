namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Sign-in settings for an OAuth provider.
    /// </summary>
    public class LoginDetails
    {
        /// <summary>
        ///  Provider of a Web service.
        /// </summary>
        public string Provider { get; set; }

        /// <summary>
        /// Unique identification for the oAuth application
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Granted application scopes
        /// </summary>
        public string Scopes { get; set; }

        /// <summary>
        /// Url to redirect after successful authorization
        /// </summary>
        public string Redirect { get; set; }

        /// <summary>
        /// Use Microsoft IdentityToken for Azurite authentication instead of Access token
        /// </summary>
        public bool UseIdentityToken { get; set; }

        /// <summary>
        /// Resources
        /// </summary>
        public string[] Resources { get; set; }

        /// <summary>
        /// Load Identity Profile
        /// </summary>
        public bool LoadIdentityProfile { get; set; }
    }
}
