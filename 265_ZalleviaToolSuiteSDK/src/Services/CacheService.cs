namespace Zallevia.ToolSuite.SDK.Services
{
    /// <summary>
    /// Represents the cache service.
    /// </summary>
    public class CacheService : ICacheService
    {
    }
}
