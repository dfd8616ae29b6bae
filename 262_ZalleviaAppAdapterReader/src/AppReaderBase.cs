using Zallevia.Package.Adapter.Reader;

namespace Zallevia.App.Adapter.Reader
{
    /// <summary>
    /// Base implementation for reading App packages that can be used by the Workstep Creator.
    /// </summary>
    public abstract class AppReaderBase : PackageReaderBase<AdapterAppInfo>, IAppReader
    {

    }
}
