using Zallevia.Package.Adapter.Reader;

namespace Zallevia.App.Adapter.Reader
{
    /// <summary>
    /// An app package reader; the app adapter manager loads every exported class that implements
    /// it from the Zallevia.App.Adapter*.dll libraries.
    /// </summary>
    public interface IAppReader : IPackageReader<AdapterAppInfo>
    {
    }
}
