/*
 * Base for one-way converters from a value of T to U.
 */
namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public abstract class TypeAdapter<T, U>
    {
        public abstract U Convert(T toConvert);
    }
}
