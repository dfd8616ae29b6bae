/*
 * Cache of objects keyed by string, with typed Get and TryGet, and clearing of one key or all.
 */
namespace Zallevia.ToolSuite.SDK.Services
{
    public interface ICacheService
    {
        void Store(string key, object value);
        T Get<T>(string key);
        bool TryGet<T>(string key, out T value);
        bool Contains(string key);
        void Clear(string key);
        void Clear();
    }
}
