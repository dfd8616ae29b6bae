namespace Syritia.CommonRemoting.Security.Authentication
{
    /// <summary>
    /// An identity: what credentials are stored under and looked up by.
    /// </summary>
    public interface IIdentity
    {
        string Name { get; }
    }

    /// <summary>
    /// Credentials a remoting session authenticates with: the identity they belong to and their
    /// kind.
    /// </summary>
    public interface ICredentials
    {
        IIdentity Identity { get; }

        CredentialsTypes CredentialsType { get; }
    }

    /// <summary>
    /// Kinds of credentials a client or server accepts.
    /// </summary>
    public enum CredentialsTypes
    {
        None = 0,
        NameAndPassword = 1
    }
}
